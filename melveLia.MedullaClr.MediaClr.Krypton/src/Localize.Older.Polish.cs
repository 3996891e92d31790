/*
 * Supplies the Polish interface texts as one string array in which a text is found only by its
 * index, not by a key. A private static method of the static partial class Localize builds the
 * array, so it can be reached only from inside that class. The French builder in the same class
 * lists its translations in the same order, so one index gives matching texts: index 19 is
 * "Anuluj" here and "Annuler" there, and index 280 is "« Powrót" and "« Précédent". The method
 * holds no state. Each call allocates, fills and returns a new array of 293 entries, indexed 0
 * through 292.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
  public static partial class Localize
  {
    /// <summary>
    /// The returned array has exactly one fixed length, and every index must keep the same meaning
    /// as in the French array. Appending a text at the end keeps every existing index, but it must
    /// be appended to both languages, or the longer array has an index the shorter one lacks.
    /// Inserting or deleting a text in the middle shifts every later index by one. For example,
    /// removing entry 5 would move "Anuluj" from 19 to 18 while callers still ask for 19. The "//
    /// 0", "// 10" … comments mark every tenth index and help find a position when counting.
    /// </summary>
    private static string[] CreateTextArray_pl()
    {
      // The trailing comma after the last element is legal in a C# array initializer, so a new
      // text can be appended as one more line. Some texts repeat at several indices ("Video" at
      // 107, 143 and 240; "Eksportuj media" at 96, 224 and 225). Each index is its own key, so
      // merging duplicates would shift the indices. Each "\r\n" is a Windows line break, and the
      // six spaces after it stay part of the displayed text. Keep "{0}" at 126 as written, because
      // it is a composite format placeholder. Inner quotes, as at 65 and 84, must stay escaped as
      // \".
      return new string[] {
        // 0
        "Przywróć zmiany",
        "Czas użytkowania kończy się wkrótce",
        "Dodatki",
        "Kulisty",
        "Szerokość",
        "Kup pełną wersję",
        "Wymagany kodek audio/video nie jest zainstalowany.\r\n      Naciśnij OK, aby zainstalować wymagany pakiet kodeków.",
        "Użyj niestandardowych rozmiarów",
        "Użyj wideo",
        "Wprowadź kod aktywacyjny",

        // 10
        "Załaduj",
        "Importuj projekt zespołu",
        "Kółko myszy przesuwa kody czasowe do przodu",
        "Historia wersji",
        "Zwiększ prędkość",
        "Dalej »",
        "Utwórz projekt zespołu",
        "Upuść media na czarny obszar\r\n      lub kliknij tutaj, aby otworzyć media",
        "Gotowe media",
        "Anuluj",

        // 20
        "Ustaw punkt początkowy obszaru roboczego na bieżący czas",
        "Urządzenie wejściowe",
        "Obecnie wybrany tryb eksportu utworzyłby oddzielny plik wideo dla każdego klipu wideo podczas rozpoczynania procesu eksportowania.\r\n\r\n      Czy tryb eksportu powinien być wstępnie wybrany, aby utworzyć wszystkie bieżące klipy wideo jako jeden wspólny plik wideo?",
        "Ustawia koniec linii czasu na bieżący czas.",
        "Dodaj projekt",
        "Jeśli problem będzie się powtarzał, skontaktuj się z dystrybutorem\r\n      lub customerservice@videovendor.example i podaj szczegóły dotyczące zakupu.",
        "Ustaw punkt końcowy obszaru roboczego na bieżący czas",
        "Wszystkie media",
        "Aktualny stan urządzenia",
        "Prędkość odtwarzania\r\n\r\n      Klik: zwiększ\r\n      Shift+Klik: zmniejsz\r\n      Ctrl+Klik: normalne",

        // 30
        "Rozmiar",
        "Nie można nawiązać połączenia z witryną www.videovendor.example.\r\n      Sprawdź:\r\n      - Ustawienia zapory sieciowej dla tego programu.",
        "Przejdź do następnego kluczowego klatki",
        "Odległość międzypupilarna",
        "Kliknij dwukrotnie, aby wyświetlić wiadomość",
        "Filtr",
        "Sekwencja czasowa",
        "Zdobądź więcej czasu użytkowania",
        "Aktywacja wygaśnie niedługo bez weryfikacji online.",
        "Ustaw",

        // 40
        "Włącz/Wyłącz klatki kluczowe",
        "Dezaktywuj",
        "Pliki źródłowe",
        "Otwórz zawsze po uruchomieniu",
        "Klatki",
        "poprzez nadpisanie",
        "Dodaj ustawienie wstępne",
        "Wyczyść",
        "Eksportuje tylko zakres czasu ograniczony obszarem roboczym.",
        "większy rozmiar pliku",

        // 50
        "Nowy",
        "Odtwarzanie w pętli",
        "Czas użytkowania wygasł.\r\n      Przeczytaj dalej, aby dowiedzieć się, jak można nadal korzystać z produktu.",
        "Opróżnij kosz z mediami",
        "Drukuj",
        "Niektóre pliki multimedialne nie mogą zostać znalezione.\r\n      Możesz to naprawić, wybierając alternatywną ścieżkę.",
        "Ponów",
        "Tworzenie plików kopii zapasowej projektu",
        "Zobacz źródło",
        "Wybierz format, w którym zostaną wyeksportowane media",

        // 60
        "Pobierz instalator",
        "Zakres kolorów",
        "Tryb wyświetlania osi czasu",
        "Przerwa między zapisami",
        "Spróbuj aktywować teraz",
        "Następnie weź pendrive'a i przejdź do komputera online.\r\n      Na pendrive'u znajdziesz folder o nazwie produktu.\r\n      Uruchom program walidacji i poczekaj, aż się zakończy.\r\n      Następnie wróć do tego komputera z pendrive'em.\r\n      Na koniec, naciśnij przycisk \"Wczytaj\", aby zakończyć procedurę.",
        "Właściwości",
        "Instalacja",
        "Porównaj pionowo",
        "Ilośc klatek",

        // 70
        "Pomiń",
        "Tytuł",
        "Folder",
        "Audio",
        "Sekundy",
        "Czas użytkowania produktu minął.",
        "Zachowaj pozycję w obrębie obszaru roboczego.",
        "Wybierz folder",
        "Obszar bezpieczeństwa",
        "Nazwa",

        // 80
        "Kliknij tutaj, aby przejść do sklepu internetowego...",
        "Zapisz otwarty plik lub pliki w tym samym folderze z sufiksem nazwy",
        "wymaga dużo mocy obliczeniowej",
        "Wstaw kluczowe klatki na granicach obszaru roboczego.",
        "Procedura offline umożliwia aktywację i dezaktywację produktu za pomocą innego komputera. Jest to jedyny sposób na aktywację produktu, jeśli twój komputer nie jest podłączony do Internetu.\r\n      Najpierw naciśnij przycisk \"Zapisz\", a wymagane pliki zostaną zapisane na pendrive'ie.\r\n      (Można również wybrać inny nośnik do przechowywania.)",
        "Używanie standardowych częstotliwości klatek",
        "Kliknij, aby odtworzyć",
        "Otwórz projekt",
        "Błąd",
        "Zaznacz wszystko",

        // 90
        "Dodaj/Usuń klatkę kluczową",
        "Ścieżka folderu",
        "Dynamika",
        "Bez nazwy",
        "Trymowanie\r\n      Zaznaczone:\r\n\r\n      Edycja punktów WEJŚCIA i WYJŚCIA wideo.\r\n      Możliwa jest zmiana długości wideo.\r\n      Odznaczone:\r\n\r\n      Wybierz punkty obszaru WEJŚCIA i WYJŚCIA.\r\n      Długość wideo nie zmienia się.\r\n      Dla lepszego przeglądu używany jest tylko wybrany zakres wideo.\r\n      Linia czasu jest przycięta do punktów WEJŚCIA i WYJŚCIA wideo.",
        "Podczas importowania wideo wykrywane są zmiany sceny.\r\n      Każda scena jest zapisywana jako klip wideo.",
        "Eksportuj media",
        "Brak nowych wiadomości",
        "Wiadomości",
        "Szyfrowanie",
        "Nie wybrano edytowalnych warstw.",

        // 100
        "Pedał prawy",
        "Plik nie istnieje",
        "Plik",
        "Dodaj oś czasu",
        "Wyeksportuj wszystkie wybrane media z kosza multimediów do jednego pliku.",
        "Wklej",
        "Ten kod został już aktywowany na innym komputerze.\r\n      Może być użyty tutaj dopiero po dezaktywacji na tamtym komputerze.",
        "Video",
        "Przycina klip wideo w bieżącym czasie.\r\n\r\n      Pod warunkiem, że znacznik czasu znajduje się w obszarze przycinania.",
        "Folder docelowy dla procesu eksportowania",

        // 110
        "Pliki docelowe",
        "Obraz",
        "Edytuj efekty",
        "Zapisz",
        "Do folderu źródłowego",
        "Hasło",
        "Aktualizuj ustawienia wstępne",
        "Przesunięcie czasowe",
        "Wyłączony",
        "Licencja jest aktywowana przez producenta.\r\n      Nawiązywane jest połączenie z witryną www.videovendor.example.\r\n      Konieczne może być zezwolenie w zapory sieciowej.",

        // 120
        "Format",
        "Wejście",
        "Sprawdź:\r\n      Czy uruchomiłeś program walidacji z pamięci USB?\r\n      Czy pamięć USB jest ponownie podłączona do tego komputera?",
        "Mapowanie",
        "Porównaj poziomo",
        "Szczegóły osi czasu",
        "Przywróć ustawienia wstępne \"{0}\"",
        "Włącz",
        "Znacznik czasu oryginalnego wideo jest również używany dla nowego wideo.",
        "Ścieżka kopii zapasowej",

        // 130
        "Zestawy wstępne",
        "Pakowanie klatek",
        "Szerokość geograficzna",
        "Standardowy",
        "Użyj oryginalnej częstotliwości klatek",
        "Edytuj punkty początkowe/końcowe na osi czasu",
        "Zasięg",
        "Wszystkie",
        "Ustawia punkt startowy osi czasu na bieżący czas.",
        "Codec",

        // 140
        "Cofnij zmiany",
        "Aktywować",
        "Usuń",
        "Video",
        "Do sklepu internetowego",
        "Wysoka",
        "Typ aparatu",
        "Odblokuj",
        "Nawigacja multimedialna za pomocą klawiatury numerycznej",
        "Ta funkcja jest dostępna tylko w wersji rozszerzonej.",

        // 150
        "Następny",
        "Zastosuj",
        "Wybierz plik",
        "Minuty",
        "Media do utworzenia",
        "średnia",
        "Histogram",
        "Szybkość",
        "Zapisz projekt",
        "niska",

        // 160
        "Aktywuj za pomocą kodu",
        "Zamknij",
        "Nieprawidłowy kod aktywacji",
        "Ostatnio otwierane pliki",
        "Orientacja",
        "Przez długi czas nie było walidacji online.\r\n      Dlatego aktywacja jest teraz narażona!",
        "Wyjście",
        "Wysokość",
        "Tryb skanowania",
        "Opis",

        // 170
        "Pliki",
        "Zapisz wszystkie otwarte pliki jako wspólny plik docelowy",
        "Lewo/Prawo",
        "Obszar roboczy",
        "Właściwości klipu wideo",
        "Nie udało się dezaktywować.",
        "Dezaktywacja produktu",
        "jako kopia",
        "Praktyczne dostosowania",
        "Określa, czy czas jest mierzony od początku czy od końca.",

        // 180
        "Tutorial",
        "Punkty przycinania",
        "Zareaktywuj teraz",
        "Dodaj folder",
        "Samouczki",
        "Godziny",
        "Ukończ",
        "Zmniejsz skalę osi czasu",
        "Informacje",
        "Po wygaśnięciu tego czasu użytkowania, produkt nie będzie już można używać.\r\n      Aby temu zapobiec, wystarczy kliknąć przycisk (1), aby zwiększyć czas użytkowania.",

        // 190
        "Zmień nazwę",
        "Ta funkcja jest wyłączona przy użyciu projektu zespołowego.",
        "lewy pedał",
        "Zoptymalizowane multimedia",
        "Zapisz bieżący plik",
        "Użyj dźwięku",
        "Kod aktywacji zostanie wydany poprzez dezaktywację.\r\n      Następnie może być używany na innym komputerze.",
        "Pusty",
        "Plik źródłowy",
        "Kliknij przycisk (1), aby wejść do sklepu internetowego.\r\n      Zakup więcej czasu użytkowania i wróć na tę stronę.\r\n      Wreszcie, naciśnij przycisk (2), aby zakończyć proces.",

        // 200
        "Plik docelowy",
        "Ładowanie",
        "Tylko obszar roboczy",
        "zalecane",
        "Data nagrania",
        "Nazwa",
        "Import",
        "Typ",
        "Wybierz niezaznaczone elementy",
        "Nie jest wymagany folder docelowy",

        // 210
        "Brak możliwości aktywacji.",
        "Połącz filmy",
        "Kod aktywacyjny odblokowuje wersję demo do pełnej wersji.",
        "Linie czasowe",
        "Przypomnij mi później",
        "Pokaż dodatkowe informacje śledcze",
        "Edycja",
        "Urządzenie",
        "Tryb magnetycznego przyciągania",
        "mniejszy rozmiar pliku",

        // 220
        "Wytnij",
        "Błąd ładowania",
        "Folder nie istnieje",
        "Edytuj ustawienia formatu",
        "Eksportuj media",
        "Eksportuj media",
        "Aktywować",
        "Powiększ odcinek czasowej linii czasu",
        "Nazwa pliku",
        "Przestrzeń kolorów",

        // 230
        "Cofnij",
        "Nie ustawiono jeszcze ścieżki docelowej!",
        "Pedał-bobbing",
        "Brak aktywowanego urządzenia wejściowego!",
        "Odtwórz",
        "Zamknij",
        "Kolor",
        "Zachowaj datę pliku",
        "Czas trwania",
        "Kopiuj",

        // 240
        "Video",
        "Pomyślnie dezaktywowano",
        "Funkcja jest dostępna tylko po aktywacji produktu.",
        "Długość geograficzna",
        "Góra/Dół",
        "Zasób multimedialny",
        "Zapisz logi",
        "Przejdź do poprzedniego klatki kluczowej",
        "Jakość",
        "Pokaż",

        // 250
        "Imporuj pliki multimedialne",
        "Automatyczny",
        "Zobacz wynik",
        "Eksportuj wszystkie elementy kosza multimediów",
        "Wybierz zaznaczone elementy",
        "Oś czasu z wizualizacją przedziału czasowego",
        "Ścieżka źródła",
        "Wyłącz",
        "Plik multimedialny",
        "Wymagana jest ponowna aktywacja",

        // 260
        "Przycinanie wideo",
        "Zapisz",
        "Funkcja została zablokowana z powodu kryterium logicznego!\r\n\r\n      Możliwą przyczyną może być:",
        "Ustaw koniec przycinania na aktualny czas",
        "Aktualizacja dostępna",
        "Kontynuuj z wersją demonstracyjną",
        "Importuj media",
        "Pomoc",
        "Przypisanie",
        "Eksport",

        // 270
        "Ustaw punkt początkowy przycinania na bieżący czas",
        "Wykrywanie scen",
        "Usuń wszystkie klatki kluczowe w obszarze roboczym.",
        "Układ",
        "Resetuj",
        "Nowy projekt",
        "Audio",
        "OK",
        "Zapisz logowanie dodatkowo jako plik PDF",
        "Użyj własnej / niestandardowej częstotliwości klatek",

        // 280
        "« Powrót",
        "W obszarze roboczym nie ma klatek kluczowych.",
        "Ustawienia",
        "Eksportuj pliki do innego folderu",
        "Pozostały czas",
        "Zapisz otwarty plik(i) do nowego folderu o takiej samej nazwie",
        "Niejasna wartość",
        "Odblokowano pomyślnie!",
        "W wersji demo można eksportować tylko 10 sekundy pliku video.",
        "Zapisz projekt jako",

        // 290
        "Styl",
        "Kontener",
        "Drugi film",
      };
    }
  }
}
