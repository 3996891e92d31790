/*
 * Holds the Danish, Finnish and fallback text tables of Localize, and the accessors that read from
 * them. Each accessor returns TextArray[n] for its own fixed n. TextArray builds a table once
 * through CreateTextArray, keeps it in mTextArray, and hands back that same array on later reads.
 * The three CreateTextArray_ methods build parallel arrays in which one index carries one meaning.
 * So whichever table is stored, an accessor shows its own text in that language, or "?n?" from the
 * fallback. The dialogs read their captions through these accessors; for example, the scene
 * detection dialog's cancel button reads index 19.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public static partial class Localize
    {
        /// <summary>
        /// Builds the Danish table. Position is the key: the accessor that reads TextArray[n] shows
        /// the entry at index n. That makes order the contract. Inserting, removing or swapping an
        /// entry shifts every text after it onto the wrong accessor, and nothing at compile time
        /// catches this.
        /// </summary>
        private static string[] CreateTextArray_da()
        {
            // Holds exactly 300 entries, indexes 0 through 299. This matches the Finnish table and
            // the 300 placeholders, so an index valid in one table is valid in all three. Some
            // texts appear more than once, such as "Video", "Hastighed" and "Aktiver". Each copy
            // sits at its own index for its own accessor, so the duplicates cannot be merged
            // without renumbering.
            return new string[] {
                "Gendan ændringer",
                "Brugstiden slutter snart",
                "Ekstra",
                "Sfærisk",
                "Bredde",
                "Køb den fulde version",
                "Påkrævet lyd-/videokodek er ikke installeret.\r\n      Klik på OK for at installere den anbefalede codec-pakke.",
                "Brug tilpasset størrelse",
                "Brug Video",
                "Indtast aktiveringskode",
                "Indlæs",
                "Importer teamprojekt",
                "Musehjulet flytter tidskoderne i fremadgående retning",
                "Versionhistorik",
                "Øg hastigheden",
                "Næste »",
                "Opret teamprojekt",
                "Træk medier ind i det sorte område eller\r\n      klik her for at åbne medier",
                "Klar medier",
                "Annuller",
                "Sæt starttidspunkt for arbejdsområdet til nuværende tidspunkt",
                "Inputenhed",
                "Den aktuelt valgte eksporttilstand vil oprette en separat videofil for hver videoklip ved starten af eksportprocessen.\r\n      Skal eksporttilstanden forudvælges for at oprette alle aktuelle videoklip som en enkelt videofil?",
                "Sætter tidslinjens slutpunkt til den aktuelle tid.",
                "Tilføj projekt",
                "Nederste felt først",
                "Hvis problemet fortsætter, bedes du kontakte din forhandler eller\r\n      customerservice@vendor.example og angive detaljerne for dit køb.",
                "Sæt sluttidspunkt for arbejdsområdet til nuværende tidspunkt",
                "Totalt antal medier",
                "Nuværende enhedstilstand",
                "Afspilningshastighed\r\n\r\n      Klik: øg\r\n      Shift+Klik: formindsk\r\n      Ctrl+Klik: normal",
                "Størrelse",
                "Forbindelse til www.vendor.example kunne ikke oprettes.\r\n      Kontroller venligst:\r\n      - Dine firewall-indstillinger for dette program.",
                "Gå til næste nøgleframe",
                "Interpupillær afstand",
                "Dobbeltklik for at vise beskeden",
                "Filter",
                "Tidslinje",
                "Få mere brugstid",
                "Aktivering udløber snart uden online-validering.",
                "Angiv",
                "Aktivér/deaktiver nøgleframes",
                "Deaktiver",
                "Kilde filer",
                "Åbn altid efter opstart",
                "Rammer",
                "Ved at overskrive",
                "Tilføj forudindstilling",
                "Ryd",
                "Eksporterer kun tidsintervallet, der er begrænset af arbejdsområdet.",
                "Scan-tilstand",
                "større filstørrelse",
                "Nyt",
                "Gentag afspilning",
                "Brugenstiden er udløbet.\r\n      Læs videre for at se, hvordan produktet stadig kan bruges.",
                "Ryd mediearkiv",
                "Print",
                "Nogle mediefiler kan ikke findes.\r\n      Du kan rette dette ved at vælge en alternativ sti.",
                "Annuller fortryd",
                "Opret projekt backup filer",
                "Vis kilde",
                "Vælg formatet, som medierne skal eksporteres i",
                "Hent installationsprogram",
                "Farveområde",
                "Tidslinjevisningstilstand",
                "Gem interval",
                "Prøv at aktivere nu",
                "Efter dette tager du USB-nøglen og går til den online computer.\r\n      På nøglen finder du en mappe med produktets navn.\r\n      Kør valideringsprogrammet og vent til det er færdigt.\r\n      Tag derefter USB-nøglen og kom tilbage til denne computer.\r\n      Afslut proceduren ved at trykke på \"Indlæs\"-knappen.",
                "Egenskaber",
                "Opsætning",
                "Sammenlign vertikalt",
                "Hastighed",
                "Spring over",
                "Titel",
                "Mappe",
                "Lyd",
                "Sekunder",
                "Produktets brugstid er udløbet.",
                "Fasthold positionen inden for arbejdsområdet",
                "Vælg mappe",
                "Sikkert område",
                "Navn",
                "Klik her for at gå til onlinebutikken...",
                "Gem åbnede fil(er) i samme mappe med et navnetillæg",
                "beregningstung",
                "Indsæt nøgleframes ved arbejdsområdets grænser.",
                "Den offline-proceduren muliggør produktaktivering og deaktivering ved hjælp af en anden computer. Dette er den eneste måde at aktivere produktet, hvis din computer ikke er forbundet til internettet.\r\n      Tryk først på knappen \"Gem\", og de nødvendige filer gemmes på en USB-nøgle.\r\n      (Det er også muligt at vælge en anden lagringsenhed.)",
                "Brug standard billedhastigheder",
                "Klik for at afspille",
                "Åbn projekt",
                "Fejl",
                "Vælg alle",
                "Tilføj/fjern nøgleframe",
                "Mappesti",
                "Dynamik",
                "Unavngiven Tidslinje",
                "Trimningsfunktion\r\n      Markeret:\r\n\r\n      Redigering af videoens IN- og OUT-punkter.\r\n      Videoens varighed kan ændres.\r\n      Umarkeret:\r\n\r\n      Vælg IN- og OUT-områder.\r\n      Videoens varighed ændres ikke.\r\n      Til bedre oversigt bruges kun det valgte videoområde.\r\n      Tidslinjen klippes til videoens IN- og OUT-punkter.",
                "Under videofilmimport registreres der sceneskift.\r\n      Hver scene gemmes som en videoklip.",
                "Eksporter medier",
                "Ingen nye beskeder",
                "Beskeder",
                "Kryptering",
                "Ingen redigerbare lag er valgt.",
                "Højre pedal",
                "Filen findes ikke",
                "Fil",
                "Tilføj tidslinje",
                "Eksportér alle valgte medier fra mediearkivet til en fil.",
                "Indsæt",
                "Denne kode er allerede aktiveret på en anden computer.\r\n      Først efter at denne kode er deaktiveret på den anden computer, kan den bruges her.",
                "Video",
                "Skærer videoklippet ved det aktuelle tidspunkt.\r\n      Forudsat at tidsmarkøren er placeret i trimområdet.",
                "Billedformat",
                "Destinationsmappe til eksportprocessen",
                "Målfiler",
                "Billede",
                "Rediger effekter",
                "Gem",
                "Til kildefolderen",
                "Adgangskode",
                "Opdater forudindstilling",
                "Tidsforskel",
                "Deaktiveret",
                "Licensen aktiveres af producenten.\r\n      Der oprettes forbindelse til www.vendor.example.\r\n      Du skal muligvis godkende det i din firewall.",
                "Format",
                "I",
                "Tjek venligst:\r\n      Kørte du valideringsprogrammet fra USB-nøglen?\r\n      Er USB-nøglen tilsluttet denne computer igen?",
                "Mapping",
                "Sammenlign horisontalt",
                "Tidslinjedetaljer",
                "Gendan \"{0}\" indstillinger",
                "Aktiver",
                "Tidsstemplet på den originale video bruges også til den nye video.",
                "Backup-sti",
                "Forudindstillinger",
                "Billedpakning",
                "Breddegrad",
                "Standard",
                "Brug original billedhastighed",
                "Rediger tidslinjens start-/slutpunkter",
                "Område",
                "Alle",
                "Sætter tidslinjens startpunkt til den aktuelle tid.",
                "Codec",
                "Fortryd ændringer",
                "Aktiver",
                "Slet",
                "Video",
                "Til onlinebutikken",
                "Høj",
                "Kameratype",
                "Lås op",
                "Medienavigation gennem det numeriske tastatur",
                "Denne funktion er kun tilgængelig i den udvidede version.",
                "Næste",
                "Anvend",
                "Vælg fil",
                "Minutter",
                "Medier der skal oprettes",
                "Medium",
                "Histogram",
                "Hastighed",
                "Gem projekt",
                "Lav",
                "Aktivér via kode",
                "Luk",
                "Ugyldig aktiveringskode indtastet",
                "Nylige filer",
                "Orientering",
                "I lang tid var der ikke mere online-validering.\r\n      Derfor er aktiveringen nu udsat!",
                "Ud",
                "Højde",
                "Scan-tilstand",
                "Beskrivelse",
                "Filer",
                "Gem alle åbne filer som en fælles destinationsfil",
                "Venstre/Højre",
                "Arbejdsområde",
                "Video klip egenskaber",
                "Deaktivering mislykkedes",
                "Produktdeaktivering",
                "Som kopi",
                "Praktiske tilpasninger",
                "Angiver om tiden måles fra start eller fra slutning.",
                "Tutorial",
                "Trim-punkter",
                "Aktivér igen nu",
                "Tilføj mappe",
                "Guides",
                "Timer",
                "Fuldfør",
                "Zoom ud fra tidslinjen",
                "Information",
                "Efter at denne brugstid er udløbet, kan produktet ikke længere bruges.\r\n      For at forhindre dette, skal du blot klikke på knappen (1) for at forlænge brugstiden.",
                "Omdøb",
                "Denne funktion er deaktiveret ved brug af et teamprojekt.",
                "Venstre pedal",
                "Optimeret medier",
                "Gem aktuel fil",
                "Brug lyd",
                "Aktiveringskoden vil blive frigivet ved deaktivering.\r\n      Derefter kan den bruges på en anden computer.",
                "Tom",
                "Kilde fil",
                "Klik på knappen (1) for at gå til onlinebutikken.\r\n      Køb mere brugstid og kom tilbage til denne side.\r\n      Tryk til sidst på knappen (2) for at afslutte processen.",
                "Målfil",
                "Indlæser",
                "Kun arbejdsområdet",
                "anbefalet",
                "Optagelsesdato",
                "Navn",
                "Import",
                "Type",
                "Vælg ikke markerede elementer",
                "Ingen destinationsmappe er påkrævet",
                "Aktivering kunne ikke udføres.",
                "Kombinér videoer",
                "Aktiveringskoden låser demoversionen op til fuld version.",
                "Tidslinjer",
                "Erind mig senere",
                "Vis yderligere retsinformation",
                "Rediger",
                "Enhed",
                "Magnetisk snap-tilstand",
                "mindre filstørrelse",
                "Klip",
                "Indlæsning mislykkedes",
                "Mappen findes ikke",
                "Rediger formatindstillinger",
                "Eksportér medier",
                "Eksporter medier",
                "Aktiver",
                "Zoom ind på tidslinjen",
                "Filnavn",
                "Farverum",
                "Fortryd",
                "Der er endnu ikke angivet en destinationssti!",
                "Pedal-Bobbing",
                "Ingen inputenhed aktiveret!",
                "Afspil",
                "Luk",
                "Farve",
                "Bevar filens dato",
                "Varighed",
                "Kopiér",
                "Øverste felt først",
                "Video",
                "Deaktiveret med succes",
                "Funktionen er kun tilgængelig efter produktet er aktiveret.",
                "Længdegrad",
                "Top/Bund",
                "Mediearkiv",
                "Gem logning",
                "Gå til forrige nøgleframe",
                "Kvalitet",
                "Vis",
                "Importer mediefiler",
                "Automatisk",
                "Vis resultat",
                "Eksportér alle mediearkiv-elementer",
                "Vælg markerede elementer",
                "Tidslinje med visualisering af tidsintervallet",
                "Hastighed",
                "Kilde sti",
                "Deaktiver",
                "Progressiv",
                "Mediefil",
                "Reaktivering er påkrævet",
                "Video Trimning",
                "Gem",
                "Funktionen blev blokeret af et logisk kriterium!\r\n      Årsagen kan være:",
                "Sæt sluttid for trimning til nuværende tidspunkt",
                "Opdatering tilgængelig",
                "Fortsæt med demoversionen",
                "Importer medier",
                "Hjælp",
                "Tildeling",
                "Eksportér",
                "Sæt starttid for trimning til nuværende tidspunkt",
                "Scenedetektion",
                "Slet alle nøgleframes inden for arbejdsområdet.",
                "Layout",
                "Nulstil",
                "Nyt projekt",
                "Lyd",
                "OK",
                "Gem logning som en PDF-fil også",
                "Brug egen/tilpasset billedhastighed",
                "« Tilbage",
                "Der er ingen nøgleframes inden for arbejdsområdet.",
                "Indstillinger",
                "Eksportér filer til en anden mappe",
                "Resterende tid",
                "Gem åbnede fil(er) i en ny mappe med samme navn",
                "Tvetydig værdi",
                "Låst op med succes!",
                "Kun 10 sekunder video kan eksporteres i demoversionen.",
                "Gem projekt som",
                "Stil",
                "Beholder",
                "Andet video"};
        }
        
        /// <summary>
        /// Builds the Finnish table in the same index order as the Danish one. Entry n here must
        /// translate Danish entry n, because the same accessor reads both. Exactly 300 entries,
        /// indexes 0 through 299.
        /// </summary>
        private static string[] CreateTextArray_fi()
        {
            // Texts containing quotes escape them as \" so the literal stays one string. A missing
            // comma between two entries would join them into one and shorten the table by one,
            // moving every later text.
            return new string[] {
                "Palauta muutokset",
                "Käyttöaika päättyy pian",
                "Lisäominaisuudet",
                "Pallo",
                "Leveys",
                "Osta täysversio",
                "Tarvittava ääni-/videokoodekki ei ole asennettu.\r\n      Napsauta OK asentaaksesi suositellun koodekkipaketin.",
                "Käytä mukautettua kokoa",
                "Käytä videota",
                "Syötä aktivointikoodi",
                "Lataa",
                "Tuo tiimiprojekti",
                "Hiiren rulla liikuttaa aikakoodeja eteenpäin",
                "Version historia",
                "Lisää nopeutta",
                "Seuraava »",
                "Luo tiimiprojekti",
                "Pudota media mustalle alueelle tai\r\n      avaa media napsauttamalla tästä",
                "Valmiit mediat",
                "Peruuta",
                "Aseta työalueen aloituspiste nykyiseen aikaan",
                "Syöttölaite",
                "Valitussa vientitilassa luodaan erillinen videotiedosto jokaiselle videoleikille, kun vientiprosessi käynnistyy.\r\n      Tulisiko vientitilan olla ennalta valittuna, jotta kaikki nykyiset videoleikkeet luodaan yhtenä videotiedostona?",
                "Asettaa aikajanansa loppupisteen nykyiseen aikaan.",
                "Lisää projekti",
                "Alakenttä ensin",
                "Jos ongelmia jatkuu, ota yhteyttä jälleenmyyjääsi tai\r\n      customerservice@vendor.example ja ilmoita ostotietosi.",
                "Aseta työalueen lopetuspiste nykyiseen aikaan",
                "Kaikki mediat",
                "Nykyinen laitetila",
                "Toistonopeus\r\n\r\n      Klikkaa: lisää\r\n      Shift+Klikkaa: vähennä\r\n      Ctrl+Klikkaa: normaali",
                "Koko",
                "Yhteyttä www.vendor.example-sivustoon ei voitu muodostaa.\r\n      Tarkista seuraavat asiat:\r\n      - Palomuuriasetukset tämän ohjelman osalta.",
                "Mene seuraavaan avainkehykseen",
                "Silmävälietäisyys",
                "Kaksoisnapsauta näyttääksesi viestin",
                "Suodatin",
                "Aikajana",
                "Saada enemmän käyttöaikaa",
                "Aktivointi vanhenee pian ilman verkkotunnistusta.",
                "Aseta",
                "Ota käyttöön/poista käytöstä avainkuvat",
                "Poista aktivointi",
                "Lähdetiedostot",
                "Aina avoinna käynnistyksen jälkeen",
                "Kehykset",
                "Korvaamalla",
                "Lisää esiasetus",
                "Tyhjennä",
                "Vie vain työalueen rajoittaman aikavälin.",
                "Skannausmuoto",
                "suurempi tiedostokoko",
                "Uusi",
                "Toistotoisto",
                "Käyttöaika on päättynyt.\r\n      Lue lisää siitä, miten tuotetta voi silti käyttää.",
                "Tyhjennä mediatiedostot",
                "Tulosta",
                "Jotkut mediatiedostot eivät ole käytettävissä.\r\n      Voit korjata tämän valitsemalla vaihtoehtoisen polun.",
                "Tee uudelleen",
                "Luo projekti varmuuskopiotiedostot",
                "Näytä lähde",
                "Valitse muoto, johon mediat viedään",
                "Lataa asennusohjelma",
                "Värialue",
                "Aikajanan näyttötila",
                "Tallenna väli",
                "Yritä aktivoida nyt",
                "Tämän jälkeen ota USB-tikku ja siirry online-tietokoneelle.\r\n      Tikulla löydät kansion tuotteen nimellä.\r\n      Käynnistä validointiohjelma ja odota sen valmistumista.\r\n      Seuraavaksi ota USB-tikku ja palaa takaisin tälle tietokoneelle.\r\n      Lopuksi paina \"Lataa\"-painiketta suorittaaksesi toimenpiteen loppuun.",
                "Ominaisuudet",
                "Asetus",
                "Vertaa pystysuunnassa",
                "Nopeus",
                "Jätä väliin",
                "Otsikko",
                "Kansio",
                "Ääni",
                "Sekunnit",
                "Tuotteen käyttöaika on päättynyt.",
                "Pidä asema työalueella",
                "Valitse kansio",
                "Turvallinen alue",
                "Nimi",
                "Klikkaa tästä siirtyäksesi verkkokauppaan...",
                "Tallenna avatut tiedosto(t) samaan kansioon nimiliitteen kanssa",
                "laskentatehoinen",
                "Lisää avainkehyksiä työalueen reunoihin.",
                "Offline-menetelmä mahdollistaa tuotteen aktivoinnin ja deaktivoimisen toisella tietokoneella. Tämä on ainoa tapa aktivoida tuote, jos tietokoneesi ei ole yhteydessä internetiin.\r\n      Paina ensin \"Tallenna\"-painiketta ja tarvittavat tiedostot tallennetaan USB-tikulle.\r\n      (On myös mahdollista valita toinen tallennuslaite.)",
                "Käytä vakioituja kuvanopeuksia",
                "Klikkaa toistaaksesi",
                "Avaa projekti",
                "Virhe",
                "Valitse kaikki",
                "Lisää/poista avainkuva",
                "Kansion polku",
                "Dynamiikka",
                "Nimetön Aikajana",
                "Leikkaustila\r\n      Valittu:\r\n\r\n      Videon IN- ja OUT-pisteiden muokkaus.\r\n      Videon kestoa voidaan muuttaa.\r\n      Valitsematon:\r\n\r\n      Valitse IN- ja OUT-alueen pisteet.\r\n      Videon kesto ei muutu.\r\n      Parempaa yleiskuvaa varten käytetään vain valittua videon aluetta.\r\n      Aikajana rajataan videon IN- ja OUT-pisteisiin.",
                "Videoleikkeen tuonnin aikana havaitaan kohtauksenvaihdokset.\r\n      Jokainen kohtaus tallennetaan videoleikkeenä.",
                "Vie media",
                "Ei uusia viestejä",
                "Viestit",
                "Salaus",
                "Ei valittuja muokattavia tasoja.",
                "Oikea poljin",
                "Tiedostoa ei ole olemassa",
                "Tiedosto",
                "Lisää aikajana",
                "Vie kaikki valitut Media-Bin -kohteet yhteen tiedostoon.",
                "Liitä",
                "Tämä koodi on jo aktivoitu toisella tietokoneella.\r\n      Vasta sen jälkeen kun tämä koodi on poistettu käytöstä toisella tietokoneella, se voidaan käyttää täällä.",
                "Video",
                "Leikkaa videoleikkeen nykyisellä ajalla.\r\n      Edellyttäen, että aikamerkki sijaitsee leikkausalueella.",
                "Kuvasuhde",
                "Kohdekansio vientiprosessille",
                "Kohdetiedostot",
                "Kuva",
                "Muokkaa efektejä",
                "Tallenna",
                "Lähdekansioon",
                "Salasana",
                "Päivitä esiasetus",
                "Aikasiirto",
                "Pois käytöstä",
                "Lisenssi aktivoidaan valmistajan toimesta.\r\n      Yhteys muodostetaan osoitteeseen www.vendor.example.\r\n      Sinun on ehkä hyväksyttävä se palomuurissasi.",
                "Formaatti",
                "Sisään",
                "Ole hyvä ja tarkista:\r\n      Suorititko validointiohjelman USB-tikulta?\r\n      Onko USB-tikku liitetty takaisin tähän tietokoneeseen?",
                "Kartoitus",
                "Vertaa vaakasuunnassa",
                "Aikajanan yksityiskohdat",
                "Palauta \"{0}\" esiasetukset",
                "Ota käyttöön",
                "Alkuperäisen videon aikaleima käytetään myös uudessa videossa.",
                "Varmuuskopio Polku",
                "Esiasetukset",
                "Kehyspakkaus",
                "Leveysaste",
                "Standardi",
                "Käytä alkuperäistä kuvanopeutta",
                "Muokkaa aikajanan aloitus-/loppupisteitä",
                "Väli",
                "Kaikki",
                "Asettaa aikajanansa alkupisteen nykyiseen aikaan.",
                "Codec",
                "Peru muutokset",
                "Aktivoi",
                "Poista",
                "Video",
                "Verkkokauppaan",
                "Korkea",
                "Kameratyyppi",
                "Avaa",
                "Medianavigointi numeronäppäimistön kautta",
                "Tämä ominaisuus on saatavilla vain laajennetussa versiossa.",
                "Seuraava",
                "Käytä",
                "Valitse tiedosto",
                "Minuutit",
                "Luotavat mediat",
                "Keskitaso",
                "Histogrammi",
                "Nopeus",
                "Tallenna projekti",
                "Matala",
                "Aktivoi koodin avulla",
                "Sulje",
                "Virheellinen aktivointikoodi syötetty",
                "Viimeisimmät tiedostot",
                "Suuntaus",
                "Pitkään aikaan ei ole ollut enää verkkotunnistusta.\r\n      Siksi aktivointi on nyt alttiina!",
                "Ulos",
                "Korkeus",
                "Skannausmuoto",
                "Kuvaus",
                "Tiedostot",
                "Tallenna kaikki avoimet tiedostot yhtenä yhteisenä kohdetiedostona",
                "Vasen/Oikea",
                "Työalue",
                "Videoleikkeen ominaisuudet",
                "Deaktivaatio epäonnistui",
                "Tuotteen poiskytkentä",
                "Kopiona",
                "Käytännön sopeutukset",
                "Määrittää mitataanko aika alusta vai lopusta.",
                "Tutorial",
                "Leikkauspisteet",
                "Aktivoi uudelleen nyt",
                "Lisää kansio",
                "Ohjeet",
                "Tunnit",
                "Valmis",
                "Aikajanalla loitonna",
                "Tiedot",
                "Tämän käyttöajan päätyttyä tuotetta ei voi enää käyttää.\r\n      Estääksesi tämän, napsauta yksinkertaisesti painiketta (1) jatkaaksesi käyttöaikaa.",
                "Nimeä uudelleen",
                "Tämä toiminto on poistettu käytöstä käyttämällä tiimiprojektia.",
                "Vasen poljin",
                "Optimoitu media",
                "Tallenna nykyinen tiedosto",
                "Käytä ääntä",
                "Aktivointikoodi vapautetaan poistamalla se käytöstä.\r\n      Sen jälkeen sitä voidaan käyttää toisella tietokoneella.",
                "Tyhjä",
                "Lähde tiedosto",
                "Napsauta painiketta (1) siirtyäksesi verkkokauppaan.\r\n      Osta lisää käyttöaikaa ja palaa takaisin tälle sivulle.\r\n      Paina lopuksi painiketta (2) suorittaaksesi prosessin loppuun.",
                "Kohdetiedosto",
                "Lataa",
                "Vain työalue",
                "suositeltava",
                "Tallennuspäivä",
                "Nimi",
                "Tuonti",
                "Tyyppi",
                "Valitse valitsemattomat elementit",
                "Kohdekansiota ei tarvita",
                "Aktivointia ei voitu suorittaa.",
                "Yhdistä videot",
                "Aktivointikoodi avaa demoversion kokonaiseksi versioksi.",
                "Aikajanat",
                "Muistuta minua myöhemmin",
                "Näytä lisää oikeustieteellistä tietoa",
                "Muokkaa",
                "Laite",
                "Magneettinen kiinnitystila",
                "pienempi tiedostokoko",
                "Leikkaa",
                "Lataus epäonnistui",
                "Kansiota ei ole olemassa",
                "Muokkaa muotoiluasetuksia",
                "Vie media",
                "Vie media",
                "Aktivoi",
                "Aikajanalla suurenna",
                "Tiedoston nimi",
                "Väriavaruus",
                "Peruuta",
                "Kohdekansiota ei ole vielä asetettu!",
                "Pedal-Bobbing",
                "Ei aktivoitua syöttölaitetta!",
                "Toista",
                "Sulje",
                "Väri",
                "Pidä tiedoston päivämäärä",
                "Kesto",
                "Kopioi",
                "Yläkenttä ensin",
                "Video",
                "Deaktivoitiin onnistuneesti",
                "Toiminto on käytettävissä vasta tuotteen aktivoinnin jälkeen.",
                "Pituusaste",
                "Ylä/Osa",
                "Mediakori",
                "Tallenna lokitiedosto",
                "Mene edelliseen avainkuvaan",
                "Laatu",
                "Näytä",
                "Tuo mediatiedostoja",
                "Automaattinen",
                "Näytä tulos",
                "Vie kaikki Media-Bin kohteet",
                "Valitse valitut elementit",
                "Aikajana, jossa ajanjakson visualisointi",
                "Nopeus",
                "Lähdetiedoston polku",
                "Poista käytöstä",
                "Progressiivinen",
                "Mediatiedosto",
                "Reaktivointi vaaditaan",
                "Videon leikkaaminen",
                "Tallenna",
                "Toiminto estettiin loogisen kriteerin perusteella!\r\n      Syynä voi olla:",
                "Aseta leikkaamisen lopetusaika nykyiseen aikaan",
                "Päivitys saatavilla",
                "Jatka demoversion kanssa",
                "Tuo media",
                "Ohje",
                "Tehtävä",
                "Vie",
                "Aseta leikkaamisen aloitusaika nykyiseen aikaan",
                "Kohteen tunnistus",
                "Poista kaikki avainkehykset työalueelta.",
                "Asettelu",
                "Nollaa",
                "Uusi projekti",
                "Ääni",
                "OK",
                "Tallenna kirjaus myös PDF-tiedostona",
                "Käytä omaa/mukautettua kuvanopeutta",
                "« Takaisin",
                "Työalueella ei ole avainkehystä.",
                "Asetukset",
                "Vie tiedostot toiseen kansioon",
                "Jäljellä oleva aika",
                "Tallenna avatut tiedosto(t) uuteen kansioon samalla nimellä",
                "Epäselvä arvo",
                "Lukitus purettu onnistuneesti!",
                "Vain 10 sekuntia videota voidaan viedä demoversiossa.",
                "Tallenna projekti nimellä",
                "Tyyli",
                "Säiliö",
                "Toinen video"};
        }
        
        /// <summary>
        /// Fallback table for a language without its own texts. Every entry shows its own index
        /// between question marks, so a missing translation is visible on screen and can be traced
        /// straight to the accessor. For example, index 5 becomes "?5?" and index 39 becomes
        /// "?39?".
        /// </summary>
        private static string[] CreateTextArray_NULL()
        {
            // Sized to 300 to match the real tables. Any index an accessor uses with a real table
            // is also in range here, so switching to the fallback never throws
            // IndexOutOfRangeException. If the real tables grow, this count and the loop bound
            // must grow with them.
            var textArray = new string[300];
            // The bound must equal the array length above. Left as a separate literal, the two
            // numbers have to be changed together.
            for (int index = 0; index < 300; index++)
            {
                // string.Format turns the int into its decimal text, so the results run from "?0?"
                // to "?299?". No entry is left null.
                textArray[index] = string.Format ("?{0}?", index);
            }
            // Each call allocates and fills a fresh array, so two calls never hand out the same
            // instance. The caller that stores the result owns it from then on.
            return textArray;
        }
        
        /// <summary>
        /// Single point through which every accessor reads. The table is built on the first read
        /// and the same array is returned on every read after that.
        /// </summary>
        private static string[] TextArray
        {
            // After the first read, the getter does no more than the null check, so each accessor
            // costs one array lookup. Once mTextArray is set, this getter never replaces it. A
            // different table only appears if that field is reset to null or assigned elsewhere,
            // and the next read through here rebuilds it.
            get
            {
                // A null field means nothing has been built yet. The first caller pays the cost of
                // building the table, and later calls reuse the cached array.
                if (mTextArray == null)
                {
                    // Whatever CreateTextArray returns is stored as is. It must hold at least as
                    // many entries as the highest index read below, or that accessor throws.
                    mTextArray = CreateTextArray ();
                }

                // Callers receive the shared cached array itself. The accessors only read from it.
                return mTextArray;
            }
        }
        
        /// <summary>
        /// Each accessor is bound to one fixed index in the table. The name's suffix keeps names
        /// unique even where the visible part repeats. Renaming is safe, but changing the index
        /// number moves the accessor to another text.
        /// </summary>
        public static string ToolTip_Redo_1A518E004463414B8F589A0CD6073FF1
        {
            // DebuggerStepThrough makes the debugger skip stepping into this getter. Stepping into
            // a UI line that reads many texts then does not stop in each one. The first call can
            // still build the whole table behind this getter.
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[0]; }
        }

        /// <summary>
        /// Index 1 yields "Brugstiden slutter snart" in Danish, "Käyttöaika päättyy pian" in
        /// Finnish and "?1?" from the fallback. Like every accessor it indexes the stored array
        /// directly, so a table with fewer than two entries would make this getter throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static string Title_UseTimeEndSoon_300E1D010D5949FAAA795414E88D2766
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[1]; }
        }

        /// <summary>
        /// Index 2 yields "Ekstra" in Danish and "Lisäominaisuudet" in Finnish. The getter returns
        /// the entry exactly as stored, with no trimming, formatting or case change, so any spacing
        /// or punctuation a text needs must be written into the table entry itself.
        /// </summary>
        public static string Standard_Extras_07042502AB5D4A6CAB87F812E5DB6D00
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[2]; }
        }

        /// <summary>
        /// Index 3 yields "Sfærisk" in Danish and "Pallo" in Finnish, and "?3?" under the fallback
        /// table. Both words sit at index 3 in their tables, which is what lets this single getter
        /// serve either language.
        /// </summary>
        public static string Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[3]; }
        }

        /// <summary>
        /// Index 4 yields "Bredde" in Danish and "Leveys" in Finnish. The matching height texts,
        /// "Højde" and "Korkeus", sit at a later index with their own accessor, so width and height
        /// never share an entry.
        /// </summary>
        public static string Standard_Width_8FE7470209F04F5A89B1FB76BC0BB2EC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[4]; }
        }

        /// <summary>
        /// Index 5 yields "Køb den fulde version" in Danish and "Osta täysversio" in Finnish. The
        /// value is read from the table on every call, so a caller that stores the string keeps
        /// whatever text was current when it read it.
        /// </summary>
        public static string Title_PurchaseFullVersion_2343FD030C87485CB8E23D3C5EF03CD3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[5]; }
        }

        /// <summary>
        /// Index 6 is a two-line text. The line break and the indentation of the second line come
        /// from the table entry, not from the dialog.
        /// </summary>
        public static string Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC
        {
            // The second line asks the user to click OK, "Klik på OK" in Danish and "Napsauta OK"
            // in Finnish. The text therefore fits only a message that actually offers an OK
            // button. A caption change on that button would have to be made in both tables at this
            // index.
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[6]; }
        }

        /// <summary>
        /// Index 7 yields "Brug tilpasset størrelse" in Danish and "Käytä mukautettua kokoa" in
        /// Finnish. Both read as an instruction to use a custom size, and the fallback shows "?7?".
        /// </summary>
        public static string Checkbox_UseCustomSize_FC25510570694C53BF18DFE470244060
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[7]; }
        }

        /// <summary>
        /// Index 8 yields "Brug Video" in Danish and "Käytä videota" in Finnish. The plain text
        /// "Video" appears at several other indexes with their own accessors; this entry is not one
        /// of them and is not shared with them.
        /// </summary>
        public static string Button_UseVideo_DFC4C005717842489798750C1AB4FF53
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[8]; }
        }

        /// <summary>
        /// Index 9 yields "Indtast aktiveringskode" in Danish and "Syötä aktivointikoodi" in
        /// Finnish. The unlock dialog reads it once in its constructor as the caption above the
        /// code box. A table switch made after that therefore does not change an open dialog.
        /// </summary>
        public static string Info_EnterActivationCode_C2EED205FE8D47149DC06347A47B59F5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[9]; }
        }

        /// <summary>
        /// Index 10 yields "Indlæs" in Danish and "Lataa" in Finnish. Finnish "Lataa" also stands
        /// at a later index whose Danish text is "Indlæser". The two identical Finnish strings
        /// still belong to different accessors and must stay at their own positions.
        /// </summary>
        public static string Button_Load_88580706BCA44F20B3615BC8B5CE21B5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[10]; }
        }

        /// <summary>
        /// Index 11 yields "Importer teamprojekt" in Danish and "Tuo tiimiprojekti" in Finnish. Its
        /// creating counterpart is index 16, so import and create stay separate entries even though
        /// they concern the same kind of project.
        /// </summary>
        public static string Button_ImportTeamProject_5BB7B006DC36486FAFF508B97994D2F5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[11]; }
        }

        /// <summary>
        /// Index 12 yields the one-line Danish sentence "Musehjulet flytter tidskoderne i
        /// fremadgående retning" and Finnish "Hiiren rulla liikuttaa aikakoodeja eteenpäin".
        /// Neither entry contains a line break, so it shows as a single line.
        /// </summary>
        public static string Checkbox_MouseWheelDirection_342CB9069DAA476F9B2870DEE50BD1BF
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[12]; }
        }

        /// <summary>
        /// Index 13 yields "Versionhistorik" in Danish and "Version historia" in Finnish, written
        /// as two words. Under the fallback table the caption reads "?13?".
        /// </summary>
        public static string Button_VersionHistory_158D4807DC464998B876C26C82F2644F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[13]; }
        }

        /// <summary>
        /// Index 14 yields "Øg hastigheden" in Danish and "Lisää nopeutta" in Finnish. The speed
        /// tooltip at index 30 describes the same increase as a plain click, so changing one of
        /// these texts may call for checking the other.
        /// </summary>
        public static string ToolTip_IncreaseSpeed_7AAAB007272C4A7F9A0A7EAB556AC094
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[14]; }
        }

        /// <summary>
        /// Index 15 yields "Næste »" in Danish and "Seuraava »" in Finnish. The arrow is part of
        /// the stored text, not added by a control. Its mirror, "« Tilbage" and "« Takaisin", sits
        /// at a later index with its own accessor.
        /// </summary>
        public static string Button_NavNext_A3BB3409A2574681AF259E0D63428757
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[15]; }
        }

        /// <summary>
        /// Index 16 yields "Opret teamprojekt" in Danish and "Luo tiimiprojekti" in Finnish. It
        /// pairs with the import text at index 11, and the fallback shows "?16?".
        /// </summary>
        public static string Button_CreateTeamProject_C473710A77A24B2FAC2F52D213E22A5C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[16]; }
        }

        /// <summary>
        /// Index 17 is a two-line text, Danish "Træk medier ind i det sorte område eller" followed
        /// by an indented "klik her for at åbne medier". The Finnish entry keeps the same break and
        /// indent. The shape therefore comes from the entry in each table.
        /// </summary>
        public static string Button_DropMediaOrClick_83B0D10AABEE4F788691103538F0BE36
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[17]; }
        }

        /// <summary>
        /// Index 18 yields "Klar medier" in Danish and "Valmiit mediat" in Finnish, and "?18?"
        /// under the fallback.
        /// </summary>
        public static string Title_ReadyMedia_ACD4F80A66FA4C7CAC53A00959018E32
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[18]; }
        }

        /// <summary>
        /// Index 19 yields "Annuller" in Danish and "Peruuta" in Finnish. The scene detection
        /// dialog reads it in its constructor for its cancel button. Finnish "Peruuta" also appears
        /// at a later index whose Danish text is "Fortryd", again under a separate accessor.
        /// </summary>
        public static string Button_Cancel_689B830B3168400789A26FCD30F786E5
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[19]; }
        }

        /// <summary>
        /// Index 20 yields the Danish instruction to set the work area's start to the current time,
        /// with the Finnish "Aseta työalueen aloituspiste nykyiseen aikaan". The end-point version
        /// is index 27, so start and end are kept as separate entries.
        /// </summary>
        public static string ToolTip_SetEditIn_A925EA0BFCDA4F5090A9CB268DCD9D2C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[20]; }
        }

        /// <summary>
        /// Index 21 yields "Inputenhed" in Danish and "Syöttölaite" in Finnish. A later entry
        /// reports that no input device is enabled, under its own accessor.
        /// </summary>
        public static string Standard_InputDevice_AA0D180C082841DEB482CE1C4B36C479
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[21]; }
        }

        /// <summary>
        /// Index 22 holds a statement followed by a question on its own line. The dialog that shows
        /// it has to offer an answer to that question.
        /// </summary>
        public static string Dialog_ImportClipsAskExportCollectFiles_BA3DBE0CB1F5483DB53C1121C7CB440E
        {
            // Both the Danish and the Finnish entry end their second line with a question mark.
            // Each keeps the statement and the question split by one line break, so the shape
            // matches in either language.
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[22]; }
        }

        /// <summary>
        /// Index 23 yields Danish "Sætter tidslinjens slutpunkt til den aktuelle tid." and Finnish
        /// "Asettaa aikajanansa loppupisteen nykyiseen aikaan." Both end with a full stop. The
        /// start-point wording sits at a later index with its own accessor.
        /// </summary>
        public static string ToolTip_SetTimelineEndToCurTime_DE08650D420A4D08ACDCDB84E68B5BD8
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[23]; }
        }

        /// <summary>
        /// Index 24 yields "Tilføj projekt" in Danish and "Lisää projekti" in Finnish, and "?24?"
        /// under the fallback.
        /// </summary>
        public static string Title_AppendProject_611F9B0D5DF64C3389008303ECC63CAD
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[24]; }
        }

        /// <summary>
        /// Index 25 yields "Nederste felt først" in Danish and "Alakenttä ensin" in Finnish. The
        /// top-field-first text, "Øverste felt først" and "Yläkenttä ensin", is a later entry with
        /// its own accessor.
        /// </summary>
        public static string Standard_BottomFieldFirst_DD73BB0D0EC34339BA74C6210CCB2E78
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[25]; }
        }

        /// <summary>
        /// Index 26 contains a contact address written inside the text. Changing it means editing
        /// the entry in every language table at the same index.
        /// </summary>
        public static string Dialog_SendEmailInCaseOfProblems_4836E70D8FC445D09641213C8B119392
        {
            // The Danish text opens with "Hvis problemet fortsætter" and the Finnish with "Jos
            // ongelmia jatkuu". Each is split into two lines at the same point by one line break
            // with indentation.
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[26]; }
        }

        /// <summary>
        /// Index 27 yields the Danish instruction to set the work area's end to the current time,
        /// with the Finnish "Aseta työalueen lopetuspiste nykyiseen aikaan". It mirrors index 20,
        /// differing only in start versus end.
        /// </summary>
        public static string ToolTip_SetEditOut_D9B4B20E92EE46B48B0270C29BE4733F
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[27]; }
        }

        /// <summary>
        /// Index 28 yields "Totalt antal medier" in Danish and "Kaikki mediat" in Finnish, and
        /// "?28?" under the fallback.
        /// </summary>
        public static string Title_TotalMedia_9BBAC40E1E4D474D9A0E946A822E0193
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[28]; }
        }

        /// <summary>
        /// Index 29 yields "Nuværende enhedstilstand" in Danish and "Nykyinen laitetila" in
        /// Finnish.
        /// </summary>
        public static string Title_CurrentDeviceState_8A5EFE0EE1F84F82B7CE38399E2FCE4C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[29]; }
        }

        /// <summary>
        /// Index 30 lists click, Shift+click and Ctrl+click actions on separate lines, with a blank
        /// line after the heading. The tooltip shows it as several lines.
        /// </summary>
        public static string ToolTip_PlaybackSpeed_2EC61410961B4EDBB5196AB94497B3B5
        {
            // The Danish lines read "Klik: øg", "Shift+Klik: formindsk" and "Ctrl+Klik: normal".
            // The Finnish lines use "Klikkaa" instead. In both tables the key names Shift and Ctrl
            // stay untranslated, matching the keys' own labels.
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[30]; }
        }

        /// <summary>
        /// Index 31 yields "Størrelse" in Danish and "Koko" in Finnish. The custom-size checkbox
        /// text at index 7 is a separate entry, not built from this one.
        /// </summary>
        public static string Standard_Size_C2230111DD6D46C5A58FC4F5166DFB3E
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[31]; }
        }

        /// <summary>
        /// Index 32 names a host and ends with a bullet line introduced by "- ". The line breaks in
        /// the entry produce that layout.
        /// </summary>
        public static string Dialog_CouldNotConnectMelveLia_251017119EBD4A2189717EB737D49667
        {
            // The Danish entry continues with "Kontroller venligst:" and the Finnish with
            // "Tarkista seuraavat asiat:". Each is followed by a single bullet about the firewall
            // settings for the program, so the layout is three lines in both tables.
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[32]; }
        }

        /// <summary>
        /// Index 33 yields "Gå til næste nøgleframe" in Danish and "Mene seuraavaan avainkehykseen"
        /// in Finnish. Going to the previous keyframe is a later entry with its own accessor.
        /// </summary>
        public static string ToolTip_GotoNextKeyframe_51049C111BCD42D29FED777923E91414
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[33]; }
        }

        /// <summary>
        /// Index 34 yields "Interpupillær afstand" in Danish and "Silmävälietäisyys" in Finnish,
        /// the fallback showing "?34?".
        /// </summary>
        public static string Standard_InterpupillaryDistance_19ED00120A4248CFB2D08EDD20A3B6A9
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[34]; }
        }

        /// <summary>
        /// Index 35 yields "Dobbeltklik for at vise beskeden" in Danish and "Kaksoisnapsauta
        /// näyttääksesi viestin" in Finnish. Both are a single line.
        /// </summary>
        public static string Standard_DoubleClickDisplayMessage_184986123E6140A8B547354A8759D485
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[35]; }
        }

        /// <summary>
        /// Index 36 yields "Filter" in Danish and "Suodatin" in Finnish. The Danish word happens to
        /// match the accessor name's visible part, but the value still comes from the table at
        /// index 36.
        /// </summary>
        public static string Standard_Filter_8467DA1283FC4E38956CF9556FC86F6C
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[36]; }
        }

        /// <summary>
        /// Index 37 yields the singular "Tidslinje" in Danish and "Aikajana" in Finnish. The plural
        /// forms, "Tidslinjer" and "Aikajanat", are a different, later entry.
        /// </summary>
        public static string Standard_Timeline_3C586613EB7B4B3B91084C4C57907621
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[37]; }
        }

        /// <summary>
        /// Index 38 yields "Få mere brugstid" in Danish and "Saada enemmän käyttöaikaa" in Finnish,
        /// and "?38?" under the fallback.
        /// </summary>
        public static string Button_GetMoreUseTime_CD0AB613D5744FF782247F75845D9ACB
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[38]; }
        }

        /// <summary>
        /// Index 39, the last index with an accessor here. Indexes 40 through 299 exist in every
        /// table, and each is reached only through its own accessor, the same way as these.
        /// </summary>
        public static string Dialog_ExpiresShortly_BEBBFD13BACC4A48B5F0B54B79481C4F
        {
            // The entry reads "Aktivering udløber snart uden online-validering." in Danish and
            // "Aktivointi vanhenee pian ilman verkkotunnistusta." in Finnish. Each is one line
            // ending in a full stop. The fallback returns "?39?".
            [System.Diagnostics.DebuggerStepThrough]
            get { return TextArray[39]; }
        }
    }
}
