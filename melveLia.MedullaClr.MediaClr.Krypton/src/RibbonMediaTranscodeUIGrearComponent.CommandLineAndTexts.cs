/*
 * Reads the process command line, adds existing media files and folders to MediaBinSource and
 * opens project files through ProjectManager. Adds the about, help, tutorial, news, update and
 * undo/redo buttons to the ribbon and wires their click handlers. Localizes the labels, tooltips
 * and images of the linked ribbon and form controls, fills the export quality list and the export
 * folder list, and lets a folder browser change MediaTranscodeService's target folder.
 * DetectLocalizedFileName finds localized files by probing folders next to the main assembly,
 * trying folder layouts and culture names in a fixed order. The Load, Initialize and click methods
 * throw when a service they need is null, while the Create methods do nothing when Ribbon is null.
 */
#pragma warning disable CS8625

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;
    using melveLia.pSystemClr;
    using System.Runtime.Versioning;
    using melveLia.MedullaClr;
    using System.Diagnostics.CodeAnalysis;
    using ComponentFactory.Krypton.Toolkit;
    using ComponentFactory.Krypton.Ribbon;
    using melveLia.MedullaClr.MediaClr;
    using melveLia.MedullaClr.MediaClr.Service;
    using melveLia.MedullaClr.MediaClr.FormControls;
    using melveLia.MedullaClr.MediaClr.Krypton.Properties;

    /// <summary>
    /// RibbonMediaTranscodeUIGrearComponent
    /// </summary>
    public partial class RibbonMediaTranscodeUIGrearComponent : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize, melveLia.MedullaClr.MediaClr.Service.IAppKeyCodeHandler
    {
        /// <summary>
        /// Collects media paths from the command line and hands them to MediaBinSource in one
        /// AddMediaRange call, which is made only when at least one path qualified.
        /// </summary>
        private void LoadStartupMediaFromArgs()
        {
            if (this.MediaBinSource == null)
            {
                throw new System.NullReferenceException(nameof(this.MediaBinSource));
            }
            List<string> itemReferences = new List<string>();
            string[] args = System.Environment.GetCommandLineArgs();
            // Starts at 1 because GetCommandLineArgs puts the program path at index 0.
            for (int index = 1; index < args.Length; ++index)
            {
                if (!string.IsNullOrEmpty(args[index]))
                {
                    // Arguments starting with '-' are treated as options and skipped. Empty
                    // arguments are filtered first, so indexing the first character cannot fail.
                    if (args[index][0] != '-')
                    {
                        string path = args[index];
                        string suffix = System.IO.Path.GetExtension(path);
                        bool take = false;
                        // A path without an extension is taken only if it is rooted, so
                        // "C:\Videos" can qualify as a folder but a bare relative word such as
                        // "clip" never does.
                        if (string.IsNullOrEmpty(suffix))
                        {
                            if (System.IO.Path.IsPathRooted(path))
                            {
                                take = true;
                            }
                        }
                        else
                        {
                            // GetExtension returns the extension with its leading dot. Each
                            // pattern entry loses its first character before the comparison, so an
                            // entry of the form "*.mkv" matches ".mkv". The comparison ignores
                            // case, so ".MKV" matches as well.
                            string[] mediaSuffixs = MedullaMedia.MediaSuffixPattern.Split(';');
                            for (int i = 0; i < mediaSuffixs.Length; ++i)
                            {
                                string mediaSuffix = mediaSuffixs[i].Substring(1);
                                if (string.Equals(suffix, mediaSuffix, System.StringComparison.InvariantCultureIgnoreCase))
                                {
                                    take = true;
                                    break;
                                }
                            }
                        }
                        if (take)
                        {
                            // Even a path that passes the name checks is added only if it exists
                            // as a file or a directory, resolved against the current working
                            // directory when it is relative.
                            if (System.IO.File.Exists(path) || System.IO.Directory.Exists(path))
                            {
                                itemReferences.Add(path);
                            }
                        }
                    }
                }
            }
            if (itemReferences.Count > 0)
            {
                this.MediaBinSource.AddMediaRange(itemReferences);
            }
        }

        /// <summary>
        /// Opens project files named on the command line. A single file is loaded directly, and
        /// several files are merged into one new project in command-line order.
        /// </summary>
        private void LoadStartupProjectFromArgs()
        {
            if (this.ProjectManager == null)
            {
                throw new System.NullReferenceException(nameof(this.ProjectManager));
            }
            string[] projectOpenSuffixs = GetProjectOpenSuffixes();
            List<string> checkedNames = new List<string>();
            string[] args = System.Environment.GetCommandLineArgs();
            for (int index = 1; index < args.Length; ++index)
            {
                if (!string.IsNullOrEmpty(args[index]))
                {
                    if (args[index][0] != '-')
                    {
                        string path = args[index];
                        // Only existing files are considered, and CheckProjectFileName decides
                        // against the suffix list from GetProjectOpenSuffixes, so a folder
                        // argument never counts as a project.
                        if (System.IO.File.Exists(path))
                        {
                            if (CheckProjectFileName(path, projectOpenSuffixs))
                            {
                                checkedNames.Add(path);
                            }
                        }
                    }
                }
            }
            if (checkedNames.Count > 0)
            {
                // The recent-names list is loaded only when there is a project to open and the
                // list is still empty, so any names already loaded are not reloaded.
                if (this.ProjectManager.RecentNames.Count == 0)
                {
                    this.ProjectManager.LoadRecentName();
                }
            }
            if (checkedNames.Count == 1)
            {
                // showIfForeign is passed as false for this single command-line file.
                this.ProjectManager.InteractiveLoadProjectFile(checkedNames[0], showIfForeign: false);
            }
            else if (checkedNames.Count > 1)
            {
                // With two or more files, a fresh project is created first and each file is then
                // appended to it, rather than one file replacing another.
                this.ProjectManager.InteractiveNewProject();
                foreach (string path in checkedNames)
                {
                    this.ProjectManager.InteractiveAppendProjectFile(path);
                }
            }
        }

        /// <summary>
        /// Copies the check state of the scene detection button into UseSceneDetection. When the
        /// button is null, UseSceneDetection keeps its current value.
        /// </summary>
        private void UpdateSceneDetectionState()
        {
            if (this.RibbonSceneDetectionCheckButton != null)
            {
                this.UseSceneDetection = this.RibbonSceneDetectionCheckButton.Checked;
            }
        }

        /// <summary>
        /// Adds an info icon to the ribbon's button specs that opens the about dialog. The icon is
        /// sized from RibbonButtonSpecsPadding and RibbonButtonSpecsSize.
        /// </summary>
        private void CreateRibbonAboutButton()
        {
            if (this.Ribbon == null)
            {
                return;
            }

            ButtonSpecAny spec = new ButtonSpecAny
            {
                Image = HighDpiSupport.ToPixelDisplay(this.RibbonButtonSpecsPadding, this.RibbonButtonSpecsSize, Resources.Flat_info_s32),
            };
            spec.Click += this.AboutButtonSpecAny_Click;
            this.Ribbon.ButtonSpecs.Add(spec);
        }

        /// <summary>
        /// Shows the about dialog modally, owned by ApplicationMainForm, and throws when that form
        /// is not set.
        /// </summary>
        private void AboutButtonSpecAny_Click(object? sender, EventArgs e)
        {
            Medulla.VerboseEvent("Ribbon: AboutButton_Click");
            if (this.ApplicationMainForm == null)
            {
                throw new System.NullReferenceException(nameof(this.ApplicationMainForm));
            }
            FormAbout.ShowModalDialog(this.ApplicationMainForm, this.ApplicationService);
        }

        /// <summary>
        /// Adds a help icon to the ribbon's button specs, sized the same way as the about icon, and
        /// routes clicks to ShowHelp.
        /// </summary>
        private void CreateRibbonHelpButton()
        {
            if (this.Ribbon == null)
            {
                return;
            }

            ButtonSpecAny spec = new ButtonSpecAny
            {
                Image = HighDpiSupport.ToPixelDisplay(this.RibbonButtonSpecsPadding, this.RibbonButtonSpecsSize, Resources.Flat_help_s32),
            };
            spec.Click += this.HelpButtonSpecAny_Click;
            this.Ribbon.ButtonSpecs.Add(spec);
        }

        private void HelpButtonSpecAny_Click(object? sender, EventArgs e)
        {
            Medulla.VerboseEvent("Ribbon HelpButton_Click");
            this.ShowHelp();
        }

        /// <summary>
        /// Adds a lightbulb icon with a localized tooltip body that opens the tutorial list.
        /// AllowInheritToolTipTitle lets the tooltip take its title from the spec.
        /// </summary>
        private void CreateRibbonTutorialButton()
        {
            if (this.Ribbon == null)
            {
                return;
            }

            ButtonSpecAny spec = new ButtonSpecAny
            {
                Image = HighDpiSupport.ToPixelDisplay(this.RibbonButtonSpecsPadding, this.RibbonButtonSpecsSize, Resources.Flat_lightbulb_s32),
            };
            spec.Click += this.TutorialButtonSpecAny_Click;
            spec.ToolTipBody = Localize.Standard_Tutorials_6BE3E196FAE0470EB1B6BA3A33E250D4;
            spec.AllowInheritToolTipTitle = true;
            this.Ribbon.ButtonSpecs.Add(spec);
        }

        /// <summary>
        /// Throws when ApplicationMainForm is null, before ShowTutorialListWindow is reached.
        /// </summary>
        private void TutorialButtonSpecAny_Click(object? sender, EventArgs e)
        {
            Medulla.VerboseEvent("Ribbon: TutorialButton_Click");
            if (this.ApplicationMainForm == null)
            {
                throw new System.NullReferenceException(nameof(this.ApplicationMainForm));
            }
            this.ShowTutorialListWindow();
        }

        /// <summary>
        /// Sends the support email through FormAbout, passing ApplicationService.
        /// </summary>
        private void EmailButtonSpecAny_Click(object? sender, EventArgs e)
        {
            Medulla.VerboseEvent("EmailButtonSpecAny_Click");
            FormAbout.SendSupportEmail(this.ApplicationService);
        }

        /// <summary>
        /// Adds a news button without an image and keeps it in mRibbonNewsButton. It is added
        /// hidden, so it stays invisible until Visible is set on that field.
        /// </summary>
        private void CreateRibbonNewsButton()
        {
            if (this.Ribbon == null)
            {
                return;
            }

            ButtonSpecAny spec = new ButtonSpecAny();
            spec.Click += this.NewsButtonSpecAny_Click;
            spec.AllowInheritToolTipTitle = true;
            spec.Visible = false; 
            // The spec draws with the Command palette style and a black ColorMap.
            spec.ColorMap = Color.Black;
            spec.Style = PaletteButtonStyle.Command;
            spec.ToolTipBody = Localize.Standard_Messages_BF9E4A4012214ECD8BB2A4C91E5EB572;
            this.Ribbon.ButtonSpecs.Add(spec);
            mRibbonNewsButton = spec;
        }

        /// <summary>
        /// Opens the news window on click.
        /// </summary>
        private void NewsButtonSpecAny_Click(object? sender, EventArgs e)
        {
            Medulla.VerboseEvent("NewsButton_Click");
            this.ShowNewsWindow();
        }

        /// <summary>
        /// Creates undo and redo buttons in the ribbon's quick access toolbar and keeps them in
        /// mQATUndoButton and mQATRedoButton. Both are bound to Ctrl+Z and Ctrl+Y.
        /// </summary>
        private void CreateRibbonUndoButtons()
        {
            if (this.Ribbon == null)
            {
                return;
            }

            this.mQATUndoButton = new KryptonRibbonQATButton();
            this.mQATRedoButton = new KryptonRibbonQATButton();

            this.mQATUndoButton.Image = Properties.Resources.Flat_undo_s16;
            this.mQATRedoButton.Image = Properties.Resources.Flat_redo_s16;
            this.mQATUndoButton.ShortcutKeys = Keys.Control | Keys.Z;
            this.mQATRedoButton.ShortcutKeys = Keys.Control | Keys.Y;

            this.mQATUndoButton.Text = Localize.Button_Undo_EAF9C9C1FFF4450BBC907B1F4BA79E07;
            this.mQATRedoButton.Text = Localize.Button_Redo_AC24E51DC5424A208BE5232E184E9434;

            SetTooltipText(this.mQATUndoButton, Localize.ToolTip_Undo_BAB90D684CE949949B21F4263B6E5269);
            SetTooltipText(this.mQATRedoButton, Localize.ToolTip_Redo_1A518E004463414B8F589A0CD6073FF1);

            this.mQATUndoButton.Click += this.QATUndoButton_Click;
            this.mQATRedoButton.Click += this.QATRedoButton_Click;

            // Undo is added before Redo, so it appears first in the toolbar.
            this.Ribbon.QATButtons.AddRange(
                new System.ComponentModel.Component[]
                {
                    this.mQATUndoButton,
                    this.mQATRedoButton,
                }
            );
        }

        /// <summary>
        /// Runs Undo inside a WaitCursorSpan that ends when the using block exits. When UndoService
        /// is null the click does nothing beyond logging.
        /// </summary>
        private void QATUndoButton_Click(object? sender, EventArgs e)
        {
            Medulla.VerboseEvent("Ribbon: UndoButton_Click");
            using (new WaitCursorSpan())
            {
                this.UndoService?.Undo();
            }
        }

        /// <summary>
        /// The redo counterpart of the undo handler, with the same span and the same null
        /// behaviour.
        /// </summary>
        private void QATRedoButton_Click(object? sender, EventArgs e)
        {
            Medulla.VerboseEvent("Ribbon: RedoButton_Click");
            using (new WaitCursorSpan())
            {
                this.UndoService?.Redo();
            }
        }

        /// <summary>
        /// Adds a hidden standalone button for pending updates and keeps it in
        /// mUpdateAvailableButtonSpecAny. No click handler is attached here.
        /// </summary>
        private void CreateRibbonUpdateAvailableButton()
        {
            if (this.Ribbon == null)
            {
                return;
            }

            this.mUpdateAvailableButtonSpecAny = new ButtonSpecAny
            {
                Style = PaletteButtonStyle.Standalone,
                Image = Resources.Flat_downloading_updates_s16,
                Visible = false,
            };
            this.Ribbon.ButtonSpecs.Add(this.mUpdateAvailableButtonSpecAny);
        }

        /// <summary>
        /// Builds one candidate path under the main assembly's folder and returns its full path, or
        /// null when no file exists there. Mode 0 (and any unknown mode) gives
        /// dir\Resources\loc\file, mode 1 gives dir\loc\file, mode 2 gives dir\file and mode 3
        /// gives dir\Resources\file.
        /// </summary>
        private static string? GetFileViaLoc(string fileName, string loc, int mode)
        {
            string folderPath = Path.GetDirectoryName(FormAbout.MainAssembly.Location);
            // Forward slashes are turned into the platform separator, so callers may pass relative
            // names such as "docs/help.chm".
            fileName = fileName.Replace('/',Path.DirectorySeparatorChar);
            switch (mode)
            {
                case 0:
                default:
                    folderPath = Path.Combine(folderPath, "Resources");
                    folderPath = Path.Combine(folderPath, loc);
                    folderPath = Path.Combine(folderPath, fileName);
                    break;
                case 1:
                    folderPath = Path.Combine(folderPath, loc);
                    folderPath = Path.Combine(folderPath, fileName);
                    break;
                case 2:
                    folderPath = Path.Combine(folderPath, fileName);
                    break;
                case 3:
                    folderPath = Path.Combine(folderPath, "Resources");
                    folderPath = Path.Combine(folderPath, fileName);
                    break;
            }
            // Only files count, so a directory of the same name is not returned.
            if (!File.Exists(folderPath))
            {
                return null;
            }

            try
            {
                // FileInfo.FullName gives the absolute, normalized form of the combined path. Any
                // exception here is logged and turns into a null result rather than propagating.
                FileInfo fileInfo = new FileInfo(folderPath);
                return fileInfo.FullName;
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
            return null;
        }

        /// <summary>
        /// Tries culture names from most to least specific within one folder layout and stops at
        /// the first hit. For example, with UI culture "de-AT" the order is the two ISO names, then
        /// "de-AT", then its parent "de", then "en" and finally "de".
        /// </summary>
        private static string? GetFileViaLoc(string fileName, int mode)
        {
            string? fileFound = null;
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, melveLia.pSystemClr.Localize.TwoLetterISOName, mode);
            }
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, melveLia.pSystemClr.Localize.TwoLetterLanguageName, mode);
            }
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, Thread.CurrentThread.CurrentUICulture.Name, mode);
            }
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, Thread.CurrentThread.CurrentUICulture.Parent.Name, mode);
            }
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, "en", mode);
            }
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, "de", mode);
            }
            return fileFound;
        }

        /// <summary>
        /// Tries the four folder layouts in order 0, 3, 1, 2, with every culture fallback inside
        /// each layout. Resources\&lt;culture&gt; therefore beats Resources, which beats
        /// &lt;culture&gt; next to the assembly, which beats the assembly folder itself. Returns
        /// null when nothing exists.
        /// </summary>
        public static string? DetectLocalizedFileName(string fileName)
        {
            string? fileFound = null;
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, 0);
            }
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, 3);
            }
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, 1);
            }
            if (string.IsNullOrEmpty(fileFound))
            {
                fileFound = GetFileViaLoc(fileName, 2);
            }
            return fileFound;
        }

        /// <summary>
        /// Takes several candidate names and returns the first one that resolves, checking each
        /// name through all layouts and cultures before moving to the next. An empty argument list
        /// returns null.
        /// </summary>
        public static string? DetectLocalizedFileName(params string[] fileName)
        {
            foreach (string c in fileName)
            {
                string? w = DetectLocalizedFileName(c);
                if (!string.IsNullOrEmpty(w))
                {
                    return w;
                }
            }
            return null;
        }

        /// <summary>
        /// Points HelpProvider at the localized copy of HelpFileName. When no copy is found,
        /// HelpNamespace is set to null. When there is no provider or no file name, HelpNamespace
        /// is left unchanged.
        /// </summary>
        private void InitializeHelp()
        {
            if (this.HelpProvider != null)
            {
                if (!string.IsNullOrEmpty(this.HelpFileName))
                {
                    string? helpPath = DetectLocalizedFileName(this.HelpFileName);
                    this.HelpProvider.HelpNamespace = helpPath;
                }
            }
        }

        /// <summary>
        /// Applies localized text, tooltips and images to whichever linked ribbon and form controls
        /// are set. Each control is handled only when it is non-null, so any of them may be left
        /// unassigned.
        /// </summary>
        private void InitializeLinkedControls()
        {
            if (this.Ribbon != null)
            {
                this.Ribbon.RibbonAppButton.AppButtonText = Localize.Standard_File_0C425A44CFE648869E04074431CCF19E;
                this.Ribbon.RibbonStrings.RecentDocuments = Localize.Standard_RecentFiles_51ACA57F81D84D1FA53A144B912310F8;
            }

            if (this.RibbonImportMediaButton != null)
            {
                // The menu label gets "..." appended, and the small image reuses the large
                // 32-pixel image.
                this.mRibbonImportMediaButton.TextLine1 = Localize.Button_ImportMedia_2D7461E58A9F4249B74614AC2C3E5127 + "...";
                this.mRibbonImportMediaButton.ToolTipBody = Localize.ToolTip_ImportMedia_07ACA4D1D5F74FB49F9943ED2A66AA4B;
                this.mRibbonImportMediaButton.ImageLarge = Properties.Resources.Flat_add_file_s32;
                this.mRibbonImportMediaButton.ImageSmall = this.mRibbonImportMediaButton.ImageLarge;
                // The open-media context menu is attached only when the button is a split button,
                // so other button types get no drop-down.
                if (this.mRibbonImportMediaButton.ButtonType == GroupButtonType.Split)
                {
                    this.mRibbonImportMediaButton.KryptonContextMenu = this.openMediaContextMenu;
                }
            }

            if (this.RibbonClearSourceMediaBinButton != null)
            {
                this.mRibbonClearSourceMediaBinButton.TextLine1 = Localize.Button_Clear_6546011913A94C1B9EC6E0E15CB2B3AA;
                this.mRibbonClearSourceMediaBinButton.ToolTipBody = Localize.ToolTip_ClearMediaBin_43312C1DA4C244BB8AD545F1FFEFE89C;
                this.mRibbonClearSourceMediaBinButton.ImageSmall = Properties.Resources.Flat_Clear_s16;
                this.mRibbonClearSourceMediaBinButton.ImageLarge = Properties.Resources.Flat_Clear_s32;
            }

            if (this.RibbonStartExportButton != null)
            {
                this.mRibbonStartExportButton.TextLine1 = Localize.Button_ExportMedia_9A5740BC546F44B1B37E87AFD8510367;
                this.mRibbonStartExportButton.ToolTipBody = Localize.ToolTip_ExportCheckedItemes_BB3888D598684D83962F8A6E1D4B13B2;
                this.mRibbonStartExportButton.ImageLarge = Properties.Resources.Flat_export_s32;
                this.mRibbonStartExportButton.ImageSmall = Properties.Resources.Flat_export_s16;
            }

            if (this.ProjectMediaExportContextMenuItem != null)
            {
                this.mProjectMediaExportContextMenuItem.Text = Localize.Button_ExportMedia_9A5740BC546F44B1B37E87AFD8510367;
                this.mProjectMediaExportContextMenuItem.Image = Properties.Resources.Flat_export_s16;
            }

            if (this.ProjectMediaImportContextMenuItem != null)
            {
                this.mProjectMediaImportContextMenuItem.Text = Localize.Button_ImportMedia_2D7461E58A9F4249B74614AC2C3E5127;
                this.mProjectMediaImportContextMenuItem.Image = Properties.Resources.Flat_add_file_s16;
            }

            if (this.RibbonExportIntoDirCheckbox != null)
            {
                this.mRibbonExportIntoDirCheckbox.TextLine1 = Localize.Button_ExportFilesToDirectory_E3617BF866E14A3CB976FF62D59E821E;
            }

            if (this.RibbonExportCombineVideos != null)
            {
                this.RibbonExportCombineVideos.TextLine1 = Localize.Button_CombineVideos_8ECD5FB2BE6544D09E5EDA3D1A83E230;
                this.RibbonExportCombineVideos.ToolTipBody = Localize.ToolTip_ExportSelectedMediaBinAsSingleFile_AECE3E46808B4469A2D3E24E149A2C16;
            }

            if (this.RibbonSceneDetectionCheckButton != null)
            {
                // Forced to a check button so that its Checked state can be read by
                // UpdateSceneDetectionState.
                this.RibbonSceneDetectionCheckButton.ButtonType = GroupButtonType.Check;
                this.RibbonSceneDetectionCheckButton.ImageSmall = global::melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.EditCut16;
                this.RibbonSceneDetectionCheckButton.TextLine1 = Localize.Button_SceneDetection_60CA48E88232401AB1B0428E886FE542;
                this.RibbonSceneDetectionCheckButton.ToolTipBody = Localize.ToolTip_SceneDetection_A19CC83DE1654622980B39411AD64277;
            }

            if (this.CutAndAddClipButton != null)
            {
                this.CutAndAddClipButton.Values.Image = HighDpiSupport.ToPixelDisplay(Resources.Flat_scissors_16, Resources.Flat_scissors_32);
                // The text is cleared so the button shows only its icon, and the tooltip set below
                // carries the description. The 22x22 size is passed through HighDpiSupport.
                this.CutAndAddClipButton.Values.Text = "";
                this.CutAndAddClipButton.ButtonStyle = ButtonStyle.LowProfile;
                this.CutAndAddClipButton.Size = HighDpiSupport.ToPixelDisplay(new Size(22, 22));
                this.toolTip.SetToolTip(this.CutAndAddClipButton, Localize.ToolTip_CutAndAddClip_8A4AA648A8064DFD96D389F115941439);
            }

            if (this.TrimmingCheckButton != null)
            {
                this.TrimmingCheckButton.Values.Text = "";
                this.TrimmingCheckButton.ButtonStyle = ButtonStyle.LowProfile;
                // S32 sets the 24/48-pixel trim image and a 28x28 size scaled through
                // HighDpiSupport. S16, like any other value, sets no image and applies a fixed
                // 22x22 size.
                switch (this.TrimmingCheckButtonSize)
                {
                    case ButtonSizeType.S16:
                    default:
                        this.TrimmingCheckButton.Size = new Size(22, 22);
                        break;
                    case ButtonSizeType.S32:
                        this.TrimmingCheckButton.Values.Image = HighDpiSupport.ToPixelDisplay(Resources.Flat_film_trim_s24, Resources.Flat_film_trim_s48);
                        this.TrimmingCheckButton.Size = HighDpiSupport.ToPixelDisplay(new Size(28, 28));
                        break;
                }
                this.toolTip.SetToolTip(this.TrimmingCheckButton, Localize.ToolTip_TrimmingMode_E286C33D21F44A2E9F1FDF17C4AA3497);
            }

            if (RibbonExportUseSourceFileDateStamp != null)
            {
                RibbonExportUseSourceFileDateStamp.TextLine1 = Localize.Checkbox_KeepFileDate_7A7238C5FE214D398C6C8E9B01933DF7;
                RibbonExportUseSourceFileDateStamp.ToolTipBody = Localize.ToolTip_KeepFileDate_244AE259B2974970B24788EF3BFD5640;
            }

            if (RibbonExportOnlyWorkareaCheckbox != null)
            {
                RibbonExportOnlyWorkareaCheckbox.TextLine1 = Localize.Checkbox_OnlyWorkArea_C425B2A5C79641679CD92E08980A0B89;
                RibbonExportOnlyWorkareaCheckbox.ToolTipBody = Localize.ToolTip_OnlyWorkArea_43A4511999BD41CBA312B18EAF19A2D4;
            }

            if (RibbonSplitscreenSourceButton != null)
            {
                // The four split-screen view buttons are all made check buttons, each with its own
                // screen icon and label.
                RibbonSplitscreenSourceButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
                RibbonSplitscreenSourceButton.ImageSmall = Resources.Flat_screen_s16;
                RibbonSplitscreenSourceButton.TextLine1 = Localize.Button_ViewSource_91738D2011B74C6EA696F722140DA153;
            }
            if (RibbonSplitscreenTargetButton != null)
            {
                RibbonSplitscreenTargetButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
                RibbonSplitscreenTargetButton.ImageSmall = Resources.Flat_screen_full_s16;
                RibbonSplitscreenTargetButton.TextLine1 = Localize.Button_ViewResult_A4FB86D228084A72BE3BD33AB94A8355;
            }
            if (RibbonSplitscreenHorizontalButton != null)
            {
                RibbonSplitscreenHorizontalButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
                RibbonSplitscreenHorizontalButton.ImageSmall = Resources.Flat_screen_right_s16;
                RibbonSplitscreenHorizontalButton.TextLine1 = Localize.Button_ViewHorizontalCompare_125D495762464C8C88BE36A505EE7C29;
            }
            if (RibbonSplitscreenVerticalButton != null)
            {
                RibbonSplitscreenVerticalButton.ButtonType = ComponentFactory.Krypton.Ribbon.GroupButtonType.Check;
                RibbonSplitscreenVerticalButton.ImageSmall = Resources.Flat_screen_bottom_s16;
                RibbonSplitscreenVerticalButton.TextLine1 = Localize.Button_ViewVerticalCompare_541B3B273C834D7297C8E3CC10F900D9;
            }

            // The save dialog title is set unconditionally, so saveExportFileDialog must exist
            // before this method runs.
            this.saveExportFileDialog.Title = Localize.Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828;
        }

        /// <summary>
        /// Fills the quality list in the fixed order high, medium, low, so those choices sit at
        /// indexes 0, 1 and 2, each with its localized hint in parentheses. Items are appended, so
        /// calling this twice duplicates them.
        /// </summary>
        private void InitializeRibbonExportQualityCombobox()
        {
            if (this.MediaTranscodeService == null)
            {
                throw new NullReferenceException(nameof(this.MediaTranscodeService));
            }
            RibbonExportQualityCombobox.Items.Add(Localize.ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9 + "    (" + Localize.Status_LargerFileSize_06F0101A1C4D41AE98185253E4BEFFF0 + ")");
            RibbonExportQualityCombobox.Items.Add(Localize.ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1 + "    (" + Localize.Status_Recommended_023876A66C1947E1992604A62DF2D4DD + ")");
            RibbonExportQualityCombobox.Items.Add(Localize.ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD + "    (" + Localize.Status_SmallerFileSize_D27973B7E2C14DFCA821F715E7C41963 + ", " + Localize.Status_ComputeIntensive_6BC33837449947D5BFB025F8BD241768 + ")");
        }

        /// <summary>
        /// Sets the default export folder to the user's Personal folder. When the path combobox
        /// exists, it also offers Personal and Desktop as suggestions and adds a folder button that
        /// opens the browser.
        /// </summary>
        private void InitializeRibbonExportDirPathCombobox()
        {
            if (this.MediaTranscodeService == null)
            {
                throw new NullReferenceException(nameof(this.MediaTranscodeService));
            }

            // The target path is set even when the combobox is null, so the service always starts
            // from the Personal folder.
            this.MediaTranscodeService.TargetDirectoryPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (this.RibbonExportDirPathCombobox != null)
            {
                // DropDown style keeps the box editable, and ListItems autocompletion suggests
                // only from the two entries added below.
                this.RibbonExportDirPathCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
                this.RibbonExportDirPathCombobox.AutoCompleteSource = AutoCompleteSource.ListItems;
                this.RibbonExportDirPathCombobox.ComboBox.ComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                this.RibbonExportDirPathCombobox.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                this.RibbonExportDirPathCombobox.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));

                ButtonSpecAny buttonSpecAny = new ButtonSpecAny
                {
                    Type = PaletteButtonSpecStyle.ArrowDown,
                    Image = Properties.Resources.OpenFolder14,
                    Enabled = ButtonEnabled.True,
                };
                // The folder button is added to the combobox's button specs before its Click
                // handler is wired to ChooseFolderButtonSpecAny_Click.
                this.RibbonExportDirPathCombobox.ButtonSpecs.Add(buttonSpecAny);
                buttonSpecAny.Click += this.ChooseFolderButtonSpecAny_Click;
            }
        }

        /// <summary>
        /// Opens the folder browser at the current target folder. On OK, stores the chosen folder
        /// and switches TargetPathMode to NoRelative. On cancel, neither value changes.
        /// </summary>
        private void ChooseFolderButtonSpecAny_Click(object? sender, EventArgs e)
        {
            Medulla.VerboseEvent(nameof(this.ChooseFolderButtonSpecAny_Click));
            if (this.MediaTranscodeService == null)
            {
                throw new NullReferenceException(nameof(this.MediaTranscodeService));
            }

            this.exportFolderBrowserDialog.SelectedPath = this.MediaTranscodeService.TargetDirectoryPath;
            if (this.exportFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                Medulla.VerboseEvent("TargetDirectoryPath = \n" + this.exportFolderBrowserDialog.SelectedPath + "\n");
                this.MediaTranscodeService.TargetDirectoryPath = this.exportFolderBrowserDialog.SelectedPath;
                this.MediaTranscodeService.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.NoRelative;
            }
        }
    }
}
