/*
 * Supplies the text shown by the form controls in a language chosen from the system's two-letter
 * language and country names. The first read of any public property goes through the private
 * TextArray getter, which calls CreateTextArray and keeps the result in mTextArray.
 * CreateTextArray chooses one of fifteen table builders, first by the combined
 * language-and-country code, then by the language alone. Each builder returns a 44-entry array.
 * Each public property reads one fixed index of that shared array, so every table must list its
 * texts in the same order. The language is chosen once, and later reads reuse the cached array.
 */
namespace melveLia.MedullaClr.MediaClr.FormControls {

    /// <summary>
    /// Static holder with no instances; its only state is the cached table below.
    /// </summary>
    public static class Localize {

        /// <summary>
        /// Holds the cached text table. It is null until TextArray first runs, then holds the array
        /// CreateTextArray returned. Nothing in this class resets it, so a change of system
        /// language after the first lookup is not seen by later reads.
        /// </summary>
        private static string[] mTextArray = null;

        /// <summary>
        /// Chooses the table for the current system settings. Language-plus-country pairs are
        /// checked first, then the language code alone, then an empty code, with English as the
        /// final fallback. Every comparison ignores case, so "zh"+"TW" and "ZH"+"tw" both match
        /// "zhtw". Each branch returns a freshly built array and none returns null.
        /// </summary>
        private static string[] CreateTextArray() {
            // Both names are read only here and only once per table build; they are not kept apart
            // from the table they select.
            string  lang = pSystemClr.Localize.TwoLetterLanguageName;
            string  country = pSystemClr.Localize.TwoLetterCountryName;
            // String concatenation treats a null part as empty, so lc is never null. With both
            // parts null or empty, lc is "" and reaches the placeholder branch further down.
            string  lc = lang + country;
            // The four pair checks must stay ahead of the language-only checks. If the "zh" test
            // ran first, a system with lang "zh" and country "TW" would get the simplified table
            // instead of the zhtw one.
            if (string.Equals(lc, "zhcn", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();
            // Example: lang "zh" and country "TW" give lc "zhTW", which equals "zhtw" ignoring
            // case and returns the traditional table.
            if (string.Equals(lc, "zhtw", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhtw();
            // "ko" with country "KR" lands here. Korean with any other country still reaches the
            // same builder through the "ko" test below.
            if (string.Equals(lc, "kokr", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();
            // Only Portuguese with country "BR" gets ptbr. "pt" with "PT" or any other country
            // falls through to CreateTextArray_pt further down.
            if (string.Equals(lc, "ptbr", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ptbr();
            // From here on only the language code decides, so "en" with any country, such as "US"
            // or "GB", gets the English table.
            if (string.Equals(lang, "en", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_en();
            // German with any country, for example "de"+"AT", returns the de table.
            if (string.Equals(lang, "de", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_de();
            // Spanish is matched by language only, so every Spanish-speaking region shares one
            // table.
            if (string.Equals(lang, "es", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_es();
            // A null lang matches none of these tests, because string.Equals with a null argument
            // returns false. Such input ends at the empty check or at the English fallback.
            if (string.Equals(lang, "nl", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_nl();
            // Polish with any country returns the pl table.
            if (string.Equals(lang, "pl", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pl();
            // French with any country, including "CA" or "CH", returns the fr table.
            if (string.Equals(lang, "fr", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_fr();
            // Italian with any country returns the it table.
            if (string.Equals(lang, "it", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_it();
            // Portuguese reaching this point has a country other than "BR", since the ptbr pair
            // was tested above.
            if (string.Equals(lang, "pt", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pt();
            // Japanese with any country returns the ja table.
            if (string.Equals(lang, "ja", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ja();
            // Chinese with a country other than CN or TW shares the simplified table; for example
            // "zh"+"SG" gives "zhSG", misses every pair test and lands here.
            if (string.Equals(lang, "zh", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();
            // Korean with a country other than KR, which the kokr pair test did not catch, reuses
            // the Korean table.
            if (string.Equals(lang, "ko", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();
            // Russian with any country returns the ru builder's table.
            if (string.Equals(lang, "ru", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ru();
            // This is reached only when no language test matched. An empty lc means both names
            // were null or empty, and the placeholder table is used. If only the country is set,
            // say lang "" and country "US", lc is "US" and English is returned instead.
            if (string.IsNullOrEmpty(lc))
                return CreateTextArray_NULL();
            // Any other non-empty code, such as lang "sv", gets the English table.
            return CreateTextArray_en();
        }

        /// <summary>
        /// English table. Its entry order defines which index each public property reads, from 0
        /// ("Spherical") to 43 ("Remove"). Every other builder must return 44 entries in this same
        /// order, or the getters show the wrong text or index past the end.
        /// </summary>
        private static string[] CreateTextArray_en() {
            string[]    result;
            // A new array is allocated per call. Because TextArray caches the first result, only
            // one builder runs per process when access goes through that getter.
            result    = new string[] {
                "Spherical",
                "For a better real time playback the resolution will be reduced.",
                "High Rate",
                "f/s",
                "Display: 3D Zero Depth",
                "Smaller resolution permitted",
                "Properties",
                "Name",
                "Add",
                "Using a higher playback rate if the video supports this.",
                "Only Top Field",
                "Resolution",
                "Video frame could not be read.",
                "Display: Zoom",
                "Only Bottom Field",
                "Time Offset",
                "In",
                "Frame Packing",
                "Media Offline",
                "Standard",
                "Video",
                "Camera Type",
                "Move Down",
                "Playback Options",
                "Interlace Options",
                "Both Fields",
                "Path",
                "Out",
                "Low latency",
                "Left/Right",
                "Normal Image Size",
                "Preview Playback",
                "Playback Image Size",
                "Source Path",
                "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
                "Recording date",
                "Display: Vertical Scroll",
                "Duration",
                "Top/Bottom",
                "Move Up",
                "par",
                "Display: Horizontal Scroll",
                "Playback show details",
                "Remove"
            };
            return result;
        }
        /// <summary>
        /// German table with the same 44 positions as the English one; for example, index 8 is
        /// "Hinzufügen" where English has "Add".
        /// </summary>
        private static string[] CreateTextArray_de() {
            string[]    result;
            // Entries may contain "\r\n", as at index 34, so the label that shows them has to
            // allow two lines.
            result    = new string[] {
                "Sphärisch",
                "Für eine bessere Echtzei-Wiedergabe wird die Auflösung reduziert.",
                "Hohe Rate",
                "f/s",
                "Anzeige: 3D Null-Tiefe",
                "Kleinere Auflösung erlaubt",
                "Eigenschaften",
                "Name",
                "Hinzufügen",
                "Mit einer höheren Wiedergaberate abspielen, wenn das Video dies unterstützt.",
                "Nur das obere Halbbild",
                "Auflösung",
                "Video-Frame konnte nicht gelesen werden.",
                "Anzeige: Zoom",
                "Nur das untere Halbbild",
                "Zeitverschiebung",
                "Startposition",
                "Bild Verpackung",
                "Medium Offline",
                "Standard",
                "Video",
                "Kameratyp",
                "nach unten verschieben",
                "Wiedergabe-Optionen",
                "Interlace Optionen",
                "Beide Halbbilder",
                "Pfad",
                "Endposition",
                "Geringe Latenzzeit",
                "Links/Rechts",
                "Normale-Bildgröße",
                "Vorschau Wiedergabe",
                "Wiedergabe-Bildgröße",
                "Quellpfad",
                "Veränderte Parameter werden während der Wiedergabe schneller anzeigen.\r\nDas kann die Echtzeit-Wiedergabe stören.",
                "Aufnahmedatum",
                "Anzeige: Vertikal Scroll",
                "Laufzeit",
                "Oben/Unten",
                "nach oben verschieben",
                "par",
                "Anzeige: Horizontal Scroll",
                "Wiedergabe Details anzeigen",
                "Entfernen"
            };
            return result;
        }
        /// <summary>
        /// Spanish table, used for "es" with any country. Indexes 16 and 27 hold the start and end
        /// texts, "Corte inicial" and "Corte final".
        /// </summary>
        private static string[] CreateTextArray_es() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "Para mejorar la reproducción en tiempo real, se reducirá la resolución.",
                "Velocidad alta",
                "f/s",
                "Display: 3D Zero Depth",
                "Resolución más pequeña permitida",
                "Propiedades",
                "Nombre",
                "Añadir",
                "Usando una mayor velocidad de reproducción si el vídeo lo admite.",
                "Solo campo superior",
                "Resolución",
                "No se pudo leer el fotograma de vídeo.",
                "Display: Zoom",
                "Solo campo inferior",
                "Desplazamiento de tiempo",
                "Corte inicial",
                "Frame Packing",
                "Multimedia fuera de línea",
                "Estándar",
                "Vídeo",
                "Camera Type",
                "Mover abajo",
                "Opciones de reproducción",
                "Opciones de entrelazado",
                "Ambos campos",
                "Ruta",
                "Corte final",
                "Baja latencia",
                "Left/Right",
                "Normal Image Size",
                "Ver reproducción",
                "Playback Image Size",
                "Ruta de origen",
                "Mostrar parámetros modificados durante la reproducción más rápido.\r\nEsto puede interferir con la reproducción en tiempo real.",
                "Recording date",
                "Display: Vertical Scroll",
                "Duración",
                "Top/Bottom",
                "Mover arriba",
                "par",
                "Display: Horizontal Scroll",
                "Mostrar detalles de reproducción",
                "Eliminar"
            };
            return result;
        }
        /// <summary>
        /// Dutch table in the same 44-entry order; for example, index 7 holds "Naam" and index 43
        /// "Verwijderen".
        /// </summary>
        private static string[] CreateTextArray_nl() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "For a better real time playback the resolution will be reduced.",
                "High Rate",
                "f/s",
                "Display: 3D Zero Depth",
                "Smaller resolution permitted",
                "Properties",
                "Naam",
                "Toevoegen",
                "Using a higher playback rate if the video supports this.",
                "Only Top Field",
                "Resolutie",
                "Videoframe kon niet gelezen worden.",
                "Display: Zoom",
                "Only Bottom Field",
                "Time Offset",
                "In",
                "Frame Packing",
                "Media Offline",
                "Standaard",
                "Video",
                "Camera Type",
                "Move Down",
                "Playback Options",
                "Interlace Options",
                "Both Fields",
                "Pad",
                "Out",
                "Low latency",
                "Left/Right",
                "Normal Image Size",
                "Preview Playback",
                "Playback Image Size",
                "Bronpad",
                "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
                "Recording date",
                "Display: Vertical Scroll",
                "Duur",
                "Top/Bottom",
                "Move Up",
                "par",
                "Display: Horizontal Scroll",
                "Playback show details",
                "Verwijderen"
            };
            return result;
        }
        /// <summary>
        /// Polish table. Index 3, the frame-rate unit, reads "k/s" here, so the unit label also
        /// changes with the language.
        /// </summary>
        private static string[] CreateTextArray_pl() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "For a better real time playback the resolution will be reduced.",
                "High Rate",
                "k/s",
                "Display: 3D Zero Depth",
                "Smaller resolution permitted",
                "Properties",
                "Nazwa",
                "Dodaj",
                "Using a higher playback rate if the video supports this.",
                "Only Top Field",
                "Rozdzielczość",
                "Nie udało się odczytać kadru video.",
                "Display: Zoom",
                "Only Bottom Field",
                "Time Offset",
                "Wejście",
                "Frame Packing",
                "Media Offline",
                "Standard",
                "Video",
                "Camera Type",
                "Move Down",
                "Playback Options",
                "Interlace Options",
                "Both Fields",
                "Ścieżka",
                "Wyjście",
                "Low latency",
                "Left/Right",
                "Normal Image Size",
                "Preview Playback",
                "Playback Image Size",
                "Source Path",
                "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
                "Recording date",
                "Display: Vertical Scroll",
                "Czas trwania",
                "Top/Bottom",
                "Move Up",
                "par",
                "Display: Horizontal Scroll",
                "Playback show details",
                "Usuń"
            };
            return result;
        }
        /// <summary>
        /// French table, returned for "fr" with any country. Index 3 reads "i/s" for the frame-rate
        /// unit.
        /// </summary>
        private static string[] CreateTextArray_fr() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "La résolution sera réduite pour une meilleure lecture en temps réel.",
                "Haut débit",
                "i/s",
                "Display: 3D Zero Depth",
                "Résolution inférieure autorisée",
                "Propriétés",
                "Nom",
                "Ajouter",
                "Utiliser un débit de lecture plus élevé si la vidéo le prend en charge.",
                "Uniquement le champ du haut",
                "Résolution",
                "Impossible de lire l’image vidéo.",
                "Display: Zoom",
                "Uniquement le champ du bas",
                "Décalage de temps",
                "In",
                "Frame Packing",
                "Contenu multimédia hors ligne",
                "Standard",
                "Vidéo",
                "Camera Type",
                "Déplacer vers le bas",
                "Options de lecture",
                "Options d'interface",
                "Les deux champs",
                "Chemin",
                "Out",
                "Faible latence",
                "Left/Right",
                "Normal Image Size",
                "Aperçu de lecture",
                "Playback Image Size",
                "Chem. source",
                "Afficher plus rapidement les paramètres modifiés durant la lecture.\r\nCela peut perturber la lecture en temps réel.",
                "Recording date",
                "Display: Vertical Scroll",
                "Durée",
                "Top/Bottom",
                "Déplacer vers le haut",
                "par",
                "Display: Horizontal Scroll",
                "Afficher les détails de la lecture",
                "Supprimer"
            };
            return result;
        }
        /// <summary>
        /// Italian table. Index 16 is "In Entrata" and index 27 "In Uscita", matching the start and
        /// end positions of the English "In" and "Out".
        /// </summary>
        private static string[] CreateTextArray_it() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "Per migliorare la riproduzione in tempo reale sarà ridotta la risoluzione.",
                "Alta frequenza",
                "f/s",
                "Display: 3D Zero Depth",
                "Consentita risoluzione inferiore",
                "Proprietà",
                "Nome",
                "Aggiungi",
                "Utilizzo di una frequenza di riproduzione maggiore se il video lo supporta.",
                "Solo campo in alto",
                "Risoluzione",
                "Il fotogramma video non può essere letto.",
                "Display: Zoom",
                "Solo campo in basso",
                "Differenza orario",
                "In Entrata",
                "Frame Packing",
                "Media offline",
                "Standard",
                "Video",
                "Camera Type",
                "Sposta giù",
                "Opzioni di riproduzione",
                "Opzioni di interlacciamento",
                "Entrambi i campi",
                "Percorso",
                "In Uscita",
                "Bassa latenza",
                "Left/Right",
                "Normal Image Size",
                "Anteprima riproduzione",
                "Playback Image Size",
                "Percorso sorgente",
                "Mostra più velocemente i parametri modificati durante la riproduzione.\r\nQuesta impostazione può interferire con la riproduzione in tempo reale.",
                "Recording date",
                "Display: Vertical Scroll",
                "Durata",
                "Top/Bottom",
                "Sposta su",
                "par",
                "Display: Horizontal Scroll",
                "Mostra dettagli riproduzione",
                "Rimuovi"
            };
            return result;
        }
        /// <summary>
        /// Portuguese table for every "pt" system except those with country "BR", which get
        /// CreateTextArray_ptbr.
        /// </summary>
        private static string[] CreateTextArray_pt() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "For a better real time playback the resolution will be reduced.",
                "High Rate",
                "f/s",
                "Display: 3D Zero Depth",
                "Smaller resolution permitted",
                "Properties",
                "Nome",
                "Adicionar",
                "Using a higher playback rate if the video supports this.",
                "Only Top Field",
                "Resolução",
                "O frame de vídeo não pôde ser lido.",
                "Display: Zoom",
                "Only Bottom Field",
                "Time Offset",
                "Em",
                "Frame Packing",
                "Media Offline",
                "Padrão",
                "Vídeo",
                "Camera Type",
                "Mover para baixo",
                "Playback Options",
                "Interlace Options",
                "Both Fields",
                "Caminho",
                "Fora",
                "Low latency",
                "Left/Right",
                "Normal Image Size",
                "Ver reprodução",
                "Playback Image Size",
                "Localização de origem",
                "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
                "Recording date",
                "Display: Vertical Scroll",
                "Duração",
                "Top/Bottom",
                "Mover para cima",
                "par",
                "Display: Horizontal Scroll",
                "Playback show details",
                "Remover"
            };
            return result;
        }
        /// <summary>
        /// Japanese table, returned for "ja" with any country. Indexes 0 to 43 match the English
        /// order, for example index 8 is "追加" for "Add".
        /// </summary>
        private static string[] CreateTextArray_ja() {
            string[]    result;
            result    = new string[] {
                "球状",
                "リアルタイム再生を向上するには、解像度を下げてください。",
                "高速",
                "f/s",
                "ディスプレイ：3Dゼロ深度",
                "より低い解像度を許可",
                "プロパティ",
                "名前",
                "追加",
                "ビデオがこれに対応している場合は、高速な再生速度を使用します。",
                "上部フィーﾙドのみ",
                "解像度",
                "ビデオフレームを読み込むことができませんでした。",
                "ディスプレイ：ズーム",
                "下部フィーﾙドのみ",
                "トリムオフセット",
                "イン点",
                "フレーム結合",
                "メディアオフライン",
                "標準",
                "ビデオ",
                "カメラタイプ",
                "下へ移動",
                "再生オプション",
                "インタレースオプション",
                "両方のフィーﾙド",
                "パス",
                "アウト点",
                "低レイテンシー",
                "左/右",
                "標準イメージサイズ",
                "プレビュー再生",
                "イメージサイズ再生",
                "素材パス",
                "高速再生中に変更されたパラメータを表示します。\r\nこれはリアルタイム再生を妨害することがあります。",
                "Recording date",
                "ディスプレイ：縦スクロール",
                "長さ",
                "トップ/ボトム",
                "上へ移動",
                "par",
                "ディスプレイ：横スクロール",
                "詳細を表示して再生",
                "除去"
            };
            return result;
        }
        /// <summary>
        /// Simplified Chinese table, reached by "zh"+"CN" and by "zh" with any country other than
        /// TW. Index 3 holds "帧/秒" and index 40 holds a translated label instead of "par".
        /// </summary>
        private static string[] CreateTextArray_zhcn() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "For a better real time playback the resolution will be reduced.",
                "High Rate",
                "帧/秒",
                "Display: 3D Zero Depth",
                "Smaller resolution permitted",
                "Properties",
                "名称",
                "添加",
                "Using a higher playback rate if the video supports this.",
                "Only Top Field",
                "分辨率",
                "无法读取视频帧。",
                "Display: Zoom",
                "Only Bottom Field",
                "Time Offset",
                "剪切开始位置",
                "Frame Packing",
                "Media Offline",
                "Standard",
                "视频",
                "Camera Type",
                "Move Down",
                "Playback Options",
                "Interlace Options",
                "Both Fields",
                "路径",
                "剪切结束位置",
                "Low latency",
                "Left/Right",
                "Normal Image Size",
                "Preview Playback",
                "Playback Image Size",
                "Source Path",
                "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
                "Recording date",
                "Display: Vertical Scroll",
                "时长",
                "Top/Bottom",
                "Move Up",
                "像素宽高比",
                "Display: Horizontal Scroll",
                "Playback show details",
                "删除"
            };
            return result;
        }
        /// <summary>
        /// Traditional Chinese table, reached only through the combined "zhtw" code; "zh" with any
        /// other country never gets here.
        /// </summary>
        private static string[] CreateTextArray_zhtw() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "For a better real time playback the resolution will be reduced.",
                "High Rate",
                "f/s",
                "Display: 3D Zero Depth",
                "Smaller resolution permitted",
                "Properties",
                "名稱",
                "新增",
                "Using a higher playback rate if the video supports this.",
                "Only Top Field",
                "解析度",
                "無法讀取視訊畫格。",
                "Display: Zoom",
                "Only Bottom Field",
                "Time Offset",
                "開始",
                "Frame Packing",
                "Media Offline",
                "Standard",
                "視訊",
                "Camera Type",
                "Move Down",
                "Playback Options",
                "Interlace Options",
                "Both Fields",
                "路徑",
                "結束",
                "Low latency",
                "Left/Right",
                "Normal Image Size",
                "Preview Playback",
                "Playback Image Size",
                "Source Path",
                "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
                "Recording date",
                "Display: Vertical Scroll",
                "時間長度",
                "Top/Bottom",
                "Move Up",
                "par",
                "Display: Horizontal Scroll",
                "Playback show details",
                "移除"
            };
            return result;
        }
        /// <summary>
        /// Korean table, reached both by "ko"+"KR" and by "ko" alone with another country.
        /// </summary>
        private static string[] CreateTextArray_kokr() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "For a better real time playback the resolution will be reduced.",
                "High Rate",
                "f/s",
                "Display: 3D Zero Depth",
                "Smaller resolution permitted",
                "Properties",
                "이름",
                "추가",
                "Using a higher playback rate if the video supports this.",
                "Only Top Field",
                "해상도",
                "비디오 프레임을 읽을 수 없습니다.",
                "Display: Zoom",
                "Only Bottom Field",
                "Time Offset",
                "입력",
                "Frame Packing",
                "Media Offline",
                "Standard",
                "비디오",
                "Camera Type",
                "Move Down",
                "Playback Options",
                "Interlace Options",
                "Both Fields",
                "경로",
                "출력",
                "Low latency",
                "Left/Right",
                "Normal Image Size",
                "Preview Playback",
                "Playback Image Size",
                "Source Path",
                "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
                "Recording date",
                "Display: Vertical Scroll",
                "기간",
                "Top/Bottom",
                "Move Up",
                "par",
                "Display: Horizontal Scroll",
                "Playback show details",
                "제거"
            };
            return result;
        }
        /// <summary>
        /// Brazilian Portuguese table, reached only by "pt"+"BR". Index 3 reads "q/s" where the pt
        /// table has "f/s", and index 26 is "Localização" rather than "Caminho".
        /// </summary>
        private static string[] CreateTextArray_ptbr() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "For a better real time playback the resolution will be reduced.",
                "High Rate",
                "q/s",
                "Display: 3D Zero Depth",
                "Smaller resolution permitted",
                "Properties",
                "Nome",
                "Adicionar",
                "Using a higher playback rate if the video supports this.",
                "Only Top Field",
                "Resolução",
                "Não foi possível ler o fotograma do vídeo.",
                "Display: Zoom",
                "Only Bottom Field",
                "Time Offset",
                "Corte inicial",
                "Frame Packing",
                "Media Offline",
                "Padrão",
                "Vídeo",
                "Camera Type",
                "Mover para baixo",
                "Playback Options",
                "Interlace Options",
                "Both Fields",
                "Localização",
                "Corte final",
                "Low latency",
                "Left/Right",
                "Normal Image Size",
                "Ver reprodução",
                "Playback Image Size",
                "Localização de origem",
                "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
                "Recording date",
                "Display: Vertical Scroll",
                "Duração",
                "Top/Bottom",
                "Mover para cima",
                "par",
                "Display: Horizontal Scroll",
                "Playback show details",
                "Remover"
            };
            return result;
        }
        /// <summary>
        /// Table returned for "ru" with any country; it keeps the same 44-entry order as every
        /// other builder.
        /// </summary>
        private static string[] CreateTextArray_ru() {
            string[]    result;
            result    = new string[] {
                "Spherical",
                "For a better real time playback the resolution will be reduced.",
                "High Rate",
                "f/s",
                "Display: 3D Zero Depth",
                "Smaller resolution permitted",
                "Properties",
                "Name",
                "Add",
                "Using a higher playback rate if the video supports this.",
                "Only Top Field",
                "Resolution",
                "Video frame could not be read.",
                "Display: Zoom",
                "Only Bottom Field",
                "Time Offset",
                "In",
                "Frame Packing",
                "Media Offline",
                "Standard",
                "Video",
                "Camera Type",
                "Move Down",
                "Playback Options",
                "Interlace Options",
                "Both Fields",
                "Path",
                "Out",
                "Low latency",
                "Left/Right",
                "Normal Image Size",
                "Preview Playback",
                "Playback Image Size",
                "Source Path",
                "Show changed parameters during playback faster.\r\nThis can interfere with the real-time playback.",
                "Recording date",
                "Display: Vertical Scroll",
                "Duration",
                "Top/Bottom",
                "Move Up",
                "par",
                "Display: Horizontal Scroll",
                "Playback show details",
                "Remove"
            };
            return result;
        }
        /// <summary>
        /// Placeholder table, used when neither a language nor a country name is known. Entry n is
        /// "?n?", so a control bound to index 17 shows "?17?" and the label can be traced back to
        /// its property. It keeps the full length of 44 so no getter indexes past its end.
        /// </summary>
        private static string[] CreateTextArray_NULL() {
            string[]    result;
            result    = new string[] {
                "?0?",
                "?1?",
                "?2?",
                "?3?",
                "?4?",
                "?5?",
                "?6?",
                "?7?",
                "?8?",
                "?9?",
                "?10?",
                "?11?",
                "?12?",
                "?13?",
                "?14?",
                "?15?",
                "?16?",
                "?17?",
                "?18?",
                "?19?",
                "?20?",
                "?21?",
                "?22?",
                "?23?",
                "?24?",
                "?25?",
                "?26?",
                "?27?",
                "?28?",
                "?29?",
                "?30?",
                "?31?",
                "?32?",
                "?33?",
                "?34?",
                "?35?",
                "?36?",
                "?37?",
                "?38?",
                "?39?",
                "?40?",
                "?41?",
                "?42?",
                "?43?"
            };
            return result;
        }

        /// <summary>
        /// Lazy accessor that every public property goes through. The array is private and is only
        /// read by index in this class.
        /// </summary>
        private static string[] TextArray {
            get {
                // The null test is the only trigger for building. CreateTextArray never returns
                // null, so after the first call the builder does not run again and every later
                // read returns the same array object.
                if (mTextArray == null)
                    mTextArray = CreateTextArray();
                return mTextArray;
            }
        }

        /// <summary>
        /// Index 0 of the cached table: "Spherical" in the English table, "Sphärisch" in German,
        /// "?0?" in the placeholder table.
        /// </summary>
        public static string Txt_Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC {
            // Tells the debugger to step over this getter rather than into it; every getter below
            // carries the same attribute.
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[0];
            }
        }
        /// <summary>
        /// Index 1: the sentence "For a better real time playback the resolution will be reduced."
        /// in English, paired as tooltip text with the short label at index 5.
        /// </summary>
        public static string Txt_ToolTip_SmallerResolutionPermitted_CAB05B0E123B4E2FBC9016860ECED674 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[1];
            }
        }
        /// <summary>
        /// Index 2: "High Rate" in English; the longer explanation for the same option sits at
        /// index 9.
        /// </summary>
        public static string Txt_Button_HighRate_7E9CE20FF4034E7B9E84FC75EA1511FF {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[2];
            }
        }
        /// <summary>
        /// Index 3, the frame-rate unit, which varies even in partly translated tables: "f/s",
        /// "k/s", "i/s", "q/s" or "帧/秒".
        /// </summary>
        public static string Txt_Unit_ShortFps_230AB11961204AB98A3C794A47E61755 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[3];
            }
        }
        /// <summary>
        /// Index 4: "Display: 3D Zero Depth" in English, one of the "Display:" entries together
        /// with indexes 13, 36 and 41.
        /// </summary>
        public static string Txt_ListOption_Display3DZeroDepth_B3B48A1EA13749978EAF0F5072CF0733 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[4];
            }
        }
        /// <summary>
        /// Index 5: "Smaller resolution permitted" in English, the short form of the sentence at
        /// index 1.
        /// </summary>
        public static string Txt_Button_SmallerResolutionPermitted_76C3DA2314674FDFBBFD74E23CF4AA40 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[5];
            }
        }
        /// <summary>
        /// Index 6: "Properties" in English and "Eigenschaften" in German.
        /// </summary>
        public static string Txt_Button_Properties_2271A02442BB41B3A42E7A0F15269FF3 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[6];
            }
        }
        /// <summary>
        /// Index 7: "Name" in English; the placeholder table shows "?7?".
        /// </summary>
        public static string Txt_Status_Name_7422BD323035441BA283237680AD7490 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[7];
            }
        }
        /// <summary>
        /// Index 8: "Add" in English, the counterpart of index 43, "Remove".
        /// </summary>
        public static string Txt_Button_Add_BEE54634A36D465A80F5B2D9C795CAD4 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[8];
            }
        }
        /// <summary>
        /// Index 9: the sentence "Using a higher playback rate if the video supports this." in
        /// English, describing the option labelled at index 2.
        /// </summary>
        public static string Txt_ToolTip_HighRate_8D4D7C3B9DCA4395B09213C7E3EE99FD {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[9];
            }
        }
        /// <summary>
        /// Index 10: "Only Top Field" in English, one of the three field choices together with
        /// indexes 14 and 25.
        /// </summary>
        public static string Txt_ListOption_OnlyTopField_C45F0840129C45408D34CADA02BDF8EE {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[10];
            }
        }
        /// <summary>
        /// Index 11: "Resolution" in English and "Auflösung" in German.
        /// </summary>
        public static string Txt_Status_Resolution_BF1E38441A4D4253B5CFC048356DDA65 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[11];
            }
        }
        /// <summary>
        /// Index 12: "Video frame could not be read." in English, a full sentence ending in a
        /// period.
        /// </summary>
        public static string Txt_Dialog_VidFrameCouldNotRead_EB9A074B15C9463EAFDF151FF027E776 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[12];
            }
        }
        /// <summary>
        /// Index 13: "Display: Zoom" in English.
        /// </summary>
        public static string Txt_ListOption_DisplayZoom_F65F104D50AF4254AD3FFEE06F8ADDF2 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[13];
            }
        }
        /// <summary>
        /// Index 14: "Only Bottom Field" in English.
        /// </summary>
        public static string Txt_ListOption_OnlyBottomField_26F9EB502BE64C2BA34110EAD274C9EA {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[14];
            }
        }
        /// <summary>
        /// Index 15: "Time Offset" in English and "Zeitverschiebung" in German.
        /// </summary>
        public static string Txt_Standard_TimeOffset_8B3BEE51905940B1AAA2BA810B375DA0 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[15];
            }
        }
        /// <summary>
        /// Index 16: "In" in English. The translations read as a start position, for example
        /// "Startposition" in German.
        /// </summary>
        public static string Txt_Status_CutIn_21D24A5643A749AA8D99F25D0490445B {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[16];
            }
        }
        /// <summary>
        /// Index 17: "Frame Packing" in English; the placeholder table shows "?17?".
        /// </summary>
        public static string Txt_Standard_FramePacking_05864B5BA0B94E3D89857FE925953FF8 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[17];
            }
        }
        /// <summary>
        /// Index 18: "Media Offline" in English.
        /// </summary>
        public static string Txt_Status_MediaOffline_D54C135DC7BB4159B49217B63F103F86 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[18];
            }
        }
        /// <summary>
        /// Index 19: "Standard" in English, "Estándar" in Spanish and "Padrão" in Portuguese.
        /// </summary>
        public static string Txt_Standard_Standard_AB85AE5EDEC5493DABE94B3D32F938A7 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[19];
            }
        }
        /// <summary>
        /// Index 20: "Video" in English and "Vidéo" in French.
        /// </summary>
        public static string Txt_Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[20];
            }
        }
        /// <summary>
        /// Index 21: "Camera Type" in English and "カメラタイプ" in Japanese.
        /// </summary>
        public static string Txt_Standard_CameraType_7A2A966E456841B7AD47B7129D30E0B6 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[21];
            }
        }
        /// <summary>
        /// Index 22: "Move Down" in English, paired with index 39, "Move Up".
        /// </summary>
        public static string Txt_Button_MoveDown_824FC97166964660891CA1E713D2B43D {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[22];
            }
        }
        /// <summary>
        /// Index 23: "Playback Options" in English.
        /// </summary>
        public static string Txt_Standard_PlaybackOptions_6CB29176E4B54F0A8DF3A3636BFCF92F {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[23];
            }
        }
        /// <summary>
        /// Index 24: "Interlace Options" in English, a heading above the field choices at indexes
        /// 10, 14 and 25.
        /// </summary>
        public static string Txt_Standard_InterlaceOptions_CE42F07A034C4560A1164E43B4B25DAA {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[24];
            }
        }
        /// <summary>
        /// Index 25: "Both Fields" in English.
        /// </summary>
        public static string Txt_ListOption_BothFields_E465A07EC58643D0BA0E8C1D223BB79A {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[25];
            }
        }
        /// <summary>
        /// Index 26: "Path" in English, separate from the source path at index 33.
        /// </summary>
        public static string Txt_Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[26];
            }
        }
        /// <summary>
        /// Index 27: "Out" in English, the end position that pairs with index 16.
        /// </summary>
        public static string Txt_Status_CutOut_788B2384E756456480D5579D4236E5EA {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[27];
            }
        }
        /// <summary>
        /// Index 28: "Low latency" in English; the longer two-line explanation is at index 34.
        /// </summary>
        public static string Txt_Button_LowLatency_ACD09884A79A4AD995B94C5A0290F9C2 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[28];
            }
        }
        /// <summary>
        /// Index 29: "Left/Right" in English, alongside "Top/Bottom" at index 38.
        /// </summary>
        public static string Txt_Standard_Left_Right_EE80BD8D831D431692F6275561A356FF {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[29];
            }
        }
        /// <summary>
        /// Index 30: this getter returns "Normal Image Size" from the English table; the text at
        /// the index decides what is shown, whatever the property name says.
        /// </summary>
        public static string Txt_Status_PauseImageSize_A6098D93CB0E459EB37F216CCCC3C6A1 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[30];
            }
        }
        /// <summary>
        /// Index 31: "Preview Playback" in English.
        /// </summary>
        public static string Txt_Status_PreviewPlayback_AF486C9C7976476B8361C3E336988867 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[31];
            }
        }
        /// <summary>
        /// Index 32: "Playback Image Size" in English, next to index 30.
        /// </summary>
        public static string Txt_Status_PlaybackImageSize_C0BC0F9F2B154C17AA3AA148C3475344 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[32];
            }
        }
        /// <summary>
        /// Index 33: "Source Path" in English and "Quellpfad" in German.
        /// </summary>
        public static string Txt_Status_SourcePath_34E9B0A06A5847A9A765DDABC0FCEBE9 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[33];
            }
        }
        /// <summary>
        /// Index 34: a two-line text joined by "\r\n" in English and German, explaining the option
        /// labelled at index 28.
        /// </summary>
        public static string Txt_ToolTip_LowLatency_73E564A7B93D4A35863F2A331E3ACF8E {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[34];
            }
        }
        /// <summary>
        /// Index 35: "Recording date" in English and "Aufnahmedatum" in German.
        /// </summary>
        public static string Txt_Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[35];
            }
        }
        /// <summary>
        /// Index 36: "Display: Vertical Scroll" in English.
        /// </summary>
        public static string Txt_ListOption_DisplayVerticalScroll_D2D277B32A714B19A2C016005D263EC9 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[36];
            }
        }
        /// <summary>
        /// Index 37: "Duration" in English and "Laufzeit" in German.
        /// </summary>
        public static string Txt_Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[37];
            }
        }
        /// <summary>
        /// Index 38: "Top/Bottom" in English and "Oben/Unten" in German.
        /// </summary>
        public static string Txt_Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[38];
            }
        }
        /// <summary>
        /// Index 39: "Move Up" in English.
        /// </summary>
        public static string Txt_Button_MoveUp_E71CB7D7492C4EEEAEA80A582443FA1C {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[39];
            }
        }
        /// <summary>
        /// Index 40: "par" in most tables; only the simplified Chinese table holds a different text
        /// here.
        /// </summary>
        public static string Txt_Unit_ShortPar_8FA0A5EDC5F64FC38C2D6691D452473A {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[40];
            }
        }
        /// <summary>
        /// Index 41: "Display: Horizontal Scroll" in English.
        /// </summary>
        public static string Txt_ListOption_DisplayHorizontalScroll_EAD3C3ED59584E5F8AFC33321A8A863C {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[41];
            }
        }
        /// <summary>
        /// Index 42: "Playback show details" in English and "Wiedergabe Details anzeigen" in
        /// German.
        /// </summary>
        public static string Txt_Button_PlaybackShowDetails_E6EEE0EE53164B6AABF1FB53681D0F46 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[42];
            }
        }
        /// <summary>
        /// Index 43, the last entry: "Remove" in English. Adding a text means appending index 44 to
        /// all fifteen builders, including the placeholder one, before adding a getter for it.
        /// </summary>
        public static string Txt_Button_Remove_6F2D16F80F5F420CB35B0BDFA5141B78 {
            [System.Diagnostics.DebuggerStepThrough]
            get {
                return TextArray[43];
            }
        }
    }
}
