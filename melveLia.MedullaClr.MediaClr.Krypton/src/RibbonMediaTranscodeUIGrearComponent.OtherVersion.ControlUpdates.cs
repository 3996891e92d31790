/*
 * Fills the ribbon buttons, context menu items, dialogs and status bar controls with localized
 * text and images, builds the export quality and export folder comboboxes, and keeps these
 * controls in step with the transcode service, the media bin and the current media properties. The
 * Initialize methods set text, images and items once; the combobox initializers and the folder
 * chooser require MediaTranscodeService to be assigned and throw ArgumentNullException otherwise.
 * The Update methods re-read service and media state, and most return early until Initialized is
 * set or while in DesignMode. Several raise DisableNotifyCount around their control writes and
 * lower it in a finally block, so the counter returns to its prior value even if a write throws.
 * Status bar progress uses LastProgressProcent and NextRefreshProgressTickCount to skip repeated
 * percentages and to space out status bar repaints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Workspace;
using ComponentFactory.Krypton.Ribbon;
using System.ComponentModel;

using melveLia.MedullaClr;
using melveLia.MedullaClr.Values;
using melveLia.MedullaClr.FormControls;
using melveLia.MedullaClr.Internet;
using melveLia.MedullaClr.Values.Rendering;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Krypton.Properties;

namespace melveLia.MedullaClr.MediaClr.Krypton {
    public partial class RibbonMediaTranscodeUIGrearComponent : System.ComponentModel.Component, ISupportInitialize, IAppKeyCodeHandler {
        // ##############
        // # Localization
        private void InitializeLinkedControls() {
            // Each control is optional: every block below runs only when its control is assigned,
            // so a form that leaves out a button simply skips its text and images.
            if (Ribbon != null) {
                Ribbon.RibbonAppButton.AppButtonText = Localize.Standard_File_0C425A44CFE648869E04074431CCF19E;
                Ribbon.RibbonStrings.RecentDocuments = Localize.Standard_RecentFiles_51ACA57F81D84D1FA53A144B912310F8;
            }
            
            if (RibbonImportMediaButton != null) {
                mRibbonImportMediaButton.TextLine1 = Localize.Button_ImportMedia_2D7461E58A9F4249B74614AC2C3E5127 + "...";
                mRibbonImportMediaButton.ToolTipBody = Localize.ToolTip_ImportMedia_07ACA4D1D5F74FB49F9943ED2A66AA4B;
                
                mRibbonImportMediaButton.ImageLarge = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_add_file_s32;
                // The 32-pixel image is reused as the small image, so both ribbon sizes show the
                // same picture, scaled by the ribbon as needed.
                mRibbonImportMediaButton.ImageSmall = mRibbonImportMediaButton.ImageLarge;

                // The import context menu is attached only when the button is a Split button; with
                // any other button type the KryptonContextMenu property is left as it was.
                if (mRibbonImportMediaButton.ButtonType == GroupButtonType.Split) {
                    mRibbonImportMediaButton.KryptonContextMenu = openMediaContextMenu;
                }
            }                
            
            if (RibbonClearSourceMediaBinButton != null) {
                mRibbonClearSourceMediaBinButton.TextLine1 = Localize.Button_Clear_6546011913A94C1B9EC6E0E15CB2B3AA;
                mRibbonClearSourceMediaBinButton.ToolTipBody = Localize.ToolTip_ClearMediaBin_43312C1DA4C244BB8AD545F1FFEFE89C;
                mRibbonClearSourceMediaBinButton.ImageSmall = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_Clear_s16;
                mRibbonClearSourceMediaBinButton.ImageLarge = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_Clear_s32;
            }
            
            if (RibbonStartExportButton != null) {
                mRibbonStartExportButton.TextLine1 = Localize.Button_ExportMedia_9A5740BC546F44B1B37E87AFD8510367;
                mRibbonStartExportButton.ToolTipBody = Localize.ToolTip_ExportCheckedItemes_BB3888D598684D83962F8A6E1D4B13B2;
                
                mRibbonStartExportButton.ImageLarge = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_export_s32;
                mRibbonStartExportButton.ImageSmall = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_export_s16;
            }
            
            if (ProjectMediaExportContextMenuItem != null) {
                mProjectMediaExportContextMenuItem.Text = Localize.Button_ExportMedia_9A5740BC546F44B1B37E87AFD8510367;
                mProjectMediaExportContextMenuItem.Image = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_export_s16;
            }                        
            if (ProjectMediaImportContextMenuItem != null) {
                mProjectMediaImportContextMenuItem.Text = Localize.Button_ImportMedia_2D7461E58A9F4249B74614AC2C3E5127;
                mProjectMediaImportContextMenuItem.Image = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_add_file_s16;
            }                               
                
            if (RibbonExportIntoDirCheckbox != null) {
                mRibbonExportIntoDirCheckbox.TextLine1 = Localize.Button_ExportFilesToDirectory_E3617BF866E14A3CB976FF62D59E821E;
            }

            if (RibbonExportCombineVideos != null) {
                // The combine-videos, scene detection and splitscreen blocks go through the public
                // property names, while the blocks above write the m-prefixed fields after
                // checking the property.
                RibbonExportCombineVideos.TextLine1 = Localize.Button_CombineVideos_8ECD5FB2BE6544D09E5EDA3D1A83E230;
                RibbonExportCombineVideos.ToolTipBody = Localize.ToolTip_ExportSelectedMediaBinAsSingleFile_AECE3E46808B4469A2D3E24E149A2C16;
            }

            if (RibbonSceneDetectionCheckButton != null) {
                // Setting ButtonType to Check here makes the button keep a pressed or unpressed
                // state instead of acting as a plain push button; the four splitscreen buttons
                // below are set up the same way.
                RibbonSceneDetectionCheckButton.ButtonType = GroupButtonType.Check;
                RibbonSceneDetectionCheckButton.ImageSmall = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.EditCut16;
                RibbonSceneDetectionCheckButton.TextLine1 = Localize.Button_SceneDetection_60CA48E88232401AB1B0428E886FE542;
                RibbonSceneDetectionCheckButton.ToolTipBody = Localize.ToolTip_SceneDetection_A19CC83DE1654622980B39411AD64277;
            }
            if (CutAndAddClipButton != null) {
                // ToPixelDisplay receives both the 16 and the 32 pixel scissors image and returns
                // the one assigned; the 22 by 22 size also goes through ToPixelDisplay, so the
                // button size follows the same display scaling as its image.
                CutAndAddClipButton.Values.Image = melveLia.MedullaClr.MediaClr.FormControls.HighDpiSupport.ToPixelDisplay(melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_scissors_16, melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_scissors_32); 
                // The text is emptied so the low-profile button shows only its image; its meaning
                // reaches the user through the tooltip set below.
                CutAndAddClipButton.Values.Text = "";
                CutAndAddClipButton.ButtonStyle = ButtonStyle.LowProfile;
                CutAndAddClipButton.Size = melveLia.MedullaClr.MediaClr.FormControls.HighDpiSupport.ToPixelDisplay(new Size(22, 22));
                    
                toolTip.SetToolTip(CutAndAddClipButton, Localize.ToolTip_CutAndAddClip_8A4AA648A8064DFD96D389F115941439);
            }            
            if (TrimmingCheckButton != null) {
                TrimmingCheckButton.Values.Text = "";
                TrimmingCheckButton.ButtonStyle = ButtonStyle.LowProfile;

                // S16 and any unlisted size share one branch: the button gets a fixed 22 by 22
                // size that is not passed through ToPixelDisplay, and no image is assigned here.
                // Only S32 sets the 24/48 trim image and a 28 by 28 size scaled by ToPixelDisplay.
                switch (TrimmingCheckButtonSize) {
                    case ButtonSizeType.S16:                
                    default:
                        TrimmingCheckButton.Size = new Size(22, 22);
                        break;
                    case ButtonSizeType.S32:                
                        TrimmingCheckButton.Values.Image = melveLia.MedullaClr.MediaClr.FormControls.HighDpiSupport.ToPixelDisplay(melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_film_trim_s24, melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_film_trim_s48); 
                        TrimmingCheckButton.Size = melveLia.MedullaClr.MediaClr.FormControls.HighDpiSupport.ToPixelDisplay(new Size(28, 28));
                        break;
                }

                toolTip.SetToolTip(TrimmingCheckButton, Localize.ToolTip_TrimmingMode_E286C33D21F44A2E9F1FDF17C4AA3497);
            }
            if (RibbonExportUseSourceFileDateStamp != null) {
                RibbonExportUseSourceFileDateStamp.TextLine1 = Localize.Checkbox_KeepFileDate_7A7238C5FE214D398C6C8E9B01933DF7;
                RibbonExportUseSourceFileDateStamp.ToolTipBody = Localize.ToolTip_KeepFileDate_244AE259B2974970B24788EF3BFD5640;
            }            
            if (RibbonExportOnlyWorkareaCheckbox != null) {
                RibbonExportOnlyWorkareaCheckbox.TextLine1 = Localize.Checkbox_OnlyWorkArea_C425B2A5C79641679CD92E08980A0B89;
                RibbonExportOnlyWorkareaCheckbox.ToolTipBody = Localize.ToolTip_OnlyWorkArea_43A4511999BD41CBA312B18EAF19A2D4;
            }                                                                 
            if (RibbonSplitscreenSourceButton != null) {
                RibbonSplitscreenSourceButton.ButtonType = GroupButtonType.Check;
                RibbonSplitscreenSourceButton.ImageSmall = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_screen_s16;
                RibbonSplitscreenSourceButton.TextLine1 = Localize.Button_ViewSource_91738D2011B74C6EA696F722140DA153;
            }                
            if (RibbonSplitscreenTargetButton != null) {
                RibbonSplitscreenTargetButton.ButtonType = GroupButtonType.Check;
                RibbonSplitscreenTargetButton.ImageSmall = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_screen_full_s16;
                RibbonSplitscreenTargetButton.TextLine1 = Localize.Button_ViewResult_A4FB86D228084A72BE3BD33AB94A8355;
            }
                
            if (RibbonSplitscreenHorizontalButton != null) {
                RibbonSplitscreenHorizontalButton.ButtonType = GroupButtonType.Check;
                RibbonSplitscreenHorizontalButton.ImageSmall = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_screen_right_s16;
                RibbonSplitscreenHorizontalButton.TextLine1 = Localize.Button_ViewHorizontalCompare_125D495762464C8C88BE36A505EE7C29;
            }                
            if (RibbonSplitscreenVerticalButton != null) {
                RibbonSplitscreenVerticalButton.ButtonType = GroupButtonType.Check;
                RibbonSplitscreenVerticalButton.ImageSmall = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_screen_bottom_s16;
                RibbonSplitscreenVerticalButton.TextLine1 = Localize.Button_ViewVerticalCompare_541B3B273C834D7297C8E3CC10F900D9;
            }               
                
            // Unlike the controls above, saveExportFileDialog is not null-checked, so it must
            // exist whenever this method runs.
            saveExportFileDialog.Title = Localize.Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828;
        }
        
        // ###########################
        // # Init Controls
        private void InitializeRibbonExportQualityCombobox() {
            // Precondition shared with the export folder setup and the folder chooser: the service
            // must be assigned before the quality list is built.
            if (MediaTranscodeService == null) {
                throw new ArgumentNullException("MediaTranscodeService");
            }
            // Item order is significant: index 0 is the High entry, 1 the Medium entry and 2 the
            // Low entry. UpdateRibbonExportQualityCombobox selects entries by these indices, so
            // reordering or inserting items changes which entry each profile selects.
            RibbonExportQualityCombobox.Items.Add(Localize.ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9 + "    (" + Localize.Status_LargerFileSize_06F0101A1C4D41AE98185253E4BEFFF0 + ")");
            RibbonExportQualityCombobox.Items.Add(Localize.ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1 + "    (" + Localize.Status_Recommended_023876A66C1947E1992604A62DF2D4DD + ")");
            RibbonExportQualityCombobox.Items.Add(Localize.ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD + "    (" + Localize.Status_SmallerFileSize_D27973B7E2C14DFCA821F715E7C41963 + ", " + Localize.Status_ComputeIntensive_6BC33837449947D5BFB025F8BD241768 + ")");
        }

        private void InitializeRibbonExportDirPathCombobox() {
            if (MediaTranscodeService == null) {
                throw new ArgumentNullException("MediaTranscodeService");
            }

            // The service gets the Documents folder as its target path before the combobox is
            // checked, so the default applies even when no combobox is linked.
            MediaTranscodeService.TargetDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (RibbonExportDirPathCombobox != null) {
                // DropDown style lets the user type a path; autocomplete suggests from the list
                // items, which are the Documents and Desktop folders added below.
                RibbonExportDirPathCombobox.DropDownStyle = ComboBoxStyle.DropDown;
                RibbonExportDirPathCombobox.AutoCompleteSource = AutoCompleteSource.ListItems;
                // The ribbon combobox wraps a KryptonComboBox, which in turn wraps the WinForms
                // ComboBox; AutoCompleteMode is set on that innermost control.
                RibbonExportDirPathCombobox.ComboBox.ComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;

                RibbonExportDirPathCombobox.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.Personal));
                RibbonExportDirPathCombobox.Items.Add(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));

                // An extra down-arrow button spec with a folder image is attached to the combobox;
                // its click opens the folder browser through ChooseFolderButtonSpecAny_Click.
                ButtonSpecAny chooseFolderButtonSpecAny = new ButtonSpecAny() {
                    Type = PaletteButtonSpecStyle.ArrowDown,
                    Enabled = ButtonEnabled.True,
                };
                chooseFolderButtonSpecAny.Image = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.OpenFolder14;
                RibbonExportDirPathCombobox.ButtonSpecs.Add(chooseFolderButtonSpecAny);
                chooseFolderButtonSpecAny.Click += new EventHandler(ChooseFolderButtonSpecAny_Click);
            }
        }

        /// <summary>
        /// Opens the folder browser at the service's current target path. Only when the user
        /// confirms with OK are both the path and TargetPathMode written, so Cancel leaves the
        /// service unchanged; with the mode set to TargetDirectoryPath,
        /// UpdateRibbonExportDirControls will show the path and check the into-directory checkbox.
        /// </summary>
        private void ChooseFolderButtonSpecAny_Click(object sender, EventArgs e) {
            Medulla.VerboseEvent(SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 4608), "ChooseFolderButtonSpecAny_Click");
            
            if (MediaTranscodeService == null) {
                throw new ArgumentNullException("MediaTranscodeService");
            }
            exportFolderBrowserDialog.SelectedPath = MediaTranscodeService.TargetDirectoryPath;
            if (exportFolderBrowserDialog.ShowDialog() == DialogResult.OK) {
                Medulla.VerboseEvent(SLOC("D:\\E\\c3\\extern\\melveLiaMedullaMedia\\norlaNia\\RibbonMediaTranscodeUIGrearComponent.cs", 4616), "TargetDirectoryPath = \n" + exportFolderBrowserDialog.SelectedPath + "\n");
                MediaTranscodeService.TargetDirectoryPath = exportFolderBrowserDialog.SelectedPath;
                MediaTranscodeService.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.TargetDirectoryPath;
            }
        }
        
        /// <summary>
        /// Sets text and, for open, save and save-as, an icon on each project menu item that is
        /// assigned; unassigned items are skipped.
        /// </summary>
        private void InitializeLinkedProjectMenuItems() {
            if (ProjectNewContextMenuItem != null) {
                ProjectNewContextMenuItem.Text = Localize.Title_NewProject_4818FDECC92541818F2DAB389D32224C;
            }                                
            if (ProjectOpenContextMenuItem != null) {
                ProjectOpenContextMenuItem.Text = Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD;
                ProjectOpenContextMenuItem.Image = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_folder_open_s16;
            }      
            if (ProjectAppendContextMenuItem != null) {
                ProjectAppendContextMenuItem.Text = Localize.Title_AppendProject_611F9B0D5DF64C3389008303ECC63CAD;
            }                                
            if (ProjectSaveContextMenuItem != null) {
                ProjectSaveContextMenuItem.Text = Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A;
                ProjectSaveContextMenuItem.Image = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_save_s16;
            }                                
            if (ProjectSaveAsContextMenuItem != null) {
                ProjectSaveAsContextMenuItem.Text = Localize.Title_SaveAsProject_CA878EFBA58A452CAFF9C3837093E93E;
                ProjectSaveAsContextMenuItem.Image = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_save_as_s16;
            }                                
            
            if (ProjectImportTeamContextMenuItem != null) {    
                ProjectImportTeamContextMenuItem.Text = Localize.Button_ImportTeamProject_5BB7B006DC36486FAFF508B97994D2F5;
            }                
            if (ProjectExportTeamContextMenuItem != null) {    
                // This item gets a fixed English text instead of a Localize string.
                ProjectExportTeamContextMenuItem.Text = "Export As Team Project";
            }                
            if (ProjectCreateTeamContextMenuItem != null) {    
                ProjectCreateTeamContextMenuItem.Text = Localize.Button_CreateTeamProject_C473710A77A24B2FAC2F52D213E22A5C;
            }                
        }
                
        private void InitializeLoggingMenuItems() {
            // saveLoggingDialog is written without a null check, so it must exist before this
            // method runs.
            saveLoggingDialog.Title = Localize.Title_SaveLogging_26FD34CDCA544155BBB63633C47007FC;

            if (LoggingSavePdfContextMenuItem != null) {
                LoggingSavePdfContextMenuItem.Text = Localize.Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC + "...";
            }                
            if (LoggingShowContextMenuItem != null) {
                LoggingShowContextMenuItem.Text = Localize.Button_ShowFile_CAF8EDD090EF458A9C8F64E0C483979A + "...";
            }                
            if (LoggingPrintContextMenuItem != null) {
                LoggingPrintContextMenuItem.Text = Localize.Button_Print_C06A6F1DF38942ED915DCE47B534658F;
                LoggingPrintContextMenuItem.Image = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_print_s16;
            }                
        }
        /// <summary>
        /// Creates the open-media progress service only once; later calls see the existing instance
        /// and do nothing. The new service is handed to SuperMedia for progress reporting and is
        /// bound to the command of openMediaProgressCommand so an open can be stopped.
        /// </summary>
        private void InitializeOpenMediaProgress() {
            if (mOpenMediaProgress == null) {
                mOpenMediaProgress = AsyncTaskProgress.CreateTaskProgressService();
                
                // ###############
                // # REPORT PROGRESS And INTERRUPT (STOP) OPERATION
                SuperMedia.OpenMediaProgress = mOpenMediaProgress;
                mOpenMediaProgress.SetCommand(openMediaProgressCommand.CommandObject);
            }
        }
        private void CleanupOpenMediaProgress() {
            // SuperMedia's reference is cleared first so it no longer holds the service once it is
            // released below; the field is then set to null so InitializeOpenMediaProgress can
            // create a fresh one later.
            SuperMedia.OpenMediaProgress = null;
            if (mOpenMediaProgress != null) {
                mOpenMediaProgress.Release();
                mOpenMediaProgress = null;
            }
        }
        /// <summary>
        /// Both progress controls start hidden; UpdateStatusBarProgress shows them once a positive
        /// total arrives.
        /// </summary>
        private void InitializeStatusBarProgress() {
            if (StatusBarProgressLabel != null) {
                StatusBarProgressLabel.Visible = false;
            }
            if (StatusBarProgressBar != null) {
                StatusBarProgressBar.Visible = false;
                StatusBarProgressBar.Style = ProgressBarStyle.Continuous;
                // A Maximum of 1000 is the scale UpdateStatusBarProgress uses for the bar value,
                // computed as Maximum times cur divided by total.
                StatusBarProgressBar.Maximum = 1000;
                StatusBarProgressBar.Value = 0;
            }
        }

        /// <summary>
        /// Pins a ribbon combobox to a fixed width: minimum and maximum size are set to the same
        /// width with height 0, and the inner combobox width is matched to it. With zoom fixed at
        /// 1.0 the widths are used as given, for example 250 and 300 give a 250-pixel box with a
        /// 300-pixel dropdown. If ApplicationMainForm is not set, a warning is logged and the sizes
        /// stay unchanged.
        /// </summary>
        public void LayoutCombobox(KryptonRibbonGroupComboBox ctrl, int pixelWidth, int pixelDropDownWidth) {
            if (ApplicationMainForm == null) {
                Warning("in LayoutCombobox(), ApplicationMainForm is undefined");
                return;
            }
            float zoom = 1.0F;
            
            ctrl.DropDownWidth = (int)(zoom * pixelDropDownWidth);
            ctrl.MinimumSize = new Size((int)(zoom * pixelWidth), 0);
            ctrl.ComboBox.Width = ctrl.MinimumSize.Width;
            ctrl.MaximumSize = ctrl.MinimumSize;
        }

        /// <summary>
        /// Same layout as the ribbon overload, for a standalone KryptonComboBox.
        /// </summary>
        public void LayoutCombobox(KryptonComboBox ctrl, int pixelWidth, int pixelDropDownWidth) {
            if (ApplicationMainForm == null) {
                Warning("in LayoutCombobox(), ApplicationMainForm is undefined");
                return;
            }
            float zoom = 1.0F;
            
            ctrl.DropDownWidth = (int)(zoom * pixelDropDownWidth);
            ctrl.MinimumSize = new Size((int)(zoom * pixelWidth), 0);
            ctrl.ComboBox.Width = ctrl.MinimumSize.Width;
            ctrl.MaximumSize = ctrl.MinimumSize;
        }
        
        private void LayoutRibbonExportDirPathCombobox() {
            LayoutCombobox(RibbonExportDirPathCombobox, 250, 300);
        }      
              
        private void LayoutRibbonExportQualityCombobox() {
            LayoutCombobox(RibbonExportQualityCombobox, 210, 350);
        }

        /// <summary>
        /// Suspends control updates on the main form through Medulla.WindowsControlUpdate, but only
        /// at run time; a null form or designer mode does nothing.
        /// </summary>
        public static void ApplicationFormInitialize(Form mainForm) {
            if (mainForm != null && ! Medulla.IsInDesigner) {
                Medulla.WindowsControlUpdate.Suspend(mainForm);
            }
        }
        
        
        /// <summary>
        /// Shows the service's transcode profile in the quality combobox by index: Default selects
        /// 1, High selects 2 and Low selects 0. Any other profile value leaves the current
        /// selection unchanged.
        /// </summary>
        private void UpdateRibbonExportQualityCombobox() {
            if ( ! Initialized || DesignMode || MediaTranscodeService == null || RibbonExportQualityCombobox == null) {
                return;
            }
            
            try {
                // DisableNotifyCount is raised for the duration of the selection change and
                // lowered in finally, so it stays balanced even if setting SelectedIndex throws.
                DisableNotifyCount ++;
                switch (MediaTranscodeService.Profile) {
                    case MediaTranscodeProfile.Default:
                        RibbonExportQualityCombobox.SelectedIndex = 1;
                        break;
                    case MediaTranscodeProfile.High:
                        RibbonExportQualityCombobox.SelectedIndex = 2;
                        break;
                    case MediaTranscodeProfile.Low:
                        RibbonExportQualityCombobox.SelectedIndex = 0;
                        break;
                }                
            }
            finally { DisableNotifyCount--; }
        }

        private void UpdateRibbonExportDirControls() {
            if ( ! Initialized || DesignMode || MediaTranscodeService == null || RibbonExportDirPathCombobox == null) {
                return;
            }

            try {
                DisableNotifyCount ++;
                // An empty or null target path is refilled with the Documents folder before
                // display, so the combobox never shows an empty path while in directory mode.
                if (string.IsNullOrEmpty(MediaTranscodeService.TargetDirectoryPath)) {
                    MediaTranscodeService.TargetDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                if (RibbonExportDirPathCombobox != null) {
                    // The combobox shows the path only in TargetDirectoryPath mode and is blanked
                    // in any other mode; the checkbox below is checked under the same condition,
                    // so the two always agree.
                    if (MediaTranscodeService.TargetPathMode == MediaTranscodeServiceComponent.TargetPathModeType.TargetDirectoryPath) {
                        RibbonExportDirPathCombobox.Text = MediaTranscodeService.TargetDirectoryPath;
                    }
                    else {
                        RibbonExportDirPathCombobox.Text = "";
                    }                    
                }
                if (RibbonExportIntoDirCheckbox != null) {
                    RibbonExportIntoDirCheckbox.Checked = (MediaTranscodeService.TargetPathMode == MediaTranscodeServiceComponent.TargetPathModeType.TargetDirectoryPath);
                }
            }
            finally {
                    DisableNotifyCount--;
            }
        }
        
        private void UpdateRibbonClearSourceMediaBinButton() {
            if ( ! Initialized || DesignMode || RibbonClearSourceMediaBinButton == null) {
                return;
            }
            // Clear is enabled only when the bin holds at least one clip; a missing bin, a missing
            // clip list or an empty list all disable it.
            RibbonClearSourceMediaBinButton.Enabled = (MediaBinSource != null && MediaBinSource.BinClips != null && MediaBinSource.BinClips.Count > 0);
        }
        

        private void UpdateRibbonExportControls() {
            if ( ! Initialized || DesignMode) {
                return;
            }

            // Export stays disabled when no service is assigned; otherwise both the menu item and
            // the ribbon button follow the service's StartEnabled.
            bool enableStartExport = false;
            if (MediaTranscodeService != null) {
                enableStartExport = MediaTranscodeService.StartEnabled;
            }
                
            if (ProjectMediaExportContextMenuItem != null) {            
                ProjectMediaExportContextMenuItem.Enabled = enableStartExport;
            }
            
            if (RibbonStartExportButton != null) {            
                RibbonStartExportButton.Enabled = enableStartExport;
            }
            
            if (RibbonStartExportButton != null && MediaTranscodeService != null) {
                // The second button line counts the clips needing transcoding: 1 gives the
                // singular file word, 3 gives the plural, for example "(3 Files)"; since the test
                // is below 2, a count of 0 also uses the singular. Without required transcoding
                // the line is emptied.
                if (MediaTranscodeService.TranscodeRequired) {
                    RibbonStartExportButton.TextLine2 = string.Format("({0} {1})", 
                        MediaTranscodeService.TranscodeRequiredClipCount,
                        MediaTranscodeService.TranscodeRequiredClipCount < 2 ? Localize.Standard_File_0C425A44CFE648869E04074431CCF19E : Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89
                    );
                }
                else {
                    RibbonStartExportButton.TextLine2 = "";
                }
            }

            // These checkbox and folder controls are managed here only when UseMediaExport2021 is
            // false.
            if ( ! UseMediaExport2021) {
                // The flag is read from the combine checkbox's current state, before that checkbox
                // is re-synced from CreateSingleFiles below; with no combine checkbox it is true,
                // so the date stamp, folder checkbox and folder combobox stay enabled.
                bool visibleExportSetting = RibbonExportCombineVideos == null || ! RibbonExportCombineVideos.Checked;
                if (RibbonExportCombineVideos != null) {            
                    RibbonExportCombineVideos.Enabled = MediaTranscodeService != null;
                    if (MediaTranscodeService != null) {            
                        // Combining is the inverse of CreateSingleFiles: single files leave the
                        // box unchecked, one combined file checks it.
                        RibbonExportCombineVideos.Checked = ! MediaTranscodeService.CreateSingleFiles;
                    }
                }
                
                if (RibbonExportUseSourceFileDateStamp != null) {            
                    RibbonExportUseSourceFileDateStamp.Enabled = visibleExportSetting;
                    if (MediaTranscodeService != null) {            
                        // The date stamp checkbox mirrors UseSourceFileDateStamp only when a
                        // service exists; otherwise only its enabled state is set.
                        RibbonExportUseSourceFileDateStamp.Checked = MediaTranscodeService.UseSourceFileDateStamp;
                    }
                }
                
                if (RibbonExportIntoDirCheckbox != null) {            
                    RibbonExportIntoDirCheckbox.Enabled = visibleExportSetting;
                }
                
                if (RibbonExportDirPathCombobox != null) {            
                    RibbonExportDirPathCombobox.Enabled = visibleExportSetting;
                }
            }
        }
        
        /// <summary>
        /// Shows the export tab under the export contextual group only while transcoding is
        /// required, by giving the tab that context's name; an empty name detaches it. Without a
        /// service the tab's context name is left as it was.
        /// </summary>
        private void UpdateRibbonExportContext() {
            if ( ! Initialized || DesignMode) {
                return;
            }

            if (RibbonExportContext == null) {
                return;
            }

            if (RibbonExportTab == null) {
                return;
            }

            if (MediaTranscodeService != null) {
                if (MediaTranscodeService.TranscodeRequired) {
                    RibbonExportTab.ContextName = RibbonExportContext.ContextName;
                }
                else {
                    RibbonExportTab.ContextName = "";
                }
            }
        }

        private void UpdateStatusBarVideoFormatLabel() {
            if ( ! Initialized || DesignMode) {
                return;
            }
            
            if (StatusBarVideoFormatLabel == null) {
                return;
            }
            
            // Unlike the other status labels, this one is never hidden: with no media or no format
            // text it keeps its visibility and its text is emptied; otherwise the text is prefixed
            // with the localized video label and a colon.
            string text = MediaProperty == null ? "" : MediaProperty.VideoFormatText;
            if (string.IsNullOrEmpty(text)) {
                StatusBarVideoFormatLabel.Text = "";
                return;
            }
            StatusBarVideoFormatLabel.Text = Localize.Status_Video_60FC82C9018647CDABE68F0E2D490F1B + ": " + text;
        }

        private void UpdateStatusBarVideoRateLabel() {
            if ( ! Initialized || DesignMode) {
                return;
            }
            
            if (StatusBarVideoRateLabel == null) {
                return;
            }
            
            string text = MediaProperty == null ? "" : MediaProperty.VideoRateText;
            // The rate, duration, range and field order labels are hidden whenever their text is
            // empty, including when MediaProperty is null, and shown as soon as text exists.
            StatusBarVideoRateLabel.Visible = ! string.IsNullOrEmpty(text);
            StatusBarVideoRateLabel.Text = text;
        }        
        
        private void UpdateStatusBarMediaDurationLabel() {
            if ( ! Initialized || DesignMode) {
                return;
            }
            
            if (StatusBarMediaDurationLabel == null) {
                return;
            }
            
            string text = MediaProperty == null ? "" : MediaProperty.MediaDurationText;
            StatusBarMediaDurationLabel.Visible = ! string.IsNullOrEmpty(text);
            StatusBarMediaDurationLabel.Text = text;
        }        

        private void UpdateStatusBarMediaRangeLabel() {
            if ( ! Initialized || DesignMode) {
                return;
            }
            
            if (StatusBarMediaRangeLabel == null) {
                return;
            }
            
            string text = MediaProperty == null ? "" : MediaProperty.MediaRangeText;
            StatusBarMediaRangeLabel.Visible = ! string.IsNullOrEmpty(text);
            StatusBarMediaRangeLabel.Text = text;
        }   
        
        private void UpdateStatusBarVideoFieldOrderLabel() {
            if ( ! Initialized || DesignMode) {
                return;
            }
            
            if (StatusBarVideoFieldOrderLabel == null) {
                return;
            }
            
            string text = MediaProperty == null ? "" : MediaProperty.VideoFieldOrderText;
            StatusBarVideoFieldOrderLabel.Visible = ! string.IsNullOrEmpty(text);
            StatusBarVideoFieldOrderLabel.Text = text;
        }                
        
        /// <summary>
        /// Clamps cur into the range 0 to total and derives a whole percentage, or -1 when total is
        /// zero or negative, which also hides both progress controls. For cur 250 and total 1000
        /// the label shows 25% and the bar value is 1000 times 250 divided by 1000, which is 250;
        /// cur 1500 with the same total is clamped to 1000 and shows 100%.
        /// </summary>
        private void UpdateStatusBarProgress(long cur, long total) {
            bool needRefresh = false;
            bool progressVisible = total > 0;
            
            cur = Math.Max(0, cur);
            cur = Math.Min(total, cur);
                                    
            int progressPercent = progressVisible ? (int)(100 * cur / total) : -1;
            // Controls are touched only when the percentage differs from the last one, so repeated
            // calls within the same percent do nothing and the bar moves in 1% steps even though
            // its Maximum is 1000.
            if (progressPercent != LastProgressProcent) {
                LastProgressProcent = progressPercent;

                if (StatusBarProgressLabel != null) {
                    if (StatusBarProgressLabel.Visible != progressVisible) {
                        StatusBarProgressLabel.Visible = progressVisible;
                        needRefresh = true;
                    }
                    
                    if (progressVisible) {
                        StatusBarProgressLabel.Text = string.Format("{0:D}%", (int)(100 * cur / total));
                        needRefresh = true;
                    }
                }

                if (StatusBarProgressBar != null) {
                    if (StatusBarProgressBar.Visible != progressVisible) {
                        StatusBarProgressBar.Visible = progressVisible;
                        needRefresh = true;
                    }
                    
                    if (progressVisible) {
                        StatusBarProgressBar.Value = (int)(StatusBarProgressBar.Maximum * cur / total);
                        needRefresh = true;
                    }
               }

                // Repaint spacing: the first change only records the current tick count; later
                // changes call RefershStatusBarProgress, which repaints only once more than 100
                // milliseconds have passed since that record.
                if (needRefresh && StatusBar != null) {
                    if (NextRefreshProgressTickCount == -1) {
                        NextRefreshProgressTickCount = Environment.TickCount;
                    }
                    else {
                        RefershStatusBarProgress();
                    }
                }
            }
        }
        
        /// <summary>
        /// After a repaint the stored tick count is reset to -1, so the next visible change records
        /// a new start time instead of repainting immediately; a -1 value never triggers a repaint
        /// here.
        /// </summary>
        private void RefershStatusBarProgress() {
            if (NextRefreshProgressTickCount != -1 && Math.Abs(Environment.TickCount - NextRefreshProgressTickCount) > 100) {
                NextRefreshProgressTickCount = -1;
                StatusBar?.Refresh();
            }
        }

        /// <summary>
        /// Shows the service's export properties: the MP4 and MOV buttons are each checked only for
        /// their own container format, so both are unchecked for any other format, and the work
        /// area checkbox follows whether TimeRangeType is OnlyWorkArea.
        /// </summary>
        private void UpdateExportProperties() {
            if ( ! Initialized || DesignMode || MediaTranscodeService == null) {
                return;
            }

            try {
                // As in the other sync methods, DisableNotifyCount is raised while the checked
                // states are written and lowered again in finally.
                DisableNotifyCount++;
                
                if (RibbonExportContainerMP4Button != null) {
                    RibbonExportContainerMP4Button.Checked = MediaTranscodeService.VideoContainerFormat == MediaTranscodeServiceComponent.ContainerFormatType.MP4;
                }
                if (RibbonExportContainerMOVButton != null) {
                    RibbonExportContainerMOVButton.Checked = MediaTranscodeService.VideoContainerFormat == MediaTranscodeServiceComponent.ContainerFormatType.MOV;
                }
                if (RibbonExportOnlyWorkareaCheckbox != null) {
                    RibbonExportOnlyWorkareaCheckbox.Checked = MediaTranscodeService.TimeRangeType == MediaTranscodeServiceComponent.TimeRangeTypeEnum.OnlyWorkArea;
                }
            }
            finally {
                DisableNotifyCount--;
            }
        }
    }
}
