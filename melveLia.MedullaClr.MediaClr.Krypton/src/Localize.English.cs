/*
 * Chooses and builds the text table that supplies the UI strings for the current language.
 * CreateTextArray reads the two-letter language and country codes from pSystemClr.Localize. It
 * tests the joined language+country code first and the language alone after that, then returns the
 * array made by one of the per-language CreateTextArray_ builders that this partial class holds.
 * Texts are addressed by position, so the English table built here, with its 300 entries, fixes
 * what each index from 0 to 299 means.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public static partial class Localize
    {
        /// <summary>
        /// Cached text table, filled on the first read of TextArray and kept for the rest of the
        /// process. A later change of the UI language is not picked up until restart.
        /// </summary>
        private static string[] mTextArray;

        /// <summary>
        /// Picks one complete text table from the UI language and country. The language+country
        /// checks come before the language checks, so "zh" cannot claim Taiwan before zhtw is
        /// tested. There is no German table: German, like every language without a table of its
        /// own, gets English.
        /// </summary>
        private static string[] CreateTextArray()
        {
            // Both codes are read fresh on each call. If either is null, the concatenation below
            // treats it as empty. The static string.Equals returns false for a null first argument
            // instead of throwing, so a null language falls through every test to the
            // IsNullOrEmpty check near the end.
            string lang = pSystemClr.Localize.TwoLetterLanguageName;
            // If the country comes back empty, for example "zh" with "", then lc is just "zh".
            // That misses all three combined tests and is caught later by the bare "zh" test.
            string country = pSystemClr.Localize.TwoLetterCountryName;
            // The two codes are joined without a separator, e.g. "zh" and "TW" give "zhTW", which
            // matches "zhtw" below because the comparisons ignore case.
            string lc = lang + country;

            // The whole joined string must match. Casing does not matter, so "ZHcn" matches, but
            // any extra characters do: a longer language or region code never equals any of these
            // three values.
            if (string.Equals(lc, "zhcn", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();
            // Only Taiwan is routed to the traditional table by this test. For example, "zh" with
            // "HK" gives "zhHK", which misses here and ends at the bare "zh" test, and that test
            // returns the simplified table.
            if (string.Equals(lc, "zhtw", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhtw();
            // Korean is matched here for "ko" plus "KR". Korean with any other country, or with
            // none, still gets the same table from the bare "ko" test further down.
            if (string.Equals(lc, "kokr", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();

            // From here on only the language is tested, so any country without its own table gets
            // the plain language table, e.g. es-MX gets Spanish and pt-BR gets Portuguese.
            if (string.Equals(lang, "en", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_en();
            // Each language test compares against its own distinct codes, so no two of them can
            // match the same value, and their order among themselves does not change the result.
            // Only the combined tests above must stay ahead of the bare "zh" and "ko" tests.
            if (string.Equals(lang, "es", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_es();
            // Dutch is matched on the language alone, so "nl" with "BE" returns the same table as
            // "nl" with "NL".
            if (string.Equals(lang, "nl", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_nl();
            if (string.Equals(lang, "pl", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pl();
            // French for any country: fr-CA and fr-CH both reach the same table as fr-FR.
            if (string.Equals(lang, "fr", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_fr();
            // Italian, including it-CH, since the country code is not looked at here.
            if (string.Equals(lang, "it", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_it();
            if (string.Equals(lang, "pt", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_pt();
            // Japanese has no combined check above, so "ja" with any country, or with none,
            // returns here.
            if (string.Equals(lang, "ja", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ja();
            // The comparison uses the invariant culture rather than the current one. An upper-case
            // "TR" therefore still matches, whatever casing rules the current culture would apply.
            if (string.Equals(lang, "tr", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_tr();
            // Russian for "ru" with any country, for example ru-KZ as well as ru-RU.
            if (string.Equals(lang, "ru", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_ru();
            // Swedish is matched on the language only, so Swedish with the country FI gets this
            // table. Finnish is a separate "fi" test further down.
            if (string.Equals(lang, "sv", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_sv();
            // Norwegian comes as "no", or as "nb" (Bokmål) and "nn" (Nynorsk); all three share
            // one table.
            if (string.Equals(lang, "no", System.StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(lang, "nb", System.StringComparison.InvariantCultureIgnoreCase)
                || string.Equals(lang, "nn", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_no();
            // Danish is not part of the Norwegian group above; "da" gets its own table, while
            // "no", "nb" and "nn" share one.
            if (string.Equals(lang, "da", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_da();
            if (string.Equals(lang, "fi", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_fi();
            // A bare "zh" with any other country, or with none, gets the simplified table.
            if (string.Equals(lang, "zh", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_zhcn();
            // A bare "ko" gets the Korean table whatever the country is.
            if (string.Equals(lang, "ko", System.StringComparison.InvariantCultureIgnoreCase))
                return CreateTextArray_kokr();

            // No language at all (the invariant culture) gets the "?n?" marker table, so every
            // text shows its index. Any other language falls back to English.
            if (string.IsNullOrEmpty(lang))
                return CreateTextArray_NULL();
            // Reached by any non-empty language not tested above. For example, "hu" fails every
            // comparison, is not empty, and gets English here. Each builder call allocates a new
            // array, so calling CreateTextArray again repeats the whole selection and allocation.
            return CreateTextArray_en();
        }

        /// <summary>
        /// English table. Like every other table it holds exactly 300 entries in the same order:
        /// entry n is the text of the accessor that reads TextArray[n]. Multi-line texts break
        /// with "\r\n" followed by the same indentation the other tables use.
        /// </summary>
        private static string[] CreateTextArray_en()
        {
            // Each "// n" line sits just before entry n, so an entry's index is the nearest marker
            // above plus the entries between them. For example, "Cancel" is 19, the last entry
            // before "// 20". Several texts repeat at different indexes: "Video" at 110, 147 and
            // 245, and "Export media" at 98, 228 and 229. Each index is its own slot, so deleting
            // a repeat would shift every later entry and pair accessors with the wrong texts.
            // Entry 130 contains a "{0}" placeholder in .NET composite-format style, and the
            // escaped quotes around it are part of the text.
            return new string[] {
                "Restore changes",
                "Usage time expires soon",
                "Extras",
                "Spherical",
                "Width",
                "Purchase full version",
                "Required audio/video codec not installed.\r\n      Please click OK to install the recommended codec package.",
                "Use custom size",
                "Use video",
                "Enter activation code",
                // 10
                "Load",
                "Import team project",
                "Mouse wheel moves the timecodes forward",
                "Version history",
                "Increase speed",
                "Next »",
                "Create team project",
                "Drag media to the black area or\r\n      click here to open media",
                "Ready media",
                "Cancel",
                // 20
                "Set the work area start point to the current time",
                "Input device",
                "The currently selected export mode will create a separate video file for each video clip when you start the export.\r\n\r\n      Should the export mode be preselected to create all current video clips as one common video file?",
                "Sets the timeline end point to the current time.",
                "Append project",
                "Bottom field first",
                "If the problem persists, please contact your dealer or\r\n      customerservice@vendor.example and give us the details of your purchase.",
                "Set the work area end point to the current time",
                "Total media",
                "Current device status",
                // 30
                "Playback speed\r\n\r\n      Click: increase\r\n      Shift+click: decrease\r\n      Ctrl+click: normal",
                "Size",
                "Could not connect to www.vendor.example.\r\n      Please check:\r\n      - The firewall settings for this program.",
                "Go to the next keyframe",
                "Interpupillary distance",
                "Double-click to show the message",
                "Filter",
                "Timeline",
                "Get more usage time",
                "There has been no online validation for a long time. The activation will expire soon.",
                // 40
                "Set",
                "Enable/disable keyframes",
                "Deactivate",
                "Source files",
                "Always open at startup",
                "Frames",
                "by overwriting",
                "Add preset",
                "Clear",
                "Only export the time range limited by the work area.",
                // 50
                "Scan mode",
                "larger file size",
                "New",
                "Repeat playback",
                "Usage time has expired.\r\n      Please read on to find out how you can continue using the product.",
                "Clear media bin",
                "Print",
                "Some media files cannot be found.\r\n      You can fix this by choosing an alternative path.",
                "Redo",
                "Create project backup files",
                // 60
                "View source",
                "Select the format in which the media will be exported.",
                "Download installer",
                "Color range",
                "Timeline display mode",
                "Save interval",
                "Try to activate now",
                "Then take the USB stick to the computer that is connected to the Internet.\r\n      On the storage device you will find a folder with the name of the product.\r\n      Run the verification program and wait until it has finished.\r\n      Then take the USB stick and come back to this computer.\r\n      Finally, press the \"Load\" button to complete the process.",
                "Properties",
                "Setup",
                // 70
                "Vertical comparison",
                "Frame rate",
                "Skip",
                "Title",
                "Folder",
                "Audio",
                "Seconds",
                "The product usage time has expired.",
                "Keep the position within the work area.",
                "Select folder",
                // 80
                "Safe area",
                "Name",
                "Click here to go to the online store...",
                "Save the opened file(s) in the same folder with a suffix added to the name",
                "computationally intensive",
                "Insert keyframes at the work area boundaries.",
                "The offline process lets you activate and deactivate the product using another computer. This is the only way to activate the product if your computer is not connected to the Internet.\r\n\r\n      First, press the \"Save\" button to save the required files to a USB stick.\r\n      (You can also select another storage device.)",
                "Use standard frame rates",
                "Click to play",
                "Open project",
                // 90
                "Error",
                "Select all",
                "Add/remove keyframe",
                "Folder path",
                "Dynamics",
                "Unnamed timeline",
                "Trimming mode\r\n      Checked:\r\n\r\n      Edit the clip IN and OUT points.\r\n      Clip durations can be changed.\r\n      Unchecked:\r\n\r\n      Select the IN and OUT points of the area.\r\n      Clip durations do not change.\r\n      For a better overview, only the selected clip range is used.\r\n      The timeline is cut to the clip IN and OUT points.",
                "Scene changes are detected during video import.\r\n      Each scene is saved as a video clip.",
                "Export media",
                "No new messages",
                // 100
                "Messages",
                "Encryption",
                "No editable layer selected.",
                "Right pedal",
                "File does not exist",
                "File",
                "Add timeline",
                "Export all selected media of the media bin into one file.",
                "Paste",
                "This code has already been activated on another computer.\r\n      It cannot be used here until it has been deactivated on the other computer.",
                // 110
                "Video",
                "Cut the video clip at the current time.\r\n\r\n      The time marker must be inside the trimming area.",
                "Aspect ratio",
                "Destination folder for the export",
                "Destination files",
                "Image",
                "Edit effects",
                "Save",
                "To source folder",
                "Password",
                // 120
                "Update preset",
                "Time Offset",
                "Disabled",
                "The license is activated by the manufacturer.\r\n      A connection to www.vendor.example is being established.\r\n      You may need to allow this in your firewall.",
                "Format",
                "In",
                "Please check:\r\n      Did you run the verification program from the storage device?\r\n      Is the USB storage device connected to this computer again?",
                "Mapping",
                "Horizontal comparison",
                "Timeline details",
                // 130
                "Restore the \"{0}\" presets",
                "Enable",
                "The time stamp of the original video is also used for the new video.",
                "Backup path",
                "Presets",
                "Frame Packing",
                "Latitude",
                "Standard",
                "Use original frame rate",
                "Edit timeline start/end point",
                // 140
                "Range",
                "All",
                "Sets the timeline start point to the current time.",
                "Codec",
                "Undo changes",
                "Activate",
                "Delete",
                "Video",
                "Go to the online store",
                "High",
                // 150
                "Camera Type",
                "Unlock",
                "Media navigation with the numeric keypad",
                "This function is only available in the extended version.",
                "Next",
                "Apply",
                "Select file",
                "Minutes",
                "Media to be created",
                "Medium",
                // 160
                "Histogram",
                "Speed",
                "Save project",
                "Low",
                "Activate with code",
                "Close",
                "Invalid activation code",
                "Recent files",
                "Orientation",
                "There has been no online validation for a long time.\r\n      The activation has therefore been disabled!",
                // 170
                "Out",
                "Height",
                "Scan mode",
                "Description",
                "Files",
                "Save all opened files as one common destination file",
                "Left/Right",
                "Work area",
                "Video clip properties",
                "Deactivation could not be performed.",
                // 180
                "Product deactivation",
                "as a copy",
                "Practical adaptations",
                "Specifies whether time is measured from the beginning or from the end.",
                "Tutorial",
                "Trim points",
                "Reactivate now",
                "Add folder",
                "Tutorials",
                "Hours",
                // 190
                "Finished",
                "Zoom timeline out",
                "Information",
                "Once the usage time expires, the product can no longer be used.\r\n      To prevent this, just click the button (1) to increase the usage time.",
                "Rename",
                "This function is deactivated when a team project is used.",
                "Left pedal",
                "Optimized media",
                "Save current file",
                "Use audio",
                // 200
                "Deactivating releases the activation code.\r\n      It can then be used on another computer.",
                "Empty",
                "Source file",
                "Click the button (1) to go to the online store.\r\n      Buy more usage time and come back to this page.\r\n      Finally, press the button (2) to complete the process.",
                "Destination file",
                "Loading",
                "Only work area",
                "recommended",
                "Recording date",
                "Name",
                // 210
                "Import",
                "Type",
                "Select unchecked items",
                "No destination folder needed",
                "Activation could not be performed.",
                "Combine videos",
                "The activation code upgrades the demo version to the full version.",
                "Timelines",
                "Remind me later",
                "Show additional forensic information",
                // 220
                "Edit",
                "Device",
                "Magnetic snap mode",
                "smaller file size",
                "Cut",
                "Loading failed",
                "Folder does not exist",
                "Edit format settings",
                "Export media",
                "Export media",
                // 230
                "Activate",
                "Zoom timeline in",
                "File name",
                "Color space",
                "Undo",
                "No destination path set!",
                "Pedal swing",
                "No input device enabled!",
                "Play",
                "Close",
                // 240
                "Color",
                "Keep file date",
                "Duration",
                "Copy",
                "Top field first",
                "Video",
                "Successfully deactivated",
                "This function is only available after the product has been activated.",
                "Longitude",
                "Top/Bottom",
                // 250
                "Media bin",
                "Save log",
                "Go to the previous keyframe",
                "Quality",
                "Show",
                "Import media files",
                "Automatic",
                "View result",
                "Export all items of the media bin",
                "Select checked items",
                // 260
                "Timeline with time range visualization",
                "Frame rate",
                "Source path",
                "Disable",
                "Progressive",
                "Media file",
                "Reactivation required",
                "Video trimming",
                "Save",
                "The function was blocked by a logical criterion!\r\n\r\n      The reason may be:",
                // 270
                "Set the clip end point to the current time",
                "Update available",
                "Continue with demo version",
                "Import media",
                "Help",
                "Assignment",
                "Export",
                "Set the clip start point to the current time",
                "Scene detection",
                "Removes all keyframes within the work area.",
                // 280
                "Layout",
                "Reset",
                "New project",
                "Audio",
                "OK",
                "Also save the log as a PDF file",
                "Use custom frame rate",
                "« Back",
                "There are no keyframes in the work area.",
                "Settings",
                // 290
                "Export files to another directory",
                "Remaining time",
                "Save the opened file(s) to a new folder with the same name",
                "Ambiguous value",
                "Successfully unlocked!",
                "Only 2 seconds of video can be exported in the demo version.",
                "Save project as",
                "Style",
                "Container",
                "Second video"};
        }
    }
}
