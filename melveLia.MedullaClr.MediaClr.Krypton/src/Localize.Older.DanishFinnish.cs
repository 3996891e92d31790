/*
 * Supplies the interface texts as parallel string tables, one per language plus a table of
 * numbered markers, and exposes each text through a static read-only property tied to one fixed
 * index. Every getter goes through TextArray, which builds the table on its first read by calling
 * CreateTextArray and keeps the result in mTextArray for all later reads. Properties address
 * entries only by position, so the Danish and Finnish tables must list their texts in the same
 * order. Inserting, removing or swapping an entry shifts the text behind every later property. The
 * getters hold no logic beyond the lookup, so a wrong text on screen comes from the order of the
 * tables, not from the properties.
 */
using melveLia;
using System;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public static partial class Localize
    {
        /// <summary>
        /// Builds the Danish table as a new array on every call. Entry i is the text returned by
        /// whichever property reads TextArray[i]: entry 0 backs ToolTip_Redo, entry 14 backs
        /// ToolTip_IncreaseSpeed and entry 40 backs ToolTip_EnableDisableKeyframes.
        /// </summary>
        private static string[] CreateTextArray_da()
        {
            // Multi-line entries embed \r\n followed by a run of spaces, so each following line
            // renders with that run as indentation wherever the text is shown as is. One entry
            // holds a {0} slot, which a caller must fill through string.Format before display.
            // Repeated words such as "Video", "Aktiver" and "Gem" sit in separate slots, each read
            // by its own property, so editing one copy changes only the property bound to that
            // slot.
            string[] t = new string[] { "Gendan ændringer", "Brugstiden slutter snart", "Ekstra", "Sfærisk", "Bredde", "Køb den fulde version", "Påkrævet lyd-/videokodek er ikke installeret.\r\n      Klik på OK for at installere den anbefalede codec-pakke.", "Brug tilpasset størrelse", "Brug Video", "Indtast aktiveringskode", "Indlæs", "Importer teamprojekt", "Musehjulet flytter tidskoderne i fremadgående retning", "Versionhistorik", "Øg hastigheden", "Næste »", "Opret teamprojekt", "Træk medier ind i det sorte område eller\r\n      klik her for at åbne medier", "Klar medier", "Annuller", "Sæt starttidspunkt for arbejdsområdet til nuværende tidspunkt", "Inputenhed", "Den aktuelt valgte eksporttilstand vil oprette en separat videofil for hver videoklip ved starten af eksportprocessen.\r\n      Skal eksporttilstanden forudvælges for at oprette alle aktuelle videoklip som en enkelt videofil?", "Sætter tidslinjens slutpunkt til den aktuelle tid.", "Tilføj projekt", "Hvis problemet fortsætter, bedes du kontakte din forhandler eller\r\n      customerservice@vendor.example og angive detaljerne for dit køb.", "Sæt sluttidspunkt for arbejdsområdet til nuværende tidspunkt", "Totalt antal medier", "Nuværende enhedstilstand", "Afspilningshastighed\r\n\r\n      Klik: øg\r\n      Shift+Klik: formindsk\r\n      Ctrl+Klik: normal", "Størrelse", "Forbindelse til www.vendor.example kunne ikke oprettes.\r\n      Kontroller venligst:\r\n      - Dine firewall-indstillinger for dette program.", "Gå til næste nøgleframe", "Interpupillær afstand", "Dobbeltklik for at vise beskeden", "Filter", "Tidslinje", "Få mere brugstid", "Aktivering udløber snart uden online-validering.", "Angiv", "Aktivér/deaktiver nøgleframes", "Deaktiver", "Kilde filer", "Åbn altid efter opstart", "Rammer", "Ved at overskrive", "Tilføj forudindstilling", "Ryd", "Eksporterer kun tidsintervallet, der er begrænset af arbejdsområdet.", "større filstørrelse", "Nyt", "Gentag afspilning", "Brugenstiden er udløbet.\r\n      Læs videre for at se, hvordan produktet stadig kan bruges.", "Ryd mediearkiv", "Print", "Nogle mediefiler kan ikke findes.\r\n      Du kan rette dette ved at vælge en alternativ sti.", "Fortryd", "Opret projekt backup filer", "Vis kilde", "Vælg formatet, som medierne skal eksporteres i", "Hent installationsprogram", "Farveområde", "Tidslinjevisningstilstand", "Gem interval", "Prøv at aktivere nu", "Efter dette tager du USB-nøglen og går til den online computer.\r\n      På nøglen finder du en mappe med produktets navn.\r\n      Kør valideringsprogrammet og vent til det er færdigt.\r\n      Tag derefter USB-nøglen og kom tilbage til denne computer.\r\n      Afslut proceduren ved at trykke på \"Indlæs\"-knappen.", "Egenskaber", "Opsætning", "Sammenlign vertikalt", "Hastighed", "Spring over", "Titel", "Mappe", "Lyd", "Sekunder", "Produktets brugstid er udløbet.", "Fasthold positionen inden for arbejdsområdet", "Vælg mappe", "Sikkert område", "Navn", "Klik her for at gå til onlinebutikken...", "Gem åbnede fil(er) i samme mappe med et navnetillæg", "beregningstung", "Indsæt nøgleframes ved arbejdsområdets grænser.", "Den offline-proceduren muliggør produktaktivering og deaktivering ved hjælp af en anden computer. Dette er den eneste måde at aktivere produktet, hvis din computer ikke er forbundet til internettet.\r\n      Tryk først på knappen \"Gem\", og de nødvendige filer gemmes på en USB-nøgle.\r\n      (Det er også muligt at vælge en anden lagringsenhed.)", "Brug standard billedhastigheder", "Klik for at afspille", "Åbn projekt", "Fejl", "Vælg alle", "Tilføj/fjern nøgleframe", "Mappesti", "Dynamik", "Unavngiven Tidslinje", "Trimningsfunktion\r\n      Markeret:\r\n\r\n      Redigering af videoens IN- og OUT-punkter.\r\n      Videoens varighed kan ændres.\r\n      Umarkeret:\r\n\r\n      Vælg IN- og OUT-områder.\r\n      Videoens varighed ændres ikke.\r\n      Til bedre oversigt bruges kun det valgte videoområde.\r\n      Tidslinjen klippes til videoens IN- og OUT-punkter.", "Under videofilmimport registreres der sceneskift.\r\n      Hver scene gemmes som en videoklip.", "Eksporter medier", "Ingen nye beskeder", "Beskeder", "Kryptering", "Ingen redigerbare lag er valgt.", "Højre pedal", "Filen findes ikke", "Fil", "Tilføj tidslinje", "Eksportér alle valgte medier fra mediearkivet til en fil.", "Indsæt", "Denne kode er allerede aktiveret på en anden computer.\r\n      Først efter at denne kode er deaktiveret på den anden computer, kan den bruges her.", "Video", "Skærer videoklippet ved det aktuelle tidspunkt.\r\n      Forudsat at tidsmarkøren er placeret i trimområdet.", "Destinationsmappe til eksportprocessen", "Målfiler", "Billede", "Rediger effekter", "Gem", "Til kildefolderen", "Adgangskode", "Opdater forudindstilling", "Tidsforskel", "Deaktiveret", "Licensen aktiveres af producenten.\r\n      Der oprettes forbindelse til www.vendor.example.\r\n      Du skal muligvis godkende det i din firewall.", "Format", "I", "Tjek venligst:\r\n      Kørte du valideringsprogrammet fra USB-nøglen?\r\n      Er USB-nøglen tilsluttet denne computer igen?", "Mapping", "Sammenlign horisontalt", "Tidslinjedetaljer", "Gendan \"{0}\" indstillinger", "Aktiver", "Tidsstemplet på den originale video bruges også til den nye video.", "Backup-sti", "Forudindstillinger", "Billedpakning", "Breddegrad", "Standard", "Brug original billedhastighed", "Rediger tidslinjens start-/slutpunkter", "Område", "Alle", "Sætter tidslinjens startpunkt til den aktuelle tid.", "Codec", "Fortryd ændringer", "Aktiver", "Slet", "Video", "Til onlinebutikken", "Høj", "Kameratype", "Lås op", "Medienavigation gennem det numeriske tastatur", "Denne funktion er kun tilgængelig i den udvidede version.", "Næste", "Anvend", "Vælg fil", "Minutter", "Medier der skal oprettes", "Medium", "Histogram", "Hastighed", "Gem projekt", "Lav", "Aktivér via kode", "Luk", "Ugyldig aktiveringskode indtastet", "Nylige filer", "Orientering", "I lang tid var der ikke mere online-validering.\r\n      Derfor er aktiveringen nu udsat!", "Ud", "Højde", "Scan-tilstand", "Beskrivelse", "Filer", "Gem alle åbne filer som en fælles destinationsfil", "Venstre/Højre", "Arbejdsområde", "Video klip egenskaber", "Deaktivering mislykkedes", "Produktdeaktivering", "Som kopi", "Praktiske tilpasninger", "Angiver om tiden måles fra start eller fra slutning.", "Tutorial", "Trim-punkter", "Aktivér igen nu", "Tilføj mappe", "Guides", "Timer", "Fuldfør", "Zoom ud fra tidslinjen", "Information", "Efter at denne brugstid er udløbet, kan produktet ikke længere bruges.\r\n      For at forhindre dette, skal du blot klikke på knappen (1) for at forlænge brugstiden.", "Omdøb", "Denne funktion er deaktiveret ved brug af et teamprojekt.", "Venstre pedal", "Optimeret medier", "Gem aktuel fil", "Brug lyd", "Aktiveringskoden vil blive frigivet ved deaktivering.\r\n      Derefter kan den bruges på en anden computer.", "Tom", "Kilde fil", "Klik på knappen (1) for at gå til onlinebutikken.\r\n      Køb mere brugstid og kom tilbage til denne side.\r\n      Tryk til sidst på knappen (2) for at afslutte processen.", "Målfil", "Indlæser", "Kun arbejdsområdet", "anbefalet", "Optagelsesdato", "Navn", "Import", "Type", "Vælg ikke markerede elementer", "Ingen destinationsmappe er påkrævet", "Aktivering kunne ikke udføres.", "Kombinér videoer", "Aktiveringskoden låser demoversionen op til fuld version.", "Tidslinjer", "Erind mig senere", "Vis yderligere retsinformation", "Rediger", "Enhed", "Magnetisk snap-tilstand", "mindre filstørrelse", "Klip", "Indlæsning mislykkedes", "Mappen findes ikke", "Rediger formatindstillinger", "Eksportér medier", "Eksporter medier", "Aktiver", "Zoom ind på tidslinjen", "Filnavn", "Farverum", "Fortryd", "Der er endnu ikke angivet en destinationssti!", "Pedal-Bobbing", "Ingen inputenhed aktiveret!", "Afspil", "Luk", "Farve", "Bevar filens dato", "Varighed", "Kopiér", "Video", "Deaktiveret med succes", "Funktionen er kun tilgængelig efter produktet er aktiveret.", "Længdegrad", "Top/Bund", "Mediearkiv", "Gem logning", "Gå til forrige nøgleframe", "Kvalitet", "Vis", "Importer mediefiler", "Automatisk", "Vis resultat", "Eksportér alle mediearkiv-elementer", "Vælg markerede elementer", "Tidslinje med visualisering af tidsintervallet", "Kilde sti", "Deaktiver", "Mediefil", "Reaktivering er påkrævet", "Video Trimning", "Gem", "Funktionen blev blokeret af et logisk kriterium!\r\n      Årsagen kan være:", "Sæt sluttid for trimning til nuværende tidspunkt", "Opdatering tilgængelig", "Fortsæt med demoversionen", "Importer medier", "Hjælp", "Tildeling", "Eksportér", "Sæt starttid for trimning til nuværende tidspunkt", "Scenedetektion", "Slet alle nøgleframes inden for arbejdsområdet.", "Layout", "Nulstil", "Nyt projekt", "Lyd", "OK", "Gem logning som en PDF-fil også", "Brug egen/tilpasset billedhastighed", "« Tilbage", "Der er ingen nøgleframes inden for arbejdsområdet.", "Indstillinger", "Eksportér filer til en anden mappe", "Resterende tid", "Gem åbnede fil(er) i en ny mappe med samme navn", "Tvetydig værdi", "Låst op med succes!", "Kun 10 sekunder video kan eksporteres i demoversionen.", "Gem projekt som", "Stil", "Beholder", "Andet video" };
            // The array is handed back by reference. Whoever keeps it, such as the TextArray
            // cache, sees any later write into its slots.
            return t;
        }

        /// <summary>
        /// Builds the Finnish table with the same slot layout as the Danish one. A property reads
        /// the same index whichever of the two tables is active, so both tables must keep their
        /// entries in matching order.
        /// </summary>
        private static string[] CreateTextArray_fi()
        {
            // Index 0 here is "Palauta muutokset" and index 1 is "Käyttöaika päättyy pian",
            // matching the Danish slots 0 and 1. The same word can occupy more than one slot.
            // "Lataa" appears both at index 10 and in a later slot, and each property still
            // returns only its own index.
            string[] t = new string[] { "Palauta muutokset", "Käyttöaika päättyy pian", "Lisäominaisuudet", "Pallo", "Leveys", "Osta täysversio", "Tarvittava ääni-/videokoodekki ei ole asennettu.\r\n      Napsauta OK asentaaksesi suositellun koodekkipaketin.", "Käytä mukautettua kokoa", "Käytä videota", "Syötä aktivointikoodi", "Lataa", "Tuo tiimiprojekti", "Hiiren rulla liikuttaa aikakoodeja eteenpäin", "Version historia", "Lisää nopeutta", "Seuraava »", "Luo tiimiprojekti", "Pudota media mustalle alueelle tai\r\n      avaa media napsauttamalla tästä", "Valmiit mediat", "Peruuta", "Aseta työalueen aloituspiste nykyiseen aikaan", "Syöttölaite", "Valitussa vientitilassa luodaan erillinen videotiedosto jokaiselle videoleikille, kun vientiprosessi käynnistyy.\r\n      Tulisiko vientitilan olla ennalta valittuna, jotta kaikki nykyiset videoleikkeet luodaan yhtenä videotiedostona?", "Asettaa aikajanansa loppupisteen nykyiseen aikaan.", "Lisää projekti", "Jos ongelmia jatkuu, ota yhteyttä jälleenmyyjääsi tai\r\n      customerservice@vendor.example ja ilmoita ostotietosi.", "Aseta työalueen lopetuspiste nykyiseen aikaan", "Kaikki mediat", "Nykyinen laitetila", "Toistonopeus\r\n\r\n      Klikkaa: lisää\r\n      Shift+Klikkaa: vähennä\r\n      Ctrl+Klikkaa: normaali", "Koko", "Yhteyttä www.vendor.example-sivustoon ei voitu muodostaa.\r\n      Tarkista seuraavat asiat:\r\n      - Palomuuriasetukset tämän ohjelman osalta.", "Mene seuraavaan avainkehykseen", "Silmävälietäisyys", "Kaksoisnapsauta näyttääksesi viestin", "Suodatin", "Aikajana", "Saada enemmän käyttöaikaa", "Aktivointi vanhenee pian ilman verkkotunnistusta.", "Aseta", "Ota käyttöön/poista käytöstä avainkuvat", "Poista aktivointi", "Lähdetiedostot", "Aina avoinna käynnistyksen jälkeen", "Kehykset", "Korvaamalla", "Lisää esiasetus", "Tyhjennä", "Vie vain työalueen rajoittaman aikavälin.", "suurempi tiedostokoko", "Uusi", "Toistotoisto", "Käyttöaika on päättynyt.\r\n      Lue lisää siitä, miten tuotetta voi silti käyttää.", "Tyhjennä mediatiedostot", "Tulosta", "Jotkut mediatiedostot eivät ole käytettävissä.\r\n      Voit korjata tämän valitsemalla vaihtoehtoisen polun.", "Kumoa", "Luo projekti varmuuskopiotiedostot", "Näytä lähde", "Valitse muoto, johon mediat viedään", "Lataa asennusohjelma", "Värialue", "Aikajanan näyttötila", "Tallenna väli", "Yritä aktivoida nyt", "Tämän jälkeen ota USB-tikku ja siirry online-tietokoneelle.\r\n      Tikulla löydät kansion tuotteen nimellä.\r\n      Käynnistä validointiohjelma ja odota sen valmistumista.\r\n      Seuraavaksi ota USB-tikku ja palaa takaisin tälle tietokoneelle.\r\n      Lopuksi paina \"Lataa\"-painiketta suorittaaksesi toimenpiteen loppuun.", "Ominaisuudet", "Asetus", "Vertaa pystysuunnassa", "Nopeus", "Jätä väliin", "Otsikko", "Kansio", "Ääni", "Sekunnit", "Tuotteen käyttöaika on päättynyt.", "Pidä asema työalueella", "Valitse kansio", "Turvallinen alue", "Nimi", "Klikkaa tästä siirtyäksesi verkkokauppaan...", "Tallenna avatut tiedosto(t) samaan kansioon nimiliitteen kanssa", "laskentatehoinen", "Lisää avainkehyksiä työalueen reunoihin.", "Offline-menetelmä mahdollistaa tuotteen aktivoinnin ja deaktivoimisen toisella tietokoneella. Tämä on ainoa tapa aktivoida tuote, jos tietokoneesi ei ole yhteydessä internetiin.\r\n      Paina ensin \"Tallenna\"-painiketta ja tarvittavat tiedostot tallennetaan USB-tikulle.\r\n      (On myös mahdollista valita toinen tallennuslaite.)", "Käytä vakioituja kuvanopeuksia", "Klikkaa toistaaksesi", "Avaa projekti", "Virhe", "Valitse kaikki", "Lisää/poista avainkuva", "Kansion polku", "Dynamiikka", "Nimetön Aikajana", "Leikkaustila\r\n      Valittu:\r\n\r\n      Videon IN- ja OUT-pisteiden muokkaus.\r\n      Videon kestoa voidaan muuttaa.\r\n      Valitsematon:\r\n\r\n      Valitse IN- ja OUT-alueen pisteet.\r\n      Videon kesto ei muutu.\r\n      Parempaa yleiskuvaa varten käytetään vain valittua videon aluetta.\r\n      Aikajana rajataan videon IN- ja OUT-pisteisiin.", "Videoleikkeen tuonnin aikana havaitaan kohtauksenvaihdokset.\r\n      Jokainen kohtaus tallennetaan videoleikkeenä.", "Vie media", "Ei uusia viestejä", "Viestit", "Salaus", "Ei valittuja muokattavia tasoja.", "Oikea poljin", "Tiedostoa ei ole olemassa", "Tiedosto", "Lisää aikajana", "Vie kaikki valitut Media-Bin -kohteet yhteen tiedostoon.", "Liitä", "Tämä koodi on jo aktivoitu toisella tietokoneella.\r\n      Vasta sen jälkeen kun tämä koodi on poistettu käytöstä toisella tietokoneella, se voidaan käyttää täällä.", "Video", "Leikkaa videoleikkeen nykyisellä ajalla.\r\n      Edellyttäen, että aikamerkki sijaitsee leikkausalueella.", "Kohdekansio vientiprosessille", "Kohdetiedostot", "Kuva", "Muokkaa efektejä", "Tallenna", "Lähdekansioon", "Salasana", "Päivitä esiasetus", "Aikasiirto", "Pois käytöstä", "Lisenssi aktivoidaan valmistajan toimesta.\r\n      Yhteys muodostetaan osoitteeseen www.vendor.example.\r\n      Sinun on ehkä hyväksyttävä se palomuurissasi.", "Formaatti", "Sisään", "Ole hyvä ja tarkista:\r\n      Suorititko validointiohjelman USB-tikulta?\r\n      Onko USB-tikku liitetty takaisin tähän tietokoneeseen?", "Kartoitus", "Vertaa vaakasuunnassa", "Aikajanan yksityiskohdat", "Palauta \"{0}\" esiasetukset", "Ota käyttöön", "Alkuperäisen videon aikaleima käytetään myös uudessa videossa.", "Varmuuskopio Polku", "Esiasetukset", "Kehyspakkaus", "Leveysaste", "Standardi", "Käytä alkuperäistä kuvanopeutta", "Muokkaa aikajanan aloitus-/loppupisteitä", "Väli", "Kaikki", "Asettaa aikajanansa alkupisteen nykyiseen aikaan.", "Codec", "Peru muutokset", "Aktivoi", "Poista", "Video", "Verkkokauppaan", "Korkea", "Kameratyyppi", "Avaa", "Medianavigointi numeronäppäimistön kautta", "Tämä ominaisuus on saatavilla vain laajennetussa versiossa.", "Seuraava", "Käytä", "Valitse tiedosto", "Minuutit", "Luotavat mediat", "Keskitaso", "Histogrammi", "Nopeus", "Tallenna projekti", "Matala", "Aktivoi koodin avulla", "Sulje", "Virheellinen aktivointikoodi syötetty", "Viimeisimmät tiedostot", "Suuntaus", "Pitkään aikaan ei ole ollut enää verkkotunnistusta.\r\n      Siksi aktivointi on nyt alttiina!", "Ulos", "Korkeus", "Skannausmuoto", "Kuvaus", "Tiedostot", "Tallenna kaikki avoimet tiedostot yhtenä yhteisenä kohdetiedostona", "Vasen/Oikea", "Työalue", "Videoleikkeen ominaisuudet", "Deaktivaatio epäonnistui", "Tuotteen poiskytkentä", "Kopiona", "Käytännön sopeutukset", "Määrittää mitataanko aika alusta vai lopusta.", "Tutorial", "Leikkauspisteet", "Aktivoi uudelleen nyt", "Lisää kansio", "Ohjeet", "Tunnit", "Valmis", "Aikajanalla loitonna", "Tiedot", "Tämän käyttöajan päätyttyä tuotetta ei voi enää käyttää.\r\n      Estääksesi tämän, napsauta yksinkertaisesti painiketta (1) jatkaaksesi käyttöaikaa.", "Nimeä uudelleen", "Tämä toiminto on poistettu käytöstä käyttämällä tiimiprojektia.", "Vasen poljin", "Optimoitu media", "Tallenna nykyinen tiedosto", "Käytä ääntä", "Aktivointikoodi vapautetaan poistamalla se käytöstä.\r\n      Sen jälkeen sitä voidaan käyttää toisella tietokoneella.", "Tyhjä", "Lähde tiedosto", "Napsauta painiketta (1) siirtyäksesi verkkokauppaan.\r\n      Osta lisää käyttöaikaa ja palaa takaisin tälle sivulle.\r\n      Paina lopuksi painiketta (2) suorittaaksesi prosessin loppuun.", "Kohdetiedosto", "Lataa", "Vain työalue", "suositeltava", "Tallennuspäivä", "Nimi", "Tuonti", "Tyyppi", "Valitse valitsemattomat elementit", "Kohdekansiota ei tarvita", "Aktivointia ei voitu suorittaa.", "Yhdistä videot", "Aktivointikoodi avaa demoversion kokonaiseksi versioksi.", "Aikajanat", "Muistuta minua myöhemmin", "Näytä lisää oikeustieteellistä tietoa", "Muokkaa", "Laite", "Magneettinen kiinnitystila", "pienempi tiedostokoko", "Leikkaa", "Lataus epäonnistui", "Kansiota ei ole olemassa", "Muokkaa muotoiluasetuksia", "Vie media", "Vie media", "Aktivoi", "Aikajanalla suurenna", "Tiedoston nimi", "Väriavaruus", "Peruuta", "Kohdekansiota ei ole vielä asetettu!", "Pedal-Bobbing", "Ei aktivoitua syöttölaitetta!", "Toista", "Sulje", "Väri", "Pidä tiedoston päivämäärä", "Kesto", "Kopioi", "Video", "Deaktivoitiin onnistuneesti", "Toiminto on käytettävissä vasta tuotteen aktivoinnin jälkeen.", "Pituusaste", "Ylä/Osa", "Mediakori", "Tallenna lokitiedosto", "Mene edelliseen avainkuvaan", "Laatu", "Näytä", "Tuo mediatiedostoja", "Automaattinen", "Näytä tulos", "Vie kaikki Media-Bin kohteet", "Valitse valitut elementit", "Aikajana, jossa ajanjakson visualisointi", "Lähdetiedoston polku", "Poista käytöstä", "Mediatiedosto", "Reaktivointi vaaditaan", "Videon leikkaaminen", "Tallenna", "Toiminto estettiin loogisen kriteerin perusteella!\r\n      Syynä voi olla:", "Aseta leikkaamisen lopetusaika nykyiseen aikaan", "Päivitys saatavilla", "Jatka demoversion kanssa", "Tuo media", "Ohje", "Tehtävä", "Vie", "Aseta leikkaamisen aloitusaika nykyiseen aikaan", "Kohteen tunnistus", "Poista kaikki avainkehykset työalueelta.", "Asettelu", "Nollaa", "Uusi projekti", "Ääni", "OK", "Tallenna kirjaus myös PDF-tiedostona", "Käytä omaa/mukautettua kuvanopeutta", "« Takaisin", "Työalueella ei ole avainkehystä.", "Asetukset", "Vie tiedostot toiseen kansioon", "Jäljellä oleva aika", "Tallenna avatut tiedosto(t) uuteen kansioon samalla nimellä", "Epäselvä arvo", "Lukitus purettu onnistuneesti!", "Vain 10 sekuntia videota voidaan viedä demoversiossa.", "Tallenna projekti nimellä", "Tyyli", "Säiliö", "Toinen video" };
            return t;
        }

        /// <summary>
        /// Builds the marker table used where no translation exists. Each slot shows its own index
        /// between question marks, so an untranslated text on screen tells which entry its property
        /// reads.
        /// </summary>
        private static string[] CreateTextArray_NULL()
        {
            // The array length and the loop bound are written separately and must stay equal. With
            // a larger bound the loop throws IndexOutOfRangeException. With a smaller one the
            // trailing slots stay null.
            string[] n = new string[294];
            // The loop visits every index from 0 up to 293 once, in ascending order, and writes
            // one string into each slot.
            for (int i = 0; i < 294; ++i)
            {
                // For i = 7 the format gives "?7?", and for the last slot, i = 293, it gives
                // "?293?". The surrounding question marks keep the marker distinct from any real
                // word in the tables.
                n[i] = string.Format("?{0}?", i);
            }
            // Every slot has been written by this point. Reading any index from 0 to 293 from this
            // table therefore yields a marker string and never null.
            return n;
        }

        /// <summary>
        /// Single access point for every property below. The getter caches the table, so a table is
        /// built once and is not rebuilt on each lookup.
        /// </summary>
        static private string[] TextArray
        {
            // Each read performs a null check and, at most once, a build. After that the cost is a
            // field read and an array index.
            get
            {
                // mTextArray starts out null, so the first read calls CreateTextArray and stores
                // its result. Later reads find the field set and skip the call. Assigning null to
                // mTextArray makes the next read build and store the table again.
                if (mTextArray == null)
                    mTextArray = CreateTextArray();
                // Every caller receives the same array instance, and the properties only index
                // into it, never write to it.
                return mTextArray;
            }
        }

        #region Localize definitions for Media

        /// <summary>
        /// Returns slot 0 of the active table. That is "Gendan ændringer" from the Danish table,
        /// "Palauta muutokset" from the Finnish one, or "?0?" from the marker table.
        /// </summary>
        public static string ToolTip_Redo_1A518E004463414B8F589A0CD6073FF1
        {
            // DebuggerStepThrough makes the debugger step over this getter, so stepping into a
            // property access passes straight through the lookup. Every property below carries the
            // same attribute for the same effect.
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // If no property has been read before, this first index triggers the one-time
                // table build inside TextArray before the entry is returned.
                return TextArray[0];
            }
        }
        /// <summary>
        /// 'Use time expires soon' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Title_UseTimeEndSoon_300E1D010D5949FAAA795414E88D2766
        {
            // Same pattern as the property above: the attribute only changes how the debugger
            // steps, not the value returned.
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 1 yields "Brugstiden slutter snart" in Danish and "Käyttöaika päättyy pian"
                // in Finnish.
                return TextArray[1];
            }
        }
        /// <summary>
        /// 'Extras' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Standard_Extras_07042502AB5D4A6CAB87F812E5DB6D00
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 2 yields "Ekstra" in Danish and "Lisäominaisuudet" in Finnish. The two
                // translations differ in length, so a control sized to one may clip the other.
                return TextArray[2];
            }
        }
        /// <summary>
        /// 'Spherical' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 3 yields "Sfærisk" in Danish and "Pallo" in Finnish.
                return TextArray[3];
            }
        }
        /// <summary>
        /// 'Width' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Standard_Width_8FE7470209F04F5A89B1FB76BC0BB2EC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 4 yields "Bredde" in Danish and "Leveys" in Finnish.
                return TextArray[4];
            }
        }
        /// <summary>
        /// 'Purchase full version' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Title_PurchaseFullVersion_2343FD030C87485CB8E23D3C5EF03CD3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 5 yields "Køb den fulde version" in Danish and "Osta täysversio" in
                // Finnish.
                return TextArray[5];
            }
        }
        /// <summary>
        /// 'A required audio/video codec hasn't been installed.
        ///       Click on OK to install the recommended codec pack.' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 6 holds a two-line text. Its second line starts after \r\n and a run of
                // spaces, which appear as indentation in a message box that shows the string
                // unchanged.
                return TextArray[6];
            }
        }
        /// <summary>
        /// 'Use custom size' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Checkbox_UseCustomSize_FC25510570694C53BF18DFE470244060
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 7 yields "Brug tilpasset størrelse" in Danish and "Käytä mukautettua kokoa"
                // in Finnish.
                return TextArray[7];
            }
        }
        /// <summary>
        /// 'Use Video' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_UseVideo_DFC4C005717842489798750C1AB4FF53
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 8 yields "Brug Video" in Danish and "Käytä videota" in Finnish. The
                // identical word "Video" in other Danish slots is not shared with this one.
                return TextArray[8];
            }
        }
        /// <summary>
        /// 'Enter activation code' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Info_EnterActivationCode_C2EED205FE8D47149DC06347A47B59F5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 9 yields "Indtast aktiveringskode" in Danish and "Syötä aktivointikoodi" in
                // Finnish.
                return TextArray[9];
            }
        }
        /// <summary>
        /// 'Load' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_Load_88580706BCA44F20B3615BC8B5CE21B5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 10 yields "Indlæs" in Danish and "Lataa" in Finnish. The Finnish word
                // recurs in a later slot, but this property always reads index 10.
                return TextArray[10];
            }
        }
        /// <summary>
        /// 'Import team project' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_ImportTeamProject_5BB7B006DC36486FAFF508B97994D2F5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 11 yields "Importer teamprojekt" in Danish and "Tuo tiimiprojekti" in
                // Finnish.
                return TextArray[11];
            }
        }
        /// <summary>
        /// 'Mouse wheel moves the timecodes forward' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Checkbox_MouseWheelDirection_342CB9069DAA476F9B2870DEE50BD1BF
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 12 yields a single-line sentence in both tables, "Musehjulet flytter
                // tidskoderne i fremadgående retning" in Danish. It is long enough that a checkbox
                // label may need to wrap it.
                return TextArray[12];
            }
        }
        /// <summary>
        /// 'Version history' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_VersionHistory_158D4807DC464998B876C26C82F2644F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 13 yields "Versionhistorik" in Danish and "Version historia" in Finnish.
                return TextArray[13];
            }
        }
        /// <summary>
        /// Returns slot 14: "Øg hastigheden" from the Danish table, "Lisää nopeutta" from the
        /// Finnish one, or "?14?" from the marker table.
        /// </summary>
        public static string ToolTip_IncreaseSpeed_7AAAB007272C4A7F9A0A7EAB556AC094
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Index 14 sits directly between the version-history slot at 13 and the
                // next-button slot at 15. Moving entries in either table would hand this property
                // a neighbour's text.
                return TextArray[14];
            }
        }
        /// <summary>
        /// 'Next »' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_NavNext_A3BB3409A2574681AF259E0D63428757
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 15 yields "Næste »" in Danish and "Seuraava »" in Finnish. The trailing
                // guillemet is part of the stored text, not added by the property.
                return TextArray[15];
            }
        }
        /// <summary>
        /// 'Create Team Project' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_CreateTeamProject_C473710A77A24B2FAC2F52D213E22A5C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 16 yields "Opret teamprojekt" in Danish and "Luo tiimiprojekti" in Finnish.
                return TextArray[16];
            }
        }
        /// <summary>
        /// 'Drop media into the black area or
        ///       click here to open media' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_DropMediaOrClick_83B0D10AABEE4F788691103538F0BE36
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 17 holds two lines joined by \r\n and leading spaces, so a button showing
                // it as is renders the second line indented.
                return TextArray[17];
            }
        }
        /// <summary>
        /// 'Ready media' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Title_ReadyMedia_ACD4F80A66FA4C7CAC53A00959018E32
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 18 yields "Klar medier" in Danish and "Valmiit mediat" in Finnish.
                return TextArray[18];
            }
        }
        /// <summary>
        /// 'Cancel' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_Cancel_689B830B3168400789A26FCD30F786E5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 19 yields "Annuller" in Danish and "Peruuta" in Finnish.
                return TextArray[19];
            }
        }
        /// <summary>
        /// 'Set workspace start to current time' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string ToolTip_SetEditIn_A925EA0BFCDA4F5090A9CB268DCD9D2C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 20 yields "Sæt starttidspunkt for arbejdsområdet til nuværende tidspunkt"
                // in Danish and "Aseta työalueen aloituspiste nykyiseen aikaan" in Finnish. Its
                // counterpart for the end of the range sits at slot 26, not next to it.
                return TextArray[20];
            }
        }
        /// <summary>
        /// 'Input device' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Standard_InputDevice_AA0D180C082841DEB482CE1C4B36C479
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 21 yields "Inputenhed" in Danish and "Syöttölaite" in Finnish.
                return TextArray[21];
            }
        }
        /// <summary>
        /// 'The current selected export mode will create a separate video file for each video clip when beginning the export process.
        ///       Should the export mode be preselected to create all current video clips as one single video file?' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Dialog_ImportClipsAskExportCollectFiles_BA3DBE0CB1F5483DB53C1121C7CB440E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 22 is the longest text in this range so far: a statement and a question on
                // two lines, separated by \r\n and indentation. A dialog showing it must allow for
                // wrapping.
                return TextArray[22];
            }
        }
        /// <summary>
        /// 'Sets the timeline end to the current time.' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string ToolTip_SetTimelineEndToCurTime_DE08650D420A4D08ACDCDB84E68B5BD8
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 23 yields a sentence ending in a full stop, "Sætter tidslinjens slutpunkt
                // til den aktuelle tid." in Danish. Its start-point counterpart sits much further
                // down both tables.
                return TextArray[23];
            }
        }
        /// <summary>
        /// 'Add project' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Title_AppendProject_611F9B0D5DF64C3389008303ECC63CAD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 24 yields "Tilføj projekt" in Danish and "Lisää projekti" in Finnish.
                return TextArray[24];
            }
        }
        /// <summary>
        /// Returns slot 25, a two-line message whose second line begins after \r\n and indentation
        /// in both tables, or "?25?" from the marker table.
        /// </summary>
        public static string Dialog_SendEmailInCaseOfProblems_4836E70D8FC445D09641213C8B119392
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The text at index 25 is returned verbatim. No formatting or substitution happens
                // here, so any contact details it contains reach the dialog unchanged.
                return TextArray[25];
            }
        }
        /// <summary>
        /// 'Set workspace end to current time' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string ToolTip_SetEditOut_D9B4B20E92EE46B48B0270C29BE4733F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 26 yields "Sæt sluttidspunkt for arbejdsområdet til nuværende tidspunkt" in
                // Danish and "Aseta työalueen lopetuspiste nykyiseen aikaan" in Finnish. It pairs
                // with the start text at slot 20.
                return TextArray[26];
            }
        }
        /// <summary>
        /// 'Total media' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Title_TotalMedia_9BBAC40E1E4D474D9A0E946A822E0193
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 27 yields "Totalt antal medier" in Danish and "Kaikki mediat" in Finnish.
                return TextArray[27];
            }
        }
        /// <summary>
        /// 'Current device state' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Title_CurrentDeviceState_8A5EFE0EE1F84F82B7CE38399E2FCE4C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 28 yields "Nuværende enhedstilstand" in Danish and "Nykyinen laitetila" in
                // Finnish.
                return TextArray[28];
            }
        }
        /// <summary>
        /// 'Playback speed
        ///
        ///       Click: increase
        ///       Shift+click: decrease
        ///       Ctrl+click: normal' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string ToolTip_PlaybackSpeed_2EC61410961B4EDBB5196AB94497B3B5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 29 has a heading line followed by \r\n\r\n, which leaves one empty line,
                // and then three indented lines listing click, Shift+click and Ctrl+click. A
                // tooltip shows this as five lines.
                return TextArray[29];
            }
        }
        /// <summary>
        /// 'Size' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Standard_Size_C2230111DD6D46C5A58FC4F5166DFB3E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 30 yields "Størrelse" in Danish and "Koko" in Finnish.
                return TextArray[30];
            }
        }
        /// <summary>
        /// Returns slot 31, a multi-line connection message in both tables whose last line starts
        /// with a dash and indentation, or "?31?" from the marker table.
        /// </summary>
        public static string Dialog_CouldNotConnectMelveLia_251017119EBD4A2189717EB737D49667
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Index 31 is read like every other slot. The message is returned unchanged, and
                // no part of it is inserted at run time.
                return TextArray[31];
            }
        }
        /// <summary>
        /// 'Go to next keyframe' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string ToolTip_GotoNextKeyframe_51049C111BCD42D29FED777923E91414
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 32 yields "Gå til næste nøgleframe" in Danish and "Mene seuraavaan
                // avainkehykseen" in Finnish.
                return TextArray[32];
            }
        }
        /// <summary>
        /// 'Interpupillary distance' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Standard_InterpupillaryDistance_19ED00120A4248CFB2D08EDD20A3B6A9
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 33 yields "Interpupillær afstand" in Danish and "Silmävälietäisyys" in
                // Finnish.
                return TextArray[33];
            }
        }
        /// <summary>
        /// Returns slot 34: "Dobbeltklik for at vise beskeden" from the Danish table,
        /// "Kaksoisnapsauta näyttääksesi viestin" from the Finnish one, or "?34?" from the marker
        /// table.
        /// </summary>
        public static string Standard_DoubleClickDisplayMessage_184986123E6140A8B547354A8759D485
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Index 34 follows the distance label at 33 and precedes the filter label at 35.
                // Like every property here, it depends only on that position, not on the text
                // around it.
                return TextArray[34];
            }
        }
        /// <summary>
        /// 'Filter' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Standard_Filter_8467DA1283FC4E38956CF9556FC86F6C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 35 yields "Filter" in Danish and "Suodatin" in Finnish.
                return TextArray[35];
            }
        }
        /// <summary>
        /// 'Timeline' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Standard_Timeline_3C586613EB7B4B3B91084C4C57907621
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 36 yields "Tidslinje" in Danish and "Aikajana" in Finnish. The plural and
                // "untitled" forms are kept in separate, later slots.
                return TextArray[36];
            }
        }
        /// <summary>
        /// 'Getting more use time' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_GetMoreUseTime_CD0AB613D5744FF782247F75845D9ACB
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 37 yields "Få mere brugstid" in Danish and "Saada enemmän käyttöaikaa" in
                // Finnish.
                return TextArray[37];
            }
        }
        /// <summary>
        /// 'Activation will expire soon without online validation.' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Dialog_ExpiresShortly_BEBBFD13BACC4A48B5F0B54B79481C4F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 38 yields a one-line sentence in both tables, "Aktivering udløber snart
                // uden online-validering." in Danish. Unlike most dialog texts in this range, it
                // contains no line break.
                return TextArray[38];
            }
        }
        /// <summary>
        /// 'Set' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string Button_Set_EFAE7C14FE5045BBA17D283EDBD014CA
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 39 yields "Angiv" in Danish and "Aseta" in Finnish. "Aseta" also begins the
                // Finnish workspace texts at slots 20 and 26, but those are separate entries.
                return TextArray[39];
            }
        }
        /// <summary>
        /// 'Enable/disable keyframes' in 'en' language marked for translation.
        /// __________________________________________________________________________________________     
        /// </summary>
        public static string ToolTip_EnableDisableKeyframes_F5DBB71414A74C93BDBBE14D09D66DCA
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // Slot 40 is the highest index read in this region: "Aktivér/deaktiver
                // nøgleframes" in Danish and "Ota käyttöön/poista käytöstä avainkuvat" in Finnish.
                // It lies well inside the 294 marker slots, so it resolves in that table too.
                return TextArray[40];
            }
        }
        #endregion

    }
}
