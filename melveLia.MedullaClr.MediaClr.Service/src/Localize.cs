/*
 * Supplies this media service's user-interface strings in the language reported by
 * pSystemClr.Localize. If that language is not listed, it falls back to English, or to numbered
 * placeholders when no locale is reported at all. The first read of any public property goes
 * through TextArray, which calls CreateTextArray once and caches the chosen table in mTextArray.
 * Every later read is served from that cached table. CreateTextArray compares the two-letter
 * language and country codes against a fixed list and returns one of the per-language table
 * builders. Each public property reads one fixed index of the table, so every table must list the
 * same messages in the same order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;

namespace melveLia.MedullaClr.MediaClr.Service
{
  /// <summary>
  /// Static holder with no instances. Its only state is the cached table, so every caller in the
  /// program sees the same language choice and the same array.
  /// </summary>
  public static class Localize
  {

    /// <summary>
    /// Table returned by TextArray; it stays null until the first property read. Nothing in this
    /// class resets it, so the language chosen at the first read remains in effect for the rest of
    /// the run, even if the system setting changes later.
    /// </summary>
    private static string[] mTextArray;
    
    /// <summary>
    /// Chooses a table in three tiers: exact language-plus-country pairs first, then the language
    /// alone, then a fallback. Every comparison ignores case under the invariant culture, so
    /// "zh"+"CN", "ZH"+"cn" and "Zh"+"Cn" all equal "zhcn".
    /// </summary>
    private static string[] CreateTextArray()
    {
      // Two-letter codes from the shared system localization helper. Either one may be null or
      // empty; the final checks at the end of this method handle that case.
      string language = pSystemClr.Localize.TwoLetterLanguageName;
      string country = pSystemClr.Localize.TwoLetterCountryName;
      // String concatenation treats a null operand as empty, so combined is never null. For
      // example, null plus "TW" gives "TW", and two nulls give an empty string.
      string combined = language + country;

      // The region-specific pairs are tested before the plain language checks below. If the order
      // were swapped, the "zh" and "pt" checks would catch Taiwan and Brazil first, and those
      // users would get the zhcn and pt tables instead. Example: "pt" + "BR" gives "ptBR", which
      // equals "ptbr" ignoring case and selects the Brazilian table.
      if (String.Equals(combined, "zhcn", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhcn();
      if (String.Equals(combined, "zhtw", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhtw();
      if (String.Equals(combined, "kokr", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_kokr();
      if (String.Equals(combined, "ptbr", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_ptbr();

      // Language-only matches accept any country. For example, "de" with "AT" gives "deAT", misses
      // all four pairs above and is matched here to the German table. A null language makes every
      // String.Equals below return false, so control falls through to the end.
      if (String.Equals(language, "en", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_en();
      if (String.Equals(language, "de", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_de();
      if (String.Equals(language, "es", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_es();
      if (String.Equals(language, "nl", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_nl();
      if (String.Equals(language, "pl", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_pl();
      if (String.Equals(language, "fr", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_fr();
      if (String.Equals(language, "it", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_it();
      if (String.Equals(language, "pt", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_pt();
      if (String.Equals(language, "ja", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_ja();
      // Chinese with any region other than TW, such as "zh" + "HK", uses the zhcn table. Korean
      // with any region uses kokr, the same table as the exact "kokr" pair above.
      if (String.Equals(language, "zh", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_zhcn();
      if (String.Equals(language, "ko", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_kokr();
      if (String.Equals(language, "ru", StringComparison.InvariantCultureIgnoreCase)) return CreateTextArray_ru();

      // Placeholders are used only when both codes are null or empty. An unlisted language such as
      // "sv" + "SE" gives the non-empty "svSE" and reaches the English default instead, as does an
      // empty language with a non-empty country.
      if (String.IsNullOrEmpty(combined))   return CreateTextArray_NULL();
      // English default for every code pair not listed above. English speakers also reach the same
      // table through the explicit "en" check, so removing either path would not change the result
      // for "en".
      return CreateTextArray_en();
    }

    /// <summary>
    /// English table, and the reference order for all the others. Each position has a fixed
    /// meaning: the public properties below read entries by index. A string inserted here must
    /// therefore be inserted at the same position in every other table, the placeholder count must
    /// grow by one, and a new property must read the new index.
    /// </summary>
    private static string[] CreateTextArray_en()
    {
      // Each builder allocates a fresh array on every call. TextArray makes that call only while
      // mTextArray is still null, so in practice one table is built and kept.
      return new string[] {
			"Media couldn't decode.\r\nUnsupported Video/Audio Format.",
			"Spherical",
			"Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package.",
			"The file path does not exist or the directory is protected.",
			"No file or folder found.",
			"Sec.",
			"Load single images as sequence?\r\n\r\nThis allows to process single images as a video.\r\nDepending on the number of images also time-lapse results are possible.",
			"f/s",
			"Add Keyframe",
			"Evaluate",
			"Zoom",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"Error",
			"Lower Field First",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"to",
			"Range",
			"Disable Keyframes",
			"Rename Media",
			"High",
			"Medium",
			"Low",
			"Left/Right",
			"The file already exists, do you want to overwrite?",
			"Information",
			"Export Media",
			"Add Keyframes",
			"Upper Field First",
			"Progressive",
			"Recording date",
			"Name",
			"The selected export drive is not present or protected.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"Please close and restart the application\r\nafter the codecs have been installed.",
			"Import Media",
			"Reset",
			"Please close all other programs and try again.",
			};
	  }

		/// <summary>
		/// German table, chosen for language "de" with any country. Its entries follow the English
		/// order index by index; for example, index 5 holds the short seconds unit and index 14 the
		/// error title.
		/// </summary>
		private static string[] CreateTextArray_de()
    {
      return new string[] {
			"Medium konnten nicht decodieren werden.\r\nVideo/Audio - Format wird nicht unterstützt.",
			"Sphärisch",
			"Notwendiger Audio/Video Codec ist nicht installiert.\r\nBitte OK klicken, um das empfohlene Codec-Paket zu installieren.",
			"Der Dateipfad existiert nicht oder das Verzeichnis ist geschützt.",
			"Keine Datei oder kein Ordner gefunden.",
			"Sek.",
			"Einzelbilder als Sequenz laden?\r\n\r\nDadurch können Einzelbildaufnahmen als Video bearbeitet werden.\r\nAbhängig von der Anzahl der geladenen Bilder sind auch Zeitraffereffekte möglich.",
			"f/s",
			"Keyframe hinzufügen",
			"Auswerten",
			"Zoom",
			"Medium entfernen",
			"Bildschnappschuss",
			"Keyframes aktivieren",
			"Fehler",
			"Unteres Halbbild zuerst",
			"Farbverbesserung",
			"Medium hinzufügen",
			"Keyframes entfernen",
			"Keyframe entfernen",
			"bis",
			"Bereich",
			"Keyframes deaktivieren",
			"Medium umbenennen",
			"Hoch",
			"Mittel",
			"Niedrig",
			"Links/Rechts",
			"Die Datei existiert bereits, möchten Sie die Datei ersetzen?",
			"Information",
			"Medien exportieren",
			"Keyframes hinzufügen",
			"Oberes Halbbild zuerst",
			"Progressiv",
			"Aufnahmedatum",
			"Name",
			"Das gewählte Export-Laufwerk ist nicht vorhanden oder geschützt.",
			"Vorlage anwenden",
			"Oben/Unten",
			"Medien neu ordnen",
			"Nachdem die Codecs installiert wurden,\r\nbitte die Anwendung beenden und neustarten.",
			"Medien importieren",
			"Zurücksetzen",
			"Bitte schließen sie alle anderen Programme und versuchen es erneut.",
			};
	  }

		  /// <summary>
		  /// Spanish table for language "es" with any country, aligned index by index with the
		  /// English table. The entry at index 25 is read by ListOption_Medium, so it is the middle
		  /// level shown between the entries at indices 24 and 26.
		  /// </summary>
		  private static string[] CreateTextArray_es()
    {
      return new string[] {
			"No se pudo decodificar el vídeo.\r\nFormato de audio/vídeo no compatible.",
			"Spherical",
			"El códec de audio/vídeo requerido no está instalado.\r\nPor favor, haga clic en OK para instalar el paquete de códec recomendado.",
			"La ruta del archivo no existe o el directorio está protegido.",
			"No se ha encontrado ningún archivo o carpeta.",
			"Seg.",
			"¿Desea cargar imágenes únicas como secuencia?\r\n\r\nEsto permite procesar varias imágenes individuales en formato de video.\r\nEn función del número de imágenes a cargar, pueden variar los resultados de lapso de tiempo.",
			"f/s",
			"Add Keyframe",
			"Evaluate",
			"Zoom",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"Error",
			"Campo inferior primero",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"a",
			"Intervalo",
			"Disable Keyframes",
			"Rename Media",
			"Alta",
			"Media",
			"Baja",
			"Left/Right",
			"¿El archivo ya existe, desea sobrescribirlo?",
			"Información",
			"Export Media",
			"Add Keyframes",
			"Campo superior primero",
			"Progresivo",
			"Recording date",
			"Nombre",
			"La unidad de exportación seleccionada no ha sido localizada o está protegida.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"Por favor, cierre y reinicie la aplicación\r\ndespués de haber instalado los códecs.",
			"Import Media",
			"Restablecer",
			"Cierre todos los demás programas y vuelva a intentarlo.",
			};
	  }

		/// <summary>
		/// Dutch table for language "nl" with any country. Index 42 holds the text returned by
		/// Button_Reset and index 43 the close-other-programs message.
		/// </summary>
		private static string[] CreateTextArray_nl()
    {
      return new string[] {
			"Media kon niet decoderen.\r\nNiet-ondersteunend video/audioformaat.",
			"Spherical",
			"Vereiste audio/videocodec is niet geïnstalleerd\r\nKlik op OK om het aanbevolen codecpakket te installeren.",
			"Het bestandspad bestaat niet of de directory is beveiligd.",
			"Geen file of geen directory gevonden.",
			"Sec.",
			"Enkele afbeeldingen na elkaar laden?\r\n\r\nHierdoor kunt u enkele afbeeldingen als video verwerken.\r\nAfhankelijk van het aantal afbeeldingen is ook intervalopname mogelijk.",
			"f/s",
			"Add Keyframe",
			"Evaluate",
			"Zoom",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"Fout",
			"Onderste veld eerst",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"tot",
			"Bereik",
			"Disable Keyframes",
			"Rename Media",
			"Hoog",
			"Midden",
			"Laag",
			"Left/Right",
			"Het bestand bestaat al. Wilt u het overschrijven?",
			"Informatie",
			"Export Media",
			"Add Keyframes",
			"Bovenste veld eerst",
			"Progressief",
			"Recording date",
			"Naam",
			"Het geselecteerde exportstation is niet aanwezig of is beveiligd.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"Sluit en herstart de applicatie\r\nna het installeren van de codecs.",
			"Import Media",
			"Herstellen",
			"Sluit alle andere programma's en probeer het opnieuw.",
			};
	  }

		/// <summary>
		/// Polish table for language "pl" with any country. The frame-rate unit at index 7, read by
		/// Unit_ShortFps, differs here from the "f/s" used in the English table.
		/// </summary>
		private static string[] CreateTextArray_pl()
    {
      return new string[] {
			"Nie udało się rozszyfrować mediów.\r\nNieobsługiwany format video/audio.",
			"Spherical",
			"Wymagany kodek audio/video nie jest zainstalowany.\r\nNaciśnij OK, aby zainstalować wymagany pakiet kodeków.",
			"Ścieżka do pliku nie istnieje lub katalog jest chroniony.",
			"Nie znaleziono pliku lub folderu.",
			"Sek.",
			"Załadować pojedyncze obrazy w sekwencji?\r\n\r\nDzięki temu można przetwarzać pojedyncze obrazy jako wideo.\r\nW zależności od liczby obrazów można także uzyskać efekty poklatkowe.",
			"k/s",
			"Add Keyframe",
			"Evaluate",
			"Przybliżenie",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"Błąd",
			"Dolne pole najpierw",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"do",
			"Zasięg",
			"Disable Keyframes",
			"Rename Media",
			"Wysoka",
			"średnia",
			"niska",
			"Left/Right",
			"Plik już istnieje, chcesz go nadpisać?",
			"Informacje",
			"Export Media",
			"Add Keyframes",
			"Górne pole najpierw",
			"Progresywnie",
			"Recording date",
			"Nazwa",
			"Wybrany dysk docelowy eksportu jest niedostępny lub chroniony.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"Zamknij i uruchom ją ponownie aplikację,\r\ngdy kodeki zostaną zainstalowane.",
			"Import Media",
			"Resetuj",
			"Zamknij wszystkie pozostałe programy i spróbuj ponownie.",
			};
	  }

		/// <summary>
		/// French table for language "fr" with any country. Index 7 again holds a language-specific
		/// frame-rate unit, and index 20 holds the connector word returned by Status_RangeTo.
		/// </summary>
		private static string[] CreateTextArray_fr()
    {
      return new string[] {
			"Média n’a pas pu décoder.\r\nFormat vidéo/audio non soutenu.",
			"Spherical",
			"Codec audio/vidéo requis n’est pas installé.\r\nCliquez sur OK pour installer le codec package recommandé.",
			"Le chemin du fichier n'existe pas ou le répertoire est protégé.",
			"Aucun fichier ou répertoire trouvé.",
			"Sec.",
			"Charger des images uniques en séquence ?\r\n\r\nCecipermet de traiter des images uniques comme une vidéo.\r\nSelon le nombre d'images des résultats décalés sont également possibles.",
			"i/s",
			"Add Keyframe",
			"Evaluate",
			"Zoom",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"Erreur",
			"Champ inférieur d’abord",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"à",
			"Zone",
			"Disable Keyframes",
			"Rename Media",
			"Elevée",
			"Moyenne",
			"Faible",
			"Left/Right",
			"Le fichier existe déjà, voulez-vous le réécrire ?",
			"Information",
			"Export Media",
			"Add Keyframes",
			"Champ supérieur d’abord",
			"Progressif",
			"Recording date",
			"Nom",
			"L'unité d'exportation sélectionnée n'est pas présente ou est protégée.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"Fermez et redémarrez l’application\r\ndès lors que les codecs ont été installés.",
			"Import Media",
			"Réinitialiser",
			"Veuillez fermer tous les autres programmes et réessayer.",
			};
	  }

		/// <summary>
		/// Italian table for language "it" with any country, aligned index by index with the
		/// English table.
		/// </summary>
		private static string[] CreateTextArray_it()
    {
      return new string[] {
			"Il video non può essere decodificato.\r\nFormato Audio/Video non supportato.",
			"Spherical",
			"I codec audio/video necessari non sono installati.\r\nClicca OK per installare il pacchetto di codec raccomandato.",
			"Il percorso del file non esiste o la directory è protetta.",
			"Impossibile trovare file o cartella.",
			"Sec.",
			"Caricare le singole immagini come sequenza?\r\n\r\nConsente di elaborare singole immagini come video.\r\nIn base al numero di immagini, sono possibili anche risultati time-lapse.",
			"f/s",
			"Add Keyframe",
			"Evaluate",
			"Zoom",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"Errore",
			"Campo inferiore prima",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"a",
			"Gamma",
			"Disable Keyframes",
			"Rename Media",
			"Alto",
			"Media",
			"Scarso",
			"Left/Right",
			"File già esistente, sovrascriverlo?",
			"Informazioni",
			"Export Media",
			"Add Keyframes",
			"Campo superiore prima",
			"Progressivo",
			"Recording date",
			"Nome",
			"L'unità di esportazione selezionata è mancante o protetta.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"Chiudere e riavviare l'applicazione\r\ndopo l'installazione dei codecs.",
			"Import Media",
			"Reimposta",
			"Chiudere tutti gli altri programmi e riprovare.",
			};
	  }

		/// <summary>
		/// Portuguese table for language "pt" with any country except "BR". The exact "ptbr" pair
		/// is checked first in CreateTextArray and sends Brazil to the table built by
		/// CreateTextArray_ptbr.
		/// </summary>
		private static string[] CreateTextArray_pt()
    {
      return new string[] {
			"Conteúdo Multimédia não pôde ser descodificado.\r\nFormato de Vídeo/Áudio não suportado.",
			"Spherical",
			"O vídeo/áudio codec pretendido não está instalado.\r\nPor favor clique OK para instalar o codec pack recomendado.",
			"O caminho do ficheiro não existe ou o diretório está protegido.",
			"Não se encontrou Ficheiro ou Pasta.",
			"Seg.",
			"Carregar imagens únicas como sequência?\r\n\r\nIsto permite-lhe processar imagens únicas como um vídeo.\r\nDependendo do número de imagens, também são possíveis resultados em time-lapse.",
			"f/s",
			"Add Keyframe",
			"Evaluate",
			"Zoom",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"Erro",
			"Campo inferior primeiro",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"para",
			"Variação",
			"Disable Keyframes",
			"Rename Media",
			"Alto",
			"Médio",
			"Baixo",
			"Left/Right",
			"O arquivo já existe, deseja substitui-lo?",
			"Informação",
			"Export Media",
			"Add Keyframes",
			"Campo superior primeiro",
			"Progressivo",
			"Recording date",
			"Nome",
			"A unidade de exportação selecionada não está presente ou está protegida.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"Por favor, feche e reinicie a aplicação\r\ndepois de instalar os codecs.",
			"Import Media",
			"Repor",
			"Feche todos os outros programas e tente novamente.",
			};
	  }

		/// <summary>
		/// Japanese table for language "ja" with any country. Index 27 and index 38 hold translated
		/// orientation labels, read by Standard_Left_Right and Standard_Top_Bottom.
		/// </summary>
		private static string[] CreateTextArray_ja()
    {
      return new string[] {
			"メディアをデコードできませんでした。\r\nサポートされていないビデオ/オーディオフォーマットです。",
			"球状",
			"必要なオーディオ/ビデオコーデックがインストールされていません。\r\nOKをクリックし、推奨コーデックパッケージをインストールしてください。",
			"ファイルパスは存在しないかディレクトリが保護されています。",
			"ファイルかフォルダーが見つからない",
			"秒",
			"シーケンスとしてシングル画像をロードしますか?\r\n\r\nこれはビデオとしてシングル画像を処理することを許可します。\r\n画像数によっては、コマ撮り動画にすることもできます。",
			"f/s",
			"Add Keyframe",
			"Evaluate",
			"ズーム",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"エラー",
			"ボトムフィールド優先",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"～",
			"範囲",
			"Disable Keyframes",
			"Rename Media",
			"高品質",
			"標準",
			"低品質",
			"左/右",
			"すでにファイルが存在しています。上書きしますか？",
			"インフォメーション",
			"Export Media",
			"Add Keyframes",
			"トップフィールド優先",
			"プログレッシブ",
			"Recording date",
			"名前",
			"選択された出力ドライブは存在しないか書き込みが保護されています。",
			"Apply Preset",
			"トップ/ボトム",
			"Reorder media",
			"コーデックのインストール後、\r\nアプリケーションを閉じ再スタートしてください。",
			"Import Media",
			"リセット",
			"他の全てのプログラムを終了し、もう一度やり直してください。",
			};
	  }

		/// <summary>
		/// Simplified Chinese table. It is reached through the exact "zhcn" pair and through
		/// language "zh" with any region other than "TW".
		/// </summary>
		private static string[] CreateTextArray_zhcn()
		{
		  return new string[] {
			"媒体无法解码。\r\n不支持的视频/音频格式。",
			"Spherical",
			"未安装所需的音频/视频解码器。\r\n请单击“确定”安装推荐的解码包。",
			"文件路径不存在或目录受保护。",
			"未找到文件或文件夹。",
			"秒",
			"将单一图像加载为序列？\r\n\r\n这样可以像视频那样处理单一图像。\r\n还可以设置延时效果，具体取决于图像数量。",
			"帧/秒",
			"Add Keyframe",
			"Evaluate",
			"变焦",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"错误",
			"下场优先",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"至",
			"范围",
			"Disable Keyframes",
			"Rename Media",
			"高",
			"中",
			"低",
			"Left/Right",
			"文件已存在，想要覆盖么？",
			"信息",
			"Export Media",
			"Add Keyframes",
			"上场优先",
			"逐行扫描",
			"Recording date",
			"名称",
			"所选导出驱动不存在或受保护。",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"请在安装解码器后\r\n关闭并重启应用程序。",
			"Import Media",
			"重置",
			"请关闭所有其他程序并重试。",
			};
		}

		/// <summary>
		/// Traditional Chinese table, reached only through the exact pair "zh" + "TW". Every other
		/// Chinese region falls through to the zhcn table.
		/// </summary>
		private static string[] CreateTextArray_zhtw()
		{
		  return new string[] {
			"媒體無法解碼。\r\n不受支援的視訊/音訊格式。",
			"Spherical",
			"未安裝所需的音訊/視訊解碼器。\r\n請按一下 [確定]，安裝建議的解碼器套件。",
			"檔案路徑不存在，或是目錄受到保護。",
			"找不到檔案或資料夾",
			"秒",
			"要依序載入單一影像嗎？\r\n\r\n這可讓您將單一影像處理成視訊。\r\n根據影像的數量，也可能會有時間流逝的效果。",
			"f/s",
			"Add Keyframe",
			"Evaluate",
			"縮放",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"錯誤",
			"較低的欄位優先",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"至",
			"範圍",
			"Disable Keyframes",
			"Rename Media",
			"高",
			"中",
			"低",
			"Left/Right",
			"檔案已經存在，您要加以覆寫嗎？",
			"資訊",
			"Export Media",
			"Add Keyframes",
			"較高的欄位優先",
			"漸進式",
			"Recording date",
			"名稱",
			"選取的匯出磁碟機不存在或受到保護。",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"請在安裝解碼器之後，關閉並\r\n重新啟動應用程式。",
			"Import Media",
			"重設",
			"請關閉所有其他程式，然後再試一次。",
			  };
		}

		/// <summary>
		/// Korean table, reached through the exact "kokr" pair or through language "ko" with any
		/// other country. Index 20, the range connector, holds a dash here instead of a word.
		/// </summary>
		private static string[] CreateTextArray_kokr()
		{
		  return new string[] {
			"미디어를 디코딩할 수 없습니다.\r\n지원되지 않는 비디오/오디오 형식입니다.",
			"Spherical",
			"필요한 오디오/비디오 코덱이 설치되지 않았습니다.\r\n권장 코덱 패키지를 설치하려면 '확인'을 클릭하십시오.",
			"파일 경로가 존재하지 않거나 디렉토리가 보호되어 있습니다.",
			"파일 또는 폴더를 찾을 수 없습니다.",
			"초",
			"단일 이미지를 연속 이미지로 로드하시겠습니까?\r\n\r\n이렇게 하면 단일 이미지를 비디오로 처리할 수 있습니다.\r\n또한 이미지 수에 따라 저속 촬영 결과도 가능합니다.",
			"f/s",
			"Add Keyframe",
			"Evaluate",
			"확대/축소",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"오류",
			"하단 필드 먼저",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"-",
			"범위",
			"Disable Keyframes",
			"Rename Media",
			"높음",
			"중간",
			"낮음",
			"Left/Right",
			"이 이름을 가진 파일이 이미 있습니다. 덮어쓰시겠습니까?",
			"정보",
			"Export Media",
			"Add Keyframes",
			"상단 필드 먼저",
			"프로그레시브",
			"Recording date",
			"이름",
			"선택한 내보내기 드라이브가 없어나 보호되어 있습니다.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"코덱을 설치한 후 애플리케이션을 닫고\r\n다시 시작하십시오.",
			"Import Media",
			"재설정",
			"다른 모든 프로그램을 닫고 다시 시도하십시오.",
			};
		}

		/// <summary>
		/// Brazilian Portuguese table, reached only when language and country together equal
		/// "ptbr". Index 7 holds its own frame-rate unit.
		/// </summary>
		private static string[] CreateTextArray_ptbr()
		{
		  return new string[] {
			"Não foi possível decodificar a mídia.\r\nFormato incompatível de vídeo/áudio.",
			"Spherical",
			"O codec de áudio/vídeo não foi instalado.\r\nClique em OK para instalar o pacote de codec recomendado.",
			"O caminho do arquivo não existe ou o diretório está protegido.",
			"Nenhum arquivo ou pasta encontrados.",
			"Seg.",
			"Carregar imagens únicas como sequência?\r\n\r\nIsso permite processar imagens únicas como um vídeo.\r\nDependendo do número de imagens, os resultados de lapso de tempo podem variar.",
			"q/s",
			"Add Keyframe",
			"Evaluate",
			"Zoom",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"Erro",
			"Campo inferior primeiro",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"a",
			"Intervalo",
			"Disable Keyframes",
			"Rename Media",
			"Alta",
			"Média",
			"Baixa",
			"Left/Right",
			"O arquivo já existe, deseja substituí-lo?",
			"Informações",
			"Export Media",
			"Add Keyframes",
			"Campo superior primeiro",
			"Progressivo",
			"Recording date",
			"Nome",
			"A unidade selecionada para exportação não foi localizada ou está protegida.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"Feche e reinicie o aplicativo\r\ndepois que os codecs tiverem sido instalados.",
			"Import Media",
			"Redefinir",
			"Feche todos os outros programas e tente novamente.",
			};
		}

		/// <summary>
		/// Table for language "ru" with any country, aligned index by index with the English table.
		/// </summary>
		private static string[] CreateTextArray_ru()
    {
      return new string[] {
			"Media couldn't decode.\r\nUnsupported Video/Audio Format.",
			"Spherical",
			"Required audio/video codec not installed.\r\nPlease click OK to install the recommended codec package.",
			"The file path does not exist or the directory is protected.",
			"No file or folder found.",
			"Sec.",
			"Load single images as sequence?\r\n\r\nThis allows to process single images as a video.\r\nDepending on the number of images also time-lapse results are possible.",
			"f/s",
			"Add Keyframe",
			"Evaluate",
			"Zoom",
			"Remove Media",
			"Image Snapshot",
			"Enable Keyframes",
			"Error",
			"Lower Field First",
			"Color Enhancer",
			"Add Media",
			"Remove Keyframes",
			"Remove Keyframe",
			"to",
			"Range",
			"Disable Keyframes",
			"Rename Media",
			"High",
			"Medium",
			"Low",
			"Left/Right",
			"The file already exists, do you want to overwrite?",
			"Information",
			"Export Media",
			"Add Keyframes",
			"Upper Field First",
			"Progressive",
			"Recording date",
			"Name",
			"The selected export drive is not present or protected.",
			"Apply Preset",
			"Top/Bottom",
			"Reorder media",
			"Please close and restart the application\r\nafter the codecs have been installed.",
			"Import Media",
			"Reset",
			"Please close all other programs and try again.",
			};
	  }
    
		/// <summary>
		/// Placeholder table, used only when no language or country code is available. Entry n
		/// reads "?n?", so the screen shows which index a control asked for; for example,
		/// Unit_ShortSeconds shows "?5?" and Button_Reset shows "?42?".
		/// </summary>
		private static string[] CreateTextArray_NULL()
    {
      // The size 44 covers indices 0 to 43, the range the public properties read. The array size
      // and the loop bound must change together when entries are added.
      string[] Result = new string[44];
      for (int ti=0; ti<44; ti++) {
        Result[ti] = String.Format("?{0}?", ti);
      }
      return Result;
    }

		/// <summary>
		/// Lazy accessor that every public property goes through. The first read builds the table
		/// via CreateTextArray, and later reads return that same array instance without consulting
		/// the locale again.
		/// </summary>
		private static string[] TextArray
    {
			get {
				// A null field means the table is not built yet. After the first assignment the
				// check always fails, so CreateTextArray does not run again.
				if (mTextArray == null) {
					mTextArray = CreateTextArray();
				}
				return mTextArray; 
			}
		}

	  
			
    /// <summary>
    /// Each property below returns one fixed index of the current table. The DebuggerStepThrough
    /// attribute makes the debugger step over the getter instead of into it. This property reads
    /// index 0, the undecodable-media message.
    /// </summary>
    public static string Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Media couldn't decode.\nUnsupported Video/Audio Format.
				return TextArray[0];
			} 
		}
			
    public static string Standard_Spherical_CD6A37021495431BB3AE04D6B2DC28EC
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Spherical
				return TextArray[1];
			} 
		}
			
    /// <summary>
    /// Index 2: the codec-missing prompt; its second line tells the user to click OK.
    /// </summary>
    public static string Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Required audio/video codec not installed.\nPlease click OK to install the recommended codec package.
				return TextArray[2];
			} 
		}
			
    /// <summary>
    /// Index 3: message for a missing file path or a protected directory.
    /// </summary>
    public static string Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// The file path does not exist or the directory is protected.
				return TextArray[3];
			} 
		}
			
    /// <summary>
    /// Index 4: message shown when no file or folder is found.
    /// </summary>
    public static string Dialog_FileNotFound_54003310CBF14D0CB0D70064DB1E3FA8
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// No file or folder found.
				return TextArray[4];
			} 
		}
			
    /// <summary>
    /// Index 5, the short seconds unit. Traced through the tables, it is "Sec." for English, "Sek."
    /// for German, "Seg." for Spanish and "?5?" when no locale was found.
    /// </summary>
    public static string Unit_ShortSeconds_48A297126460429D8765CEE88DBDDA13
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Sec.
				return TextArray[5];
			} 
		}
			
    /// <summary>
    /// Index 6, the three-part sequence question. Its blank line comes from the doubled line break
    /// inside each table's string.
    /// </summary>
    public static string Dialog_LoadSingleImagesAsSequence_56A126170CA24A809AE02F17EB095263
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Load single images as sequence?\n\nThis allows to process single images as a video.\nDepending on the number of images also time-lapse results are possible.
				return TextArray[6];
			} 
		}
			
    /// <summary>
    /// Index 7, the frame-rate unit. It is "f/s" in the English table, "k/s" in Polish, "i/s" in
    /// French, "q/s" in Brazilian Portuguese and "帧/秒" in Simplified Chinese.
    /// </summary>
    public static string Unit_ShortFps_230AB11961204AB98A3C794A47E61755
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// f/s
				return TextArray[7];
			} 
		}
			
    /// <summary>
    /// Index 8: the singular add-keyframe label, distinct from the plural at index 31.
    /// </summary>
    public static string Button_AddKeyframe_6AD7E21BAEF9468AA3E5E05482543633
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Add Keyframe
				return TextArray[8];
			} 
		}
			
    /// <summary>
    /// Index 9: the evaluate button label.
    /// </summary>
    public static string Button_Eval_F3EF151F9E5044B2BDE02FC21A864832
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Evaluate
				return TextArray[9];
			} 
		}
			
    /// <summary>
    /// Index 10: the zoom label, translated in Polish, Japanese, Chinese and Korean.
    /// </summary>
    public static string Standard_Zoom_3B9D2A22A61D4718ACC361C78BC8B6F0
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Zoom
				return TextArray[10];
			} 
		}
			
    public static string Button_RemoveMedia_B3D42723CE0544CB98CCEC7A187F55E0
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Remove Media
				return TextArray[11];
			} 
		}
			
    public static string Button_ImageSnapshot_872AB830D95D41EEB5F88AD36D98C9BC
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Image Snapshot
				return TextArray[12];
			} 
		}
			
    public static string Button_EnableKeyframes_ADCDCF34F47E42E5B347C525F65A1059
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Enable Keyframes
				return TextArray[13];
			} 
		}
			
    public static string Title_Error_7866AE3950D24762939DF1163877635E
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Error
				return TextArray[14];
			} 
		}
			
    /// <summary>
    /// Index 15, the lower-field-first status. It pairs with index 32 for the upper field and index
    /// 33 for progressive video.
    /// </summary>
    public static string Status_BottomFieldFirst_2C24933BDAE1448BB684DC1000253C0C
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Lower Field First
				return TextArray[15];
			} 
		}
			
    public static string Button_ColorEnhancer_AF0B704FF5ED4D5BA330463B91F3748E
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Color Enhancer
				return TextArray[16];
			} 
		}
			
    public static string Button_AddMedia_1982425799EE44D6AD0C2AB7B8D9920B
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Add Media
				return TextArray[17];
			} 
		}
			
    public static string Button_RemoveKeyframes_4D09755C2E0047839060B093D6C254E9
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Remove Keyframes
				return TextArray[18];
			} 
		}
			
    public static string Button_RemoveKeyframe_3448BD5C39F9427B984B6BC9B941DBE6
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Remove Keyframe
				return TextArray[19];
			} 
		}
			
    /// <summary>
    /// Index 20: the connector between the two ends of a range. It is "to" in English, "bis" in
    /// German and "-" in Korean, and Status_Range at index 21 supplies the label in front of it.
    /// </summary>
    public static string Status_RangeTo_4428D15E872441BD98C6464393C761F9
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// to
				return TextArray[20];
			} 
		}
			
    public static string Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Range
				return TextArray[21];
			} 
		}
			
    public static string Button_DisableKeyframes_3322026A1515411F8EB375DD6903C3AA
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Disable Keyframes
				return TextArray[22];
			} 
		}
			
    public static string Button_RenameMedia_7A02D46B668843458A1B14F04E2807AC
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Rename Media
				return TextArray[23];
			} 
		}
			
    /// <summary>
    /// Indices 24, 25 and 26 form the three options High, Medium and Low, read by this property and
    /// the next two.
    /// </summary>
    public static string ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// High
				return TextArray[24];
			} 
		}
			
    public static string ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Medium
				return TextArray[25];
			} 
		}
			
    public static string ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Low
				return TextArray[26];
			} 
		}
			
    /// <summary>
    /// Index 27: the left/right orientation label; index 38 holds the top/bottom label.
    /// </summary>
    public static string Standard_Left_Right_EE80BD8D831D431692F6275561A356FF
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Left/Right
				return TextArray[27];
			} 
		}
			
    /// <summary>
    /// Index 28: the overwrite question shown when an output file already exists.
    /// </summary>
    public static string Dialog_OverwriteFile_4DD86998496749E0A80E8F0AADFE416E
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// The file already exists, do you want to overwrite?
				return TextArray[28];
			} 
		}
			
    public static string Title_Information_58C9BE9A8F304891AFA16494DC05C8D8
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Information
				return TextArray[29];
			} 
		}
			
    public static string Button_ExportMedia_DFE8E29E05DC4B72BB7E453EBCB400D5
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Export Media
				return TextArray[30];
			} 
		}
			
    public static string Button_AddKeyframes_B3920AA20CD14AD6AE39ABCA9646DB0E
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Add Keyframes
				return TextArray[31];
			} 
		}
			
    public static string Status_TopFieldFirst_06D3FEA5D7F24C57928B2C8F0CEA3B85
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Upper Field First
				return TextArray[32];
			} 
		}
			
    /// <summary>
    /// Index 33: the progressive-scan status, the third of the field-order labels.
    /// </summary>
    public static string Status_ProgressiveVideo_CB5664A6E21A41CAAED27442F5E5CB3A
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Progressive
				return TextArray[33];
			} 
		}
			
    public static string Standard_RecordingDate_AA33CFA8F59F45EFA85F8A712692682F
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Recording date
				return TextArray[34];
			} 
		}
			
    public static string Standard_Name_BE7F93AB276A459B884F5EA84A03EE24
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Name
				return TextArray[35];
			} 
		}
			
    /// <summary>
    /// Index 36: message for a selected export drive that is absent or protected.
    /// </summary>
    public static string Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// The selected export drive is not present or protected.
				return TextArray[36];
			} 
		}
			
    public static string Button_ApplyPreset_0F66ADC3FF584E5F91C5FDAF7B46691A
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Apply Preset
				return TextArray[37];
			} 
		}
			
    public static string Standard_Top_Bottom_E6FF3BCCC4CC445DBE42DF13D15C4146
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Top/Bottom
				return TextArray[38];
			} 
		}
			
    public static string Button_OrderMedia_C1D966D5FD3248E5993D4B0203895053
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Reorder media
				return TextArray[39];
			} 
		}
			
    /// <summary>
    /// Index 40: the restart request; its line break sits at a different point in each language's
    /// text.
    /// </summary>
    public static string Dialog_RestartApp_A89471E733B9450B86E49B648D4F6FFD
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Please close and restart the application\nafter the codecs have been installed.
				return TextArray[40];
			} 
		}
			
    public static string Button_ImportMedia_7AF162E8C2EA41F0B41FD9ACA9C99FAB
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Import Media
				return TextArray[41];
			} 
		}
			
    public static string Button_Reset_5DDB5FEC11E04AB8BD74050B37563C86
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Reset
				return TextArray[42];
			} 
		}
			
    /// <summary>
    /// Index 43, the highest index any property reads. Every table, including the placeholder one,
    /// therefore needs at least 44 entries, or this getter would throw IndexOutOfRangeException.
    /// </summary>
    public static string Dialog_ClosePrgsAndTryAgain_E6CA35FB15774C96BAA519AE7CD7B6E3
		{
			[System.Diagnostics.DebuggerStepThrough] 
			get {
				// Please close all other programs and try again.
				return TextArray[43];
			} 
		}

  }

}
