/*
 * Keeps the ribbon, context menus and status bar of the main window in step with the project
 * manager, the transcode service, the undo service and the media properties. Initialize methods
 * set menu texts and images once, and the matching Update methods copy current service state into
 * check boxes, combo boxes and Enabled flags. Those that change values the user can also edit
 * raise DisableNotifyCount around the assignments. Most Update methods return early until
 * Initialized is set, in design mode, or when their service or control is missing. Licence checks,
 * the unlock timer, the update-available button and the registry and update-check paths are set up
 * here too.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
    #region USING DIRECTIVES
    // ComponentFactory.Krypton.Ribbon, ComponentFactory.Krypton.Toolkit
    using ComponentFactory.Krypton.Ribbon;
    using ComponentFactory.Krypton.Toolkit;
    using ComponentFactory.Krypton.Workspace;
    using melveLia.MedullaClr;
    using melveLia.MedullaClr.MediaClr;
    using melveLia.MedullaClr.MediaClr.Service;
    using melveLia.MedullaClr.MediaClr.SuperMedia;
    using static melveLia.MedullaClr.UpdateCheckComponentClr;
    using melveLia.pSystemClr;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Security.Permissions;
    using System.Windows.Forms;
    #endregion
    public partial class RibbonMediaTranscodeUIGrearComponent : Component, ISupportInitialize, IAppKeyCodeHandler
    {
        #region CONSTS
        #endregion
        #region MEMBER VARIABLES
        #endregion
        #region TYPE DEFINITIONS
        #endregion
        #region STATIC VARIABLES
        #endregion
        #region CONSTRUCTORS
        #endregion
        #region METHODS
        #region Project
        /// <summary>
        /// Sets localized texts and a few images on the project context menu items; each item is
        /// optional, so a missing one is skipped rather than failing.
        /// </summary>
        private void InitializeLinkedProjectMenuItems()
        {
            if (ProjectNewContextMenuItem != null)
            {
                ProjectNewContextMenuItem.Text = Localize.Title_NewProject_4818FDECC92541818F2DAB389D32224C;
            }
            if (ProjectOpenContextMenuItem != null)
            {
                ProjectOpenContextMenuItem.Text = Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD;
                ProjectOpenContextMenuItem.Image = Properties.Resources.Flat_folder_open_s16;
            }
            if (ProjectAppendContextMenuItem != null)
            {
                ProjectAppendContextMenuItem.Text = Localize.Title_AppendProject_611F9B0D5DF64C3389008303ECC63CAD;
            }
            if (ProjectSaveContextMenuItem != null)
            {
                ProjectSaveContextMenuItem.Text = Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A;
                ProjectSaveContextMenuItem.Image = Properties.Resources.Flat_save_s16;
            }
            if (ProjectSaveAsContextMenuItem != null)
            {
                ProjectSaveAsContextMenuItem.Text = Localize.Title_SaveAsProject_CA878EFBA58A452CAFF9C3837093E93E;
                ProjectSaveAsContextMenuItem.Image = Properties.Resources.Flat_save_as_s16;
            }
            if (ProjectImportTeamContextMenuItem != null)
            {
                ProjectImportTeamContextMenuItem.Text = Localize.Button_ImportTeamProject_5BB7B006DC36486FAFF508B97994D2F5;
            }
            if (ProjectExportTeamContextMenuItem != null)
            {
                ProjectExportTeamContextMenuItem.Text = "Export As Team Project";
            }
            if (ProjectCreateTeamContextMenuItem != null)
            {
                ProjectCreateTeamContextMenuItem.Text = Localize.Button_CreateTeamProject_C473710A77A24B2FAC2F52D213E22A5C;
            }
        }
        #endregion
        #region Logging
        private void InitializeLoggingMenuItems()
        {
            // saveLoggingDialog is used without a null check, unlike the menu items below, so it
            // has to exist before this runs.
            saveLoggingDialog.Title = Localize.Title_SaveLogging_26FD34CDCA544155BBB63633C47007FC;

            if (LoggingSavePdfContextMenuItem != null)
            {
                // The trailing "..." marks that the item opens a further dialog.
                LoggingSavePdfContextMenuItem.Text = Localize.Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC + "...";
            }
            if (LoggingShowContextMenuItem != null)
            {
                LoggingShowContextMenuItem.Text = Localize.Button_ShowFile_CAF8EDD090EF458A9C8F64E0C483979A + "...";
            }
            if (LoggingPrintContextMenuItem != null)
            {
                LoggingPrintContextMenuItem.Text = Localize.Button_Print_C06A6F1DF38942ED915DCE47B534658F;
                LoggingPrintContextMenuItem.Image = Properties.Resources.Flat_print_s16;
            }
        }
        #endregion
        #region OpenMediaProgress
        private void InitializeOpenMediaProgress() 
        {
            // Creates the progress service only once, so repeated calls keep the first instance
            // and its command binding.
            if (mOpenMediaProgress == null)
            {
                mOpenMediaProgress = AsyncTaskProgress.CreateTaskProgressService();
                // Published through SuperMedia so code that opens media can report progress into
                // the same service this component owns.
                SuperMedia.OpenMediaProgress = mOpenMediaProgress;
                mOpenMediaProgress.SetCommand(openMediaProgressCommand.CommandObject);
            }
        }
        private void CleanupOpenMediaProgress() 
        {
            // The shared reference is cleared before the service is released, so SuperMedia never
            // hands out a released object; calling this twice is harmless because the field is
            // nulled.
            SuperMedia.OpenMediaProgress = null;

            if (mOpenMediaProgress != null)
            {
                mOpenMediaProgress.Release();
                mOpenMediaProgress = null;
            }
        }
        #endregion
        #region StatusBarProgress
        /// <summary>
        /// Both progress widgets start hidden; UpdateStatusBarProgress shows them once it gets a
        /// positive total.
        /// </summary>
        private void InitializeStatusBarProgress()
        {
            if (StatusBarProgressLabel != null)
            {
                StatusBarProgressLabel.Visible = false;
            }
            if (StatusBarProgressBar != null)
            {
                StatusBarProgressBar.Visible = false;
                StatusBarProgressBar.Style = ProgressBarStyle.Continuous;
                // A maximum of 1000 gives the bar tenth-of-a-percent steps while the label shows
                // whole percent, e.g. 25% maps to a bar value of 250.
                StatusBarProgressBar.Maximum = 1000;
                StatusBarProgressBar.Value = 0;
            }
        }
        #endregion
        #region StatusBarText
        #endregion
        #region Layout Config
        /// <summary>
        /// Sets a fixed width for a ribbon combo box and a separate drop-down list width; if no
        /// main form is set, it only logs a warning and changes nothing.
        /// </summary>
        public void LayoutCombobox(KryptonRibbonGroupComboBox ctrl, int pixelWidth, int pixelDropDownWidth)
        {
            if (ApplicationMainForm == null)
            {
                Warning("in LayoutCombobox(), ApplicationMainForm is undefined");
                return;
            }

            // The factor is 100/100, so widths pass through unchanged: 250 pixels stays 250.
            float scale = 100.0F;

            ctrl.DropDownWidth = (int)(scale / 100 * pixelDropDownWidth);
            ctrl.MinimumSize = new Size((int)(scale / 100 * pixelWidth), 0);
            ctrl.ComboBox.Width = ctrl.MinimumSize.Width;
            // Making the maximum equal the minimum pins the width; the height of 0 leaves the
            // height unconstrained in both.
            ctrl.MaximumSize = ctrl.MinimumSize;
        }
        /// <summary>
        /// Same sizing as the ribbon overload, for a plain Krypton combo box.
        /// </summary>
        public void LayoutCombobox(KryptonComboBox ctrl, int pixelWidth, int pixelDropDownWidth)
        {
            if (ApplicationMainForm == null)
            {
                Warning("in LayoutCombobox(), ApplicationMainForm is undefined");
                return;
            }

            float scale = 100.0F;

            ctrl.DropDownWidth = (int)(scale / 100 * pixelDropDownWidth);
            ctrl.MinimumSize = new Size((int)(scale / 100 * pixelWidth), 0);
            ctrl.ComboBox.Width = ctrl.MinimumSize.Width;
            ctrl.MaximumSize = ctrl.MinimumSize;
        }
        private void LayoutRibbonExportDirPathCombobox() 
        {
            // Path box is 250 pixels wide with a 300-pixel list.
            LayoutCombobox(RibbonExportDirPathCombobox, 250, 300);
        }
        private void LayoutRibbonExportQualityCombobox() 
        {
            LayoutCombobox(RibbonExportQualityCombobox, 210, 350);
        }

        /// <summary>
        /// Suspends layout and painting updates on the main form while it is built; skipped in the
        /// designer and when no form is given.
        /// </summary>
        public static void ApplicationFormInitialize(Form mainForm)
        {
            if (mainForm != null && !Medulla.IsInDesigner)
            {
                Medulla.WindowsControlUpdate.Suspend(mainForm);
            }
        }

        #endregion
        #region Configuration Ribbon UI
        #endregion

        #region UPDATE MEMBER VARIABLES
        #region RibbonExportQualityCombobox
        /// <summary>
        /// Maps the service profile to a fixed item order in the quality combo box: Editing is 0,
        /// Draft is 1, ExportFile is 2, and any other profile falls back to 1.
        /// </summary>
        private void UpdateRibbonExportQualityCombobox()
        {
            if (!Initialized || DesignMode || MediaTranscodeService == null || RibbonExportQualityCombobox == null)
            {
                return;
            }
            // The counter stays raised while SelectedIndex is set in code; finally lowers it again
            // even if a setter throws, so it never drifts.
            try
            {
                DisableNotifyCount++;

                switch (MediaTranscodeService.Profile)
                {
                case MediaTranscodeProfile.Draft: RibbonExportQualityCombobox.SelectedIndex = 1; break;
                case MediaTranscodeProfile.ExportFile: RibbonExportQualityCombobox.SelectedIndex = 2; break;
                case MediaTranscodeProfile.Editing: RibbonExportQualityCombobox.SelectedIndex = 0; break;
                default: RibbonExportQualityCombobox.SelectedIndex = 1; break;
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }
        #endregion
        #region RibbonExportDirControls
        /// <summary>
        /// Shows the export target directory only in subdirectory mode and ties the "into
        /// directory" check box to that mode.
        /// </summary>
        private void UpdateRibbonExportDirControls()
        {
            if (!Initialized || DesignMode || MediaTranscodeService == null || RibbonExportDirPathCombobox == null)
            {
                return;
            }
            try
            {
                DisableNotifyCount++;

                // This writes back into the service: an empty target directory is replaced by the
                // user's Documents folder, so later reads see that folder.
                if (string.IsNullOrEmpty(MediaTranscodeService.TargetDirectoryPath))
                {
                    MediaTranscodeService.TargetDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                if (RibbonExportDirPathCombobox != null)
                {
                    if (MediaTranscodeService.TargetPathMode == MediaTranscodeServiceComponent.TargetPathModeType.IntoSubdirectory)
                    {
                        RibbonExportDirPathCombobox.Text = MediaTranscodeService.TargetDirectoryPath;
                    }
                    else
                    {
                        // In any mode other than IntoSubdirectory the path box is cleared, though
                        // the service keeps its directory.
                        RibbonExportDirPathCombobox.Text = "";
                    }
                }
                if (RibbonExportIntoDirCheckbox != null)
                {
                    RibbonExportIntoDirCheckbox.Checked = MediaTranscodeService.TargetPathMode == MediaTranscodeServiceComponent.TargetPathModeType.IntoSubdirectory;
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }
        #endregion
        #region RibbonClearSourceMediaBinButton
        /// <summary>
        /// The clear button is enabled only when the media bin has at least one clip; a missing bin
        /// or clip list counts as empty.
        /// </summary>
        private void UpdateRibbonClearSourceMediaBinButton()
        {
            if (!Initialized || DesignMode || RibbonClearSourceMediaBinButton == null)
            {
                return;
            }
            RibbonClearSourceMediaBinButton.Enabled = MediaBinSource != null && MediaBinSource.BinClips != null && MediaBinSource.BinClips.Count > 0;
        }
        #endregion
        #region RibbonExportControls
        /// <summary>
        /// Drives the export button, its menu twin and, for the older export layout, the combine
        /// and advanced export options from the transcode service.
        /// </summary>
        private void UpdateRibbonExportControls()
        {
            if (!Initialized || DesignMode)
            {
                return;
            }

            // Without a service, export stays disabled.
            bool startButtonEnabled = false;
            if (MediaTranscodeService != null)
            {
                startButtonEnabled = MediaTranscodeService.StartEnabled;
            }

            if (ProjectMediaExportContextMenuItem != null)
            {
                ProjectMediaExportContextMenuItem.Enabled = startButtonEnabled;
            }

            if (RibbonStartExportButton != null)
            {
                RibbonStartExportButton.Enabled = startButtonEnabled;
            }
            if (RibbonStartExportButton != null && MediaTranscodeService != null)
            {
                // The second text line shows how many clips need transcoding, e.g. 1 gives "(1
                // <File>)" and 3 gives "(3 <Files>)"; 0 also takes the singular text because the
                // test is below 2.
                if (MediaTranscodeService.TranscodeRequired)
                {
                    RibbonStartExportButton.TextLine2 = string.Format("({0} {1})", MediaTranscodeService.TranscodeRequiredClipCount, MediaTranscodeService.TranscodeRequiredClipCount < 2 ? Localize.Standard_File_0C425A44CFE648869E04074431CCF19E : Localize.Standard_Files_743DB78C3F994DCE91AF3F2D7D4D6C89);
                }
                else
                {
                    RibbonStartExportButton.TextLine2 = "";
                }
            }

            // These controls are managed here only when the 2021 export layout is off.
            if (!UseMediaExport2021)
            {
                if (RibbonExportCombineVideos != null)
                {
                    RibbonExportCombineVideos.Enabled = MediaTranscodeService != null;
                    if (MediaTranscodeService != null)
                    {
                        // Combining is shown checked when the service does not create single
                        // files.
                        RibbonExportCombineVideos.Checked = !MediaTranscodeService.CreateSingleFiles;
                    }
                }
                // Read from the check box after the sync above, so the advanced options follow
                // the service; a missing check box counts as unchecked.
                bool advancedExportEnabled = RibbonExportCombineVideos == null || !RibbonExportCombineVideos.Checked;

                if (RibbonExportUseSourceFileDateStamp != null)
                {
                        RibbonExportUseSourceFileDateStamp.Enabled = advancedExportEnabled;
                    if (MediaTranscodeService != null)
                    {
                        RibbonExportUseSourceFileDateStamp.Checked = MediaTranscodeService.UseSourceFileDateStamp;
                    }
                }
                if (RibbonExportIntoDirCheckbox != null)
                {
                        RibbonExportIntoDirCheckbox.Enabled = advancedExportEnabled;
                }
                if (RibbonExportDirPathCombobox != null)
                {
                        RibbonExportDirPathCombobox.Enabled = advancedExportEnabled;
                }

            }
        }
        #endregion
        #region RibbonExportContext
        /// <summary>
        /// Shows or hides the export contextual tab: giving the tab the context's name puts it in
        /// that context, and an empty name takes it out.
        /// </summary>
        private void UpdateRibbonExportContext()
        {
            if (!Initialized || DesignMode || RibbonExportContext == null || RibbonExportTab == null)
            {
                return;
            }
            // With no service, the tab keeps whatever context it had.
            if (MediaTranscodeService != null)
            {
                if (MediaTranscodeService.TranscodeRequired)
                {
                    RibbonExportTab.ContextName = RibbonExportContext.ContextName;
                }
                else
                {
                    RibbonExportTab.ContextName = "";
                }
            }
        }
        #endregion
        #region StatusBar
        /// <summary>
        /// Unlike the other status labels, this one is only cleared, not hidden, when there is no
        /// format text.
        /// </summary>
        private void UpdateStatusBarVideoFormatLabel()
        {
            if (!Initialized || DesignMode || StatusBarVideoFormatLabel == null)
            {
                return;
            }
            string videoFormatText = MediaProperty == null ? "" : MediaProperty.VideoFormatText;
            if (string.IsNullOrEmpty(videoFormatText))
            {
                StatusBarVideoFormatLabel.Text = "";
            }
            else
            {
                StatusBarVideoFormatLabel.Text = Localize.Status_Video_60FC82C9018647CDABE68F0E2D490F1B + ": " + videoFormatText;
            }
        }
        private void UpdateStatusBarVideoRateLabel()
        {
            if (!Initialized || DesignMode || StatusBarVideoRateLabel == null)
            {
                return;
            }
            // The rate, duration, range and field order labels below share one rule: hidden when
            // the text is empty or there are no media properties, shown with the text otherwise.
            string videoRateText = MediaProperty == null ? "" : MediaProperty.VideoRateText;
            StatusBarVideoRateLabel.Visible = !string.IsNullOrEmpty(videoRateText);
            StatusBarVideoRateLabel.Text = videoRateText;
        }
        private void UpdateStatusBarMediaDurationLabel()
        {
            if (!Initialized || DesignMode || StatusBarMediaDurationLabel == null)
            {
                return;
            }
            string mediaDurationText = MediaProperty == null ? "" : MediaProperty.MediaDurationText;
            StatusBarMediaDurationLabel.Visible = !string.IsNullOrEmpty(mediaDurationText);
            StatusBarMediaDurationLabel.Text = mediaDurationText;
        }
        private void UpdateStatusBarMediaRangeLabel()
        {
            if (!Initialized || DesignMode || StatusBarMediaRangeLabel == null)
            {
                return;
            }
            string mediaRangeText = MediaProperty == null ? "" : MediaProperty.MediaRangeText;
            StatusBarMediaRangeLabel.Visible = !string.IsNullOrEmpty(mediaRangeText);
            StatusBarMediaRangeLabel.Text = mediaRangeText;
        }
        private void UpdateStatusBarVideoFieldOrderLabel() 
        {
            if (!Initialized || DesignMode || StatusBarVideoFieldOrderLabel == null)
            {
                return;
            }
            string videoFieldOrderText = MediaProperty == null ? "" : MediaProperty.VideoFieldOrderText;
            StatusBarVideoFieldOrderLabel.Visible = !string.IsNullOrEmpty(videoFieldOrderText);
            StatusBarVideoFieldOrderLabel.Text = videoFieldOrderText;
        }
        /// <summary>
        /// Shows progress as a percentage and a bar, but only touches the controls when the whole
        /// percent changes, and throttles repainting.
        /// </summary>
        private void UpdateStatusBarProgress(long cur, long total)
        {
            bool refreshNeeded = false;

            // A total of 0 or less hides the widgets and also keeps the divisions below from
            // running with a zero divisor.
            bool visible = total > 0;

            // Clamps cur into 0..total, e.g. -5 becomes 0 and 1200 of 1000 becomes 1000.
            cur = Math.Max(0, cur);
            cur = Math.Min(total, cur);


            // Whole percent, e.g. 250 of 1000 gives 25; -1 means hidden, so going from visible to
            // hidden still counts as a change.
            int newProcent = visible ? (int)((100 * cur) / total) : -1;

            // Repeated calls within the same percent return here without touching the controls.
            if (newProcent != LastProgressProcent)
            {

                LastProgressProcent = newProcent;

                if (StatusBarProgressLabel != null)
                {
                    if (StatusBarProgressLabel.Visible != visible)
                    {
                        StatusBarProgressLabel.Visible = visible;
                        refreshNeeded = true;
                    }
                    if (visible)
                    {
                        StatusBarProgressLabel.Text = String.Format("{0:D}%", (100 * cur) / total);
                        refreshNeeded = true;
                    }
                }
                if (StatusBarProgressBar != null)
                {
                    if (StatusBarProgressBar.Visible != visible)
                    {
                        StatusBarProgressBar.Visible = visible;
                        refreshNeeded = true;
                    }
                    if (visible)
                    {
                        // Scaled to the bar maximum, e.g. 250 of 1000 with a maximum of 1000 gives
                        // 250.
                        StatusBarProgressBar.Value = (int)((StatusBarProgressBar.Maximum * cur) / total);
                        refreshNeeded = true;
                    }
                }
                // The first change only stamps the time; the next change asks
                // RefershStatusBarProgress to repaint, which it does only once more than 100 ms
                // have passed since the stamp.
                if (refreshNeeded && StatusBar != null)
                {
                    if (NextRefreshProgressTickCount == -1)
                    {
                        NextRefreshProgressTickCount = Environment.TickCount;
                    }
                    else
                    {

                        RefershStatusBarProgress();
                    }
                }

            }
        }
        /// <summary>
        /// Forces a status bar repaint when more than 100 ms have passed since the stamp, then
        /// clears the stamp so the next change starts a new interval.
        /// </summary>
        private void RefershStatusBarProgress()
        {
            if (NextRefreshProgressTickCount != -1)
            {
                int frameTickCount = 100; // milliseconds for refresh
                // Math.Abs keeps the difference positive even if the stamp is ahead of the current
                // tick count.
                int diffTickCount = Math.Abs(Environment.TickCount - NextRefreshProgressTickCount);

                if (diffTickCount > frameTickCount)
                {
                    NextRefreshProgressTickCount = -1;
                    if (StatusBar != null)
                    {
                        StatusBar.Refresh();
                    }
                }
            }
        }
        #endregion
        #region ExportProperties
        /// <summary>
        /// Syncs the MP4 and MOV buttons and the work-area check box with the service; a container
        /// format that is neither leaves both buttons unchecked.
        /// </summary>
        private void UpdateExportProperties()
        {
            if (!Initialized || DesignMode || MediaTranscodeService == null)
            {
                return;
            }
            try
            {
                DisableNotifyCount++;

                if (RibbonExportContainerMP4Button != null)
                {
                    RibbonExportContainerMP4Button.Checked = MediaTranscodeService.VideoContainerFormat == MediaTranscodeServiceComponent.ContainerFormatType.MP4;
                }
                if (RibbonExportContainerMOVButton != null)
                {
                    RibbonExportContainerMOVButton.Checked = MediaTranscodeService.VideoContainerFormat == MediaTranscodeServiceComponent.ContainerFormatType.MOV;
                }
                if (RibbonExportOnlyWorkareaCheckbox != null)
                {
                    // Checked only for the Work time range; any other range type unchecks it.
                    RibbonExportOnlyWorkareaCheckbox.Checked = MediaTranscodeService.TimeRangeType == MediaTranscodeServiceComponent.TimeRangeTypeEnum.Work;
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }
        #region SplitscreenProperties
        /// <summary>
        /// Exactly one of the four split-screen buttons is checked when the service mode matches
        /// one of the known values, none otherwise.
        /// </summary>
        private void UpdateExportSplitscreenProperties()
        {
            if (!Initialized || DesignMode || MediaTranscodeService == null)
            {
                return;
            }
            try
            {
                DisableNotifyCount++;
                if (RibbonSplitscreenSourceButton != null)
                {
                    RibbonSplitscreenSourceButton.Checked = MediaTranscodeService.SplitscreenMode == MediaParam.MediaSplitscreenValue_OnlySource;
                }
                if (RibbonSplitscreenTargetButton != null)
                {
                    RibbonSplitscreenTargetButton.Checked = MediaTranscodeService.SplitscreenMode == MediaParam.MediaSplitscreenValue_OnlyTarget;
                }
                if (RibbonSplitscreenHorizontalButton != null)
                {
                    RibbonSplitscreenHorizontalButton.Checked = MediaTranscodeService.SplitscreenMode == MediaParam.MediaSplitscreenValue_LeftToRight;
                }
                if (RibbonSplitscreenVerticalButton != null)
                {
                    RibbonSplitscreenVerticalButton.Checked = MediaTranscodeService.SplitscreenMode == MediaParam.MediaSplitscreenValue_TopToBottom;
                }
            }
            finally
            {
                DisableNotifyCount--;
            }
        }
        /// <summary>
        /// Writes the chosen mode to the service; the buttons change only when
        /// UpdateExportSplitscreenProperties runs.
        /// </summary>
        private void SetExportSplitscreenMode(Guid mode)
        {
            if (MediaTranscodeService == null)
            {
                return;
            }
            MediaTranscodeService.SplitscreenMode = mode;
        }
        #endregion
        #endregion
        #region UpdateForm
        /// <summary>
        /// Copies each project command's availability from the project manager; with no manager the
        /// items keep their current Enabled state.
        /// </summary>
        private void UpdateProjectMenuStates()
        {
            if (ProjectManager == null)
            {
                return;
            }
            if (ProjectNewContextMenuItem != null)
            {
                ProjectNewContextMenuItem.Enabled = ProjectManager.NewProjectAligible;
            }
            if (ProjectOpenContextMenuItem != null)
            {
                ProjectOpenContextMenuItem.Enabled = ProjectManager.LoadProjectAligible;
            }
            if (ProjectAppendContextMenuItem != null)
            {
                ProjectAppendContextMenuItem.Enabled = ProjectManager.AppendProjectAligible;
            }
            if (ProjectSaveContextMenuItem != null)
            {
                ProjectSaveContextMenuItem.Enabled = ProjectManager.SaveProjectAligible;
            }
            if (ProjectSaveAsContextMenuItem != null)
            {
                ProjectSaveAsContextMenuItem.Enabled = ProjectManager.SaveProjectAsAligible;
            }
            if (ProjectImportTeamContextMenuItem != null)
            {
                ProjectImportTeamContextMenuItem.Enabled = ProjectManager.ImportTeamProjectAligible;
            }
            if (ProjectExportTeamContextMenuItem != null)
            {
                ProjectExportTeamContextMenuItem.Enabled = ProjectManager.ExportTeamProjectAligible;
            }
            if (ProjectCreateTeamContextMenuItem != null)
            {
                ProjectCreateTeamContextMenuItem.Enabled = ProjectManager.CreateTeamProjectAligible;
            }
        }

        #region ProjectFileName
        /// <summary>
        /// Makes the project file's folder the base media path, e.g. a project at C:\Work\clip.prj
        /// gives C:\Work; an empty file name leaves the previous base path.
        /// </summary>
        void OnProjectFileNameChanged()
        {
            if (ProjectManager != null && !string.IsNullOrEmpty(ProjectManager.ProjectFileName))
            {
                MediaSingletonComponent.Singleton.BaseMediaPath = Path.GetDirectoryName(ProjectManager.ProjectFileName);
            }
        }
        #endregion
        #region CaretClipEdits
        private void UpdateCaretClipEditStates() 
        {
            var btn = CutAndAddClipButton;
        }
        #endregion
        #region TrimmingMode
        /// <summary>
        /// Cut-and-add is allowed only with a caret clip in the bin and trimming on but not yet
        /// sliced; the trimming button mirrors the trimming flag.
        /// </summary>
        private void UpdateTrimmingMode()
        {
            if (MediaProperty != null)
            {
                if (CutAndAddClipButton != null)
                {
                    if (MediaBinSource == null || MediaProperty == null || MediaBinSource.CaretClip == null)
                    {
                        CutAndAddClipButton.Enabled = false;
                    }
                    else
                    {
                        CutAndAddClipButton.Enabled = MediaProperty.Trimming && !MediaProperty.Sliced;
                    }
                }
                if (TrimmingCheckButton != null)
                {
                    TrimmingCheckButton.Checked = MediaProperty.Trimming;
                }
            }
        }
        #endregion
        #region UndoState
        /// <summary>
        /// Undo and redo buttons on the quick access toolbar follow the undo service; without it
        /// they keep their state.
        /// </summary>
        private void UpdateUndoState() 
        {
            if (UndoService != null)
            {
                if (mQATUndoButton != null)
                {
                    mQATUndoButton.Enabled = UndoService.UndoEnabled;
                }
                if (mQATRedoButton != null)
                {
                    mQATRedoButton.Enabled = UndoService.RedoEnabled;
                }
            }
        }

        #endregion
        #region Logging
        /// <summary>
        /// All three logging items share one condition, the undo service reporting a PDF can be
        /// saved; without the service they are disabled.
        /// </summary>
        private void UpdateLoggingMenuState()
        {
            bool pdfAligible = UndoService != null && UndoService.PdfSaveable;
            if (LoggingSavePdfContextMenuItem != null)
            {
                LoggingSavePdfContextMenuItem.Enabled = pdfAligible;
            }
            if (LoggingShowContextMenuItem != null)
            {
                LoggingShowContextMenuItem.Enabled = pdfAligible;
            }
            if (LoggingPrintContextMenuItem != null)
            {
                LoggingPrintContextMenuItem.Enabled = pdfAligible;
            }
        }
        #endregion
        #region UI internal
        /// <summary>
        /// Reads the persisted panel visibility flags into the ribbon check boxes; a flag that was
        /// never stored reads as false.
        /// </summary>
        private void UpdateUIConfigCheckboxState()
        {
            bool value;

            if (RibbonUIMediaBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.State, Medulla.WorkspaceID_ImageMediaBin, out value, false);
                RibbonUIMediaBinCheckbox.Checked = value;
            }
            if (RibbonUIPresetsBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.State, Medulla.WorkspaceID_PresetTreeView, out value, false);
                RibbonUIPresetsBinCheckbox.Checked = value;
            }
            if (RibbonUILoggingBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.State, Medulla.WorkspaceID_Logging, out value, false);
                RibbonUILoggingBinCheckbox.Checked = value;
            }
            if (RibbonUIVideoScopeBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.State, Medulla.WorkspaceID_Histogram, out value, false);
                RibbonUIVideoScopeBinCheckbox.Checked = value;
            }
            if (RibbonUIInputDeviceBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.State, Medulla.WorkspaceID_MediaDevice, out value, false);
                RibbonUIInputDeviceBinCheckbox.Checked = value;
            }
        }
        /// <summary>
        /// Reverse of UpdateUIConfigCheckboxState: stores each check box under the same workspace
        /// key, then raises the UI config change once after all are saved.
        /// </summary>
        private void UpdateUIConfigElements()
        {
            if (RibbonUIMediaBinCheckbox != null)
            {
                Medulla.PersistentEnvarcSetBool(Envarc_Location.State, Medulla.WorkspaceID_ImageMediaBin, RibbonUIMediaBinCheckbox.Checked);
            }
            if (RibbonUIPresetsBinCheckbox != null)
            {
                Medulla.PersistentEnvarcSetBool(Envarc_Location.State, Medulla.WorkspaceID_PresetTreeView, RibbonUIPresetsBinCheckbox.Checked);
            }
            if (RibbonUILoggingBinCheckbox != null)
            {
                Medulla.PersistentEnvarcSetBool(Envarc_Location.State, Medulla.WorkspaceID_Logging, RibbonUILoggingBinCheckbox.Checked);
            }
            if (RibbonUIVideoScopeBinCheckbox != null)
            {
                Medulla.PersistentEnvarcSetBool(Envarc_Location.State, Medulla.WorkspaceID_Histogram, RibbonUIVideoScopeBinCheckbox.Checked);
            }
            if (RibbonUIInputDeviceBinCheckbox != null)
            {
                Medulla.PersistentEnvarcSetBool(Envarc_Location.State, Medulla.WorkspaceID_MediaDevice, RibbonUIInputDeviceBinCheckbox.Checked);
            }

            OnUIConfigChanged(EventArgs.Empty);
        }
        #endregion
        #endregion
        #region MISC
        #region UnlockTimer
        /// <summary>
        /// Stopping the timer first makes this a one-shot: the unlock dialog, the licence change
        /// event and the second startup stage run once.
        /// </summary>
        private void UnlockTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                unlockTimer.Stop();

                // The last argument lets startup skip the dialog.
                FormUnlock.AutoShowModalDialog(ApplicationMainForm, ApplicationService, SkipStartupUnlockDialog);
                OnLicenseChanged(EventArgs.Empty);

                StartupLevel2();
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so an exception from the dialog also skips
                // StartupLevel2.
                Medulla.VerboseException(ex);
            }
        }
        #endregion
        #region UnlockForm
        public void ShowUnlockDialog()
        {
            FormUnlock.ShowModalDialog(ApplicationMainForm, ApplicationService);
        }
        /// <summary>
        /// Feature gate: returns true when unlocked, otherwise shows the activation-required
        /// message and returns false so the caller can stop.
        /// </summary>
        public bool ShowDialogIfUnlicensed()
        {
            if (FormUnlock.IsUnlocked(ApplicationService)) return true;

            ShowDialogUnlicensed();
            
            return false;

        }
        public void ShowDialogUnlicensed()
        {
            MessageDialog("ActivationRequiredForFeature", Localize.Dialog_ActivationRequiredForFeature_FB49E4CAEABA4FF3A5CCF87CA3A48FA8,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        /// <summary>
        /// Same gate for features that need the extended licence; a null moreText adds nothing
        /// after the message's line break.
        /// </summary>
        public bool ShowDialogIfNoExtended(string moreText)
        {
            if (FormUnlock.IsExtrended(ApplicationService)) return true;

            ShowDialogExtendedLizRequired(moreText);

            return false;

        }
        public bool ShowDialogIfNoExtended()
        {
            return ShowDialogIfNoExtended(null);
        }
        public void ShowDialogExtendedLizRequired()
        {
            ShowDialogExtendedLizRequired(null);
        }
        /// <summary>
        /// Shows the extended-version message with OK and Cancel; only OK opens the licence
        /// information page, and failures are logged rather than thrown.
        /// </summary>
        public void ShowDialogExtendedLizRequired(string moreText)
        {
            try
            {
                var res = MessageDialog("FeatureRequiredExtendedVersion", Localize.Dialog_FeatureRequiredExtendedVersion_8296627072904C50B18D5B44CB31EAD0 + "\n" + moreText,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Error);

                if (res == DialogResult.OK)
                {
                    OpenLicenseInfoPage();
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }
        private void OpenLicenseInfoPage()
        {
            try
            {
                // The HTML page is listed before the PDF; nothing opens when no localized file is
                // found.
                string path = DetectLocalizedFileName(new string[] { "ExtendedLicense.html", "ExtendedLicense.pdf" });
                if (!string.IsNullOrEmpty(path))
                {
                    // Process.Start on a file path opens it with the shell's default program for
                    // that file type.
                    Process.Start(path);
                    Medulla.VerboseEvent("Show Page: " + path);
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }
        #endregion
        #region UpdateCheck
        /// <summary>
        /// Shows the update-available button with a download menu when the update check has data
        /// with a version text and either a newer version or a one-time demand.
        /// </summary>
        private void OnCheckNewAppVersion()
        {
            if (UpdateCheck != null && UpdateCheck.Data != null && !string.IsNullOrEmpty(UpdateCheck.Data.VersionText))
            {
                Version currentVersion = Assembly.GetEntryAssembly().GetName().Version;

                // The installer path follows the operating system's bitness; the click handler
                // below picks the same variant.
                string downloadPath = pEnvironment.Is64BitOperatingSystem ? UpdateCheck.Setup64bitPath : UpdateCheck.Setup32bitPath;

                Medulla.VerboseWriteLine("RibbonMediaTranscodeUIGrear: Update Check current:" + currentVersion.ToString() + "  new:" + UpdateCheck.Data.Version.ToString() + "\n    HistoryPath:  " + UpdateCheck.HistoryPath + "\n    DownloadPath: " + downloadPath);


                if (UpdateCheck.Data.Version > currentVersion || UpdateCheck.Demand == DemandType.Once)
                {
                    mUpdateAvailableButtonSpecAny.Text = Localize.Title_UpdateAvailable_7E38B9E2EA8149ABA83D7F6ADBBF6A15 + " " + UpdateCheck.Data.Version.ToString();
                    KryptonContextMenuItems items = new KryptonContextMenuItems();
                    // Each call builds a new context menu owned by the components container,
                    // replacing the button's previous menu.
                    mUpdateAvailableButtonSpecAny.KryptonContextMenu = new KryptonContextMenu(components);
                    mUpdateAvailableButtonSpecAny.KryptonContextMenu.Items.Add(items);
                    KryptonContextMenuItem downloadSetupItem = new KryptonContextMenuItem(Localize.Button_DownloadInstaller_E9F4F42113CE4A94945437A309AF8D07) { Image = Properties.Resources.Setup16 };
                    downloadSetupItem.Click += UpdateCheck_SetupItem_Click;
                    // Without a download path the menu stays empty, but the button is still shown.
                    if (!string.IsNullOrEmpty(downloadPath))
                    {
                        items.Items.Add(downloadSetupItem);
                    }
                    mUpdateAvailableButtonSpecAny.Visible = true;
                }
            }
        }
        #region UpdateCheckMenuItems
        /// <summary>
        /// Starts the installer download that matches the operating system's bitness.
        /// </summary>
        private void UpdateCheck_SetupItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("RibbonMediaTranscodeUIGrear:UpdateCheck_SetupItem_Click");
            if (pEnvironment.Is64BitOperatingSystem)
            {
                UpdateCheck.OpenSetup64bit();
            }
            else
            {
                UpdateCheck.OpenSetup32bit();
            }
        }
        private void UpdateCheck_HistoryItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("RibbonMediaTranscodeUIGrear:UpdateCheck_HistoryItem_Click");
            UpdateCheck.OpenHistory();
        }
        #endregion
        #endregion
        #region Init
        /// <summary>
        /// Derives the registry path for export specifications and the update-check address from
        /// the app name and version; throws if the name is empty or the major version is 0.
        /// </summary>
        public void BasicSetup()
        {
            Version appVersion = FormAbout.AssemblyVersion;
            string appName = InternalAppName;
            if (string.IsNullOrEmpty(appName) || appVersion.Major == 0)
            {
                throw new Exception();
            }
            // The key ends in the app name and "major.minor", e.g. Foo 3.2 ends in Foo\3.2.
            MediaExportSpecification.RegistrySpecPath = string.Format("SOFTWARE\\melveLia\\{0}\\{1}.{2}", appName, appVersion.Major, appVersion.Minor);
            if (UpdateCheck != null)
            {
                // The file name joins the lowercased app name with the major and minor numbers
                // without a separator, so version 3.2 contributes "32".
                UpdateCheck.DownloadPath = string.Format("https://www.updates.example/support/{0}-{1}{2}-version.txt", appName.ToLower(), appVersion.Major, appVersion.Minor);
            }
        }
        #endregion
        #region ProjectEvents
        /// <summary>
        /// Each project command passes to the project manager's interactive dialog and does nothing
        /// without a manager.
        /// </summary>
        private void OnNewProject()
        {
            ProjectManager?.InteractiveNewProject();
        }
        private void OnOpenProject()
        {
            ProjectManager?.InteractiveLoadProject();
        }
        private void OnAppendProject()
        {
            ProjectManager?.InteractiveAppendProject();
        }
        #endregion

        #endregion
        #endregion
        #endregion
    }

    #region Designer
    #endregion
}
