/*
 * Supplies the French interface texts as one string array in which a text is found only by its
 * index. A private static method of the static partial class Localize builds the array, so it can
 * be reached only from inside that class. It must list its translations in the same order as the
 * Polish builder in the same class, so that one index selects matching texts. For example, index
 * 126 holds "Restaurer les préréglages \"{0}\"" here and the same restore-preset prompt in Polish.
 * The method holds no state. Each call allocates, fills and returns a new array of 293 entries,
 * indexed 0 through 292.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
  public static partial class Localize
  {
    /// <summary>
    /// Only the position of a text must match the Polish array, not its shape. A French entry may
    /// use a different number of line breaks than its Polish counterpart: entry 25 splits into
    /// three lines here and two in Polish, and entry 84 has an empty line that the Polish one
    /// lacks. Keeping both arrays at the same length and order is the invariant. Appending a text
    /// goes at the end of both builders. Deleting or inserting one in the middle shifts every later
    /// index. For example, adding a line before "Annuler" would move it from 19 to 20 while callers
    /// still ask for 19.
    /// </summary>
    private static string[] CreateTextArray_fr()
    {
      // The trailing comma after "Seconde vidéo" is legal in a C# array initializer and lets a new
      // last entry be added as one line. Several texts repeat at different indices ("Vidéo" at
      // 107, 143 and 240; "Activer" at 127, 141 and 226; "Fermer" at 161 and 235), because each
      // index is a separate key. Removing a repeat would renumber all later texts. Each "\r\n" is
      // a Windows line break, and the six spaces after it stay in the displayed text. Keep the
      // "{0}" at 126, which is a composite format placeholder. Keep inner quotes escaped as \", as
      // at 65 and 84.
      return new string[] {
        // 0
        "Restaurer les modifications",
        "La période d'utilisation est bientôt terminée",
        "Bonus",
        "Sphérique",
        "Largeur",
        "Achetez la version complète",
        "Codec audio/vidéo requis n’est pas installé.\r\n      Cliquez sur OK pour installer le codec package recommandé.",
        "Utiliser une taille personnalisée",
        "Utiliser la vidéo",
        "Entrer le code d'activation",

        // 10
        "Charger",
        "Importer un projet d'équipe",
        "La molette de la souris avance les codes temporels",
        "Historique des versions",
        "Accélérer la vitesse",
        "Suivant »",
        "Créer un projet d'équipe",
        "Déposez le média dans la section noire ou\r\n      cliquez ici pour ouvrir le média",
        "Média prêt",
        "Annuler",

        // 20
        "Configurer le point de départ de la zone de travail sur l'heure actuelle",
        "Périphérique d'entrée",
        "Le mode d'exportation actuellement sélectionné crée un fichier vidéo distinct pour chaque clip vidéo lors du lancement du processus d'exportation.\r\n\r\n      Le mode d'exportation devrait-il être présélectionné pour créer tous les clips vidéo actuels en un seul fichier vidéo commun ?",
        "Définit le point final de la chronologie sur l'heure actuelle.",
        "Ajouter projet",
        "Si le problème persiste contacter votre revendeur ou\r\n      customerservice@videovendor.example et donnez-vous les\r\n      détails de votre achat.",
        "Configurer le point de fin de la zone de travail sur l'heure actuelle",
        "Total médias",
        "État du périphérique en cours",
        "Vitesse de lecture\r\n\r\n      Clic : augmenter\r\n      Maj+clic : réduire\r\n      Ctrl+clic : normale",

        // 30
        "Dimension",
        "Connexion a www.videovendor.example impossible.\r\n      Vérifiez :\r\n      - Paramètres du pare-feu de ce programme.",
        "Accéder à l'image clé suivante",
        "Distance interpupillaire",
        "Double-clic pour afficher le message",
        "Filtre",
        "Chronologie",
        "Obtenir une plus longue période d'utilisation",
        "Sans validation en ligne, l'activation expirera bientôt.",
        "Configurer",

        // 40
        "Activer/désactiver les images clés",
        "Désactiver",
        "Fichiers sources",
        "Tjs ouvert après démarrage",
        "Images",
        "En écrasant",
        "Ajouter un préréglage",
        "Supprimer",
        "Exporte uniquement la plage de temps limitée par la zone de travail.",
        "fichier de grande taille",

        // 50
        "Nouveau",
        "Répétition de lecture",
        "La période d'utilisation a expiré.\r\n      Lisez la suite pour savoir comment continuer à utiliser le produit.",
        "Supprimer dossier médias",
        "Imprimer",
        "Certains fichiers multimédias sont introuvables.\r\n      Vous pouvez résoudre ce problème en choisissant un autre chemin.",
        "Refaire",
        "Créer des fichiers de sauvegarde de projet",
        "Vue source",
        "Sélectionner le format dans lequel les médias seront exportés",

        // 60
        "Télécharger le programme d'installation",
        "Gamme de couleurs",
        "Mode d'affichage de la chronologie",
        "Intervalle d'enregistrement",
        "Essayez d'activer maintenant",
        "Ensuite, prenez la clé USB et allez sur l'ordinateur en ligne.\r\n      Sur la clé, vous trouverez un dossier portant le nom du produit.\r\n      Lancez le programme de validation et attendez qu'il se termine.\r\n      Ensuite, reprenez la clé USB et revenez sur cet ordinateur.\r\n      Enfin, appuyez sur le bouton \"Charger\" pour terminer la procédure.",
        "Propriétés",
        "Paramétrage",
        "Comparaison verticale",
        "Taux",

        // 70
        "Ignorer",
        "Titre",
        "Répertoire",
        "Audio",
        "Secondes",
        "La période d'utilisation du produit a expiré.",
        "Maintenir la position dans la zone de travail.",
        "Selection répertoire",
        "Zone de sécurité",
        "Nom",

        // 80
        "Cliquez ici pour entrer dans la boutique en ligne...",
        "Enregistrer le ou les fichiers ouverts dans le même dossier avec un suffixe de nom",
        "calcul intensif",
        "Insérez des images clés aux limites de l'espace de travail.",
        "La procédure hors ligne permet l'activation et la désactivation du produit à l'aide d'un autre ordinateur. C'est le seul moyen d'activer le produit si votre ordinateur n'est pas connecté à Internet.\r\n\r\n      Appuyez d'abord sur le bouton \"Enregistrer\" et les fichiers nécessaires seront enregistrés sur une clé USB.\r\n      (Il est également possible de choisir un autre support de stockage.)",
        "Utilisation des fréquences d'image standard",
        "Cliquer pour lire",
        "Ouvrir projet",
        "Erreur",
        "Sélectionner tout",

        // 90
        "Ajouter/supprimer une image clé",
        "Chemin du dossier",
        "Dynamique",
        "Chronologie sans nom",
        "Mode de découpe\r\n      Coché :\r\n\r\n      Modification des points de DÉBUT et de FIN de la vidéo.\r\n      La durée de la vidéo peut être modifiée.\r\n      Non suivi :\r\n\r\n      Sélectionnez les points de zone de DÉBUT et de FIN.\r\n      La durée de la vidéo ne change pas.\r\n      Pour une meilleure présentation, seule la plage vidéo choisie est utilisée.\r\n      La chronologie est découpée selon les points de DÉBUT et de FIN de la vidéo.",
        "Lors de l'importation vidéo, les changements de scène sont détectés.\r\n      Chaque scène est enregistrée sous la forme d'un clip vidéo.",
        "Exporter médias",
        "Aucun nouveau message",
        "Messages",
        "Chiffrement",
        "Aucune couche modifiable n'est sélectionnée.",

        // 100
        "Pédale de droite",
        "Le fichier n'existe pas",
        "Fichier",
        "Ajouter une chronologie",
        "Exporter tous médias sél. de corbeille média dans fichier.",
        "Coller",
        "Ce code a déjà été activé sur un autre ordinateur.\r\n      Ce code ne pourra être utilisé ici qu'après sa désactivation sur l'autre ordinateur.",
        "Vidéo",
        "Coupe le clip vidéo au moment actuel.\r\n\r\n      À condition que le marqueur de temps se trouve dans l'espace Découpe.",
        "Dossier de destination pour le processus d'exportation",

        // 110
        "Fichiers de destination",
        "Image",
        "Modifier les effets",
        "Sauvegarder",
        "Vers le dossier source",
        "Mot de passe",
        "Mettre à jour le préréglage",
        "Décalage de temps",
        "Désactivé",
        "La licence est activée par le fabricant.\r\n      Une connexion est établie sur www.videovendor.example.\r\n      L'approbation du pare-feu peut être requise.",

        // 120
        "Format",
        "In",
        "Veuillez vérifier :\r\n      Avez-vous exécuté le programme de validation à partir de la clé USB ?\r\n      La clé USB est-elle rebranchée sur cet ordinateur ?",
        "Mappage",
        "Comparaison horizontale",
        "Détails de la chronologie",
        "Restaurer les préréglages \"{0}\"",
        "Activer",
        "L'horodatage de la vidéo d'origine est également utilisé pour la nouvelle vidéo.",
        "Chemin de sauvegarde",

        // 130
        "Prédéfinis",
        "Emballage d’image",
        "Latitude",
        "Standard",
        "Utiliser la fréquence d'image originale",
        "Modifier les points de départ/d'arrivée de la chronologie",
        "Zone",
        "Tout",
        "Définit le point de départ de la chronologie sur l'heure actuelle.",
        "Codec",

        // 140
        "Annuler les modifications",
        "Activer",
        "Supprimer",
        "Vidéo",
        "Vers la boutique en ligne",
        "Elevée",
        "Type de caméra",
        "Débloquer",
        "Navigation multimédia au pavé numérique",
        "Cette fonctionnalité est uniquement disponible dans la version étendue.",

        // 150
        "Suivant",
        "Appliquer",
        "Sélection fichier",
        "Minutes",
        "Médias à créer",
        "Moyenne",
        "Histogramme",
        "Vitesse",
        "Enregistrer projet",
        "Faible",

        // 160
        "Activation par code",
        "Fermer",
        "Code d'activation invalide",
        "Fichiers récents",
        "Orientation",
        "La validation en ligne n'a pas eu lieu depuis longtemps.\r\n      L'activation est donc maintenant compromise !",
        "Out",
        "Hauteur",
        "Mode scanner",
        "Description",

        // 170
        "Fichiers",
        "Enregistrer tous les fichiers ouverts dans un fichier de destination commun",
        "Gauche/droite",
        "Zone de travail",
        "Propriétés du clip vidéo",
        "La désactivation n'a pas pu être exécutée.",
        "Désactivation du produit",
        "en tant que copie",
        "Adaptations pratiques",
        "Spécifie si le temps est mesuré depuis le début ou depuis la fin.",

        // 180
        "Tutoriel",
        "Points de découpe",
        "Réactiver maintenant",
        "Ajouter un dossier",
        "Didacticiels",
        "Heures",
        "Terminé",
        "Zoom arrière sur la chronologie",
        "Information",
        "Le produit ne pourra plus être utilisé à l'expiration de cette période d'utilisation.\r\n      Pour éviter cela, il vous suffit de cliquer sur le bouton (1) pour prolonger la période d'utilisation.",

        // 190
        "Renommer",
        "Cette fonction est désactivée si vous utilisez un projet d'équipe.",
        "Pédale de gauche",
        "Fichier multimédia optimisé",
        "Sauvegarder le fichier actuel",
        "Utiliser l'audio",
        "Le code d'activation sera libéré par la désactivation.\r\n      Après cela, il pourra être utilisé sur un autre ordinateur.",
        "Vide",
        "Fichier source",
        "Cliquez sur le bouton (1) pour accéder à la boutique en ligne.\r\n      Achetez une plus longue période d'utilisation puis revenez sur cette page.\r\n      Enfin, appuyez sur le bouton (2) pour terminer le processus.",

        // 200
        "Fichier de destination",
        "Chargement",
        "Uniquement la zone de travail",
        "recommandé",
        "Date d'enregistrement",
        "Nom",
        "Importer",
        "Type",
        "Sélectionner les éléments non cochés",
        "Aucun dossier de destination n'est requis",

        // 210
        "Activation impossible.",
        "Combiner vidéos",
        "Le code d'activation passe de la version démo à la version complète.",
        "Chronologies",
        "Me le rappeler plus tard",
        "Afficher des informations légales supplémentaires",
        "Editer",
        "Appareil",
        "Mode Grille magnétique",
        "taille de fichier plus petite",

        // 220
        "Couper",
        "Échec du chargement",
        "Le dossier n'existe pas",
        "Modifier les paramètres du format",
        "Exporter des médias",
        "Exporter médias",
        "Activer",
        "Zoom avant sur la chronologie",
        "Nom de fichier",
        "Espace chromatique",

        // 230
        "Annuler",
        "Aucun chemin de destination n'a encore été défini !",
        "Levage de la pédale",
        "Aucun périphérique d'entrée n'est activé !",
        "Play",
        "Fermer",
        "Colour",
        "Conserver la date du fichier",
        "Durée",
        "Copier",

        // 240
        "Vidéo",
        "Désactivation réussie",
        "Cette fonctionnalité n'est disponible qu'une fois le produit activé.",
        "Longitude",
        "Haut/bas",
        "Médiathèque",
        "Sauvegarder le journal",
        "Accéder à l'image clé précédente",
        "Qualité",
        "Afficher",

        // 250
        "Importer fichiers médias",
        "Automatique",
        "Vue résultat",
        "Exporter tous les éléments de la corbeille multimédia",
        "Sélectionner les éléments cochés",
        "Chronologie avec visualisation de l'intervalle de temps",
        "Chem. source",
        "Désactiver",
        "Fichier média",
        "Une réactivation est nécessaire",

        // 260
        "Recadrage vidéo",
        "Sauvegarder",
        "La fonction a été bloquée par un critère logique !\r\n\r\n      Voici l'une des raisons possibles :",
        "Configurer la fin de la découpe sur le moment actuel",
        "Mise à jour disponible",
        "Continuer avec la version de démonstration",
        "Importer médias",
        "Aide",
        "Affectation",
        "Exporter",

        // 270
        "Configurer le début de la découpe sur le moment actuel",
        "Détection des scènes",
        "Supprimer toutes les images clés de l'espace de travail.",
        "Disposition",
        "Réinitialiser",
        "Nouveau projet",
        "Audio",
        "Ok",
        "Sauvegarder l'enregistrement en plus comme un fichier PDF",
        "Utilisation d'une fréquence d'images personnalisée",

        // 280
        "« Précédent",
        "Il n'y a aucune image clé dans l'espace de travail.",
        "Paramètres",
        "Exporter des fichiers dans un autre répertoire",
        "Temps restant",
        "Enregistrer le ou les fichiers ouverts dans un nouveau dossier portant le même nom.",
        "Valeur ambiguë",
        "Déblocage réussi !",
        "Seules 10 secondes de la vidéo peuvent être exportées dans la version démo.",
        "Enregistrer le projet sous",

        // 290
        "Style",
        "Conteneur",
        "Seconde vidéo",
      };
    }
  }
}
