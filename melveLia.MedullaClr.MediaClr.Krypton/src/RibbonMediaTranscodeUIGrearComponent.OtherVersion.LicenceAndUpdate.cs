/*
 * Connects the ribbon component's controls to the transcode service, project manager, undo service
 * and persisted settings, and also handles licensing prompts, update notices and tutorials. The
 * Update methods read service state and set checked and enabled flags on ribbon items. The On
 * handlers pass user actions back to the services. Two settings stores are used: per-user boolean
 * envarcs for workspace panes, and registry values under the per-user application data key for the
 * transcode service. The unlock timer shows the license dialog once and then runs the second
 * startup stage. That stage may open tutorials, which open files, projects or web pages and apply
 * semicolon-separated parameters for playback and splitscreen mode.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using Microsoft.Win32;

using melveLia.Lizenz;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClrFormControls;
using melveLia.pConstant;
using melveLia.pApplication;
using melveLia.pProject;

#endregion


namespace melveLia.MedullaClr.MediaClr.Krypton
{
    #region RibbonMediaTranscodeUIGrearComponent : ..

    public partial class RibbonMediaTranscodeUIGrearComponent : Component,
            ISupportInitialize, IAppKeyCodeHandler
    {
        #region UI-Context Implementations

        /// <summary>
        /// Copies the service's splitscreen mode onto the four ribbon buttons. The button whose
        /// value equals the mode is checked and the others are cleared, so an unknown mode leaves
        /// all four unchecked. The method runs only after initialization, outside the designer, and
        /// when a service is present.
        /// </summary>
        private void UpdateExportSplitscreenProperties( )
        {
            if ( !Initialized || DesignMode || (MediaTranscodeService == null) ) 
                return;

            try
            {
                // DisableNotifyCount is raised for the span of the updates and lowered in finally,
                // so an exception from a button cannot leave it raised. Because it is a counter,
                // it stays balanced when such spans nest.
                DisableNotifyCount++;

                if ( RibbonSplitscreenSourceButton != null )
                    RibbonSplitscreenSourceButton.Checked = MediaTranscodeService.SplitscreenMode == MediaParam.MediaSplitscreenValue_OnlySource;

                if ( RibbonSplitscreenTargetButton != null )
                    RibbonSplitscreenTargetButton.Checked = MediaTranscodeService.SplitscreenMode == MediaParam.MediaSplitscreenValue_OnlyTarget;

                if ( RibbonSplitscreenHorizontalButton != null )
                    RibbonSplitscreenHorizontalButton.Checked = MediaTranscodeService.SplitscreenMode == MediaParam.MediaSplitscreenValue_LeftToRight;
                
                if ( RibbonSplitscreenVerticalButton != null ) 
                    RibbonSplitscreenVerticalButton.Checked = MediaTranscodeService.SplitscreenMode == MediaParam.MediaSplitscreenValue_TopToBottom;
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        /// <summary>
        /// Writes the mode into the service only; UpdateExportSplitscreenProperties is what brings
        /// the ribbon buttons in line. Without a service the call does nothing.
        /// </summary>
        private void SetExportSplitscreenMode( Guid mode )
        {
            if ( MediaTranscodeService != null )
                MediaTranscodeService.SplitscreenMode = mode;
        }

        /// <summary>
        /// Enables each project menu item from the matching eligibility flag of the project
        /// manager. Null items are skipped, and with no manager every item keeps its current state.
        /// </summary>
        private void UpdateProjectMenuStates( )
        {
            if ( ProjectManager != null )
            {
                if ( ProjectNewContextMenuItem != null )
                    ProjectNewContextMenuItem.Enabled = ProjectManager.NewProjectAligible;

                if ( ProjectOpenContextMenuItem != null )
                    ProjectOpenContextMenuItem.Enabled = ProjectManager.LoadProjectAligible;

                if ( ProjectAppendContextMenuItem != null )
                    ProjectAppendContextMenuItem.Enabled = ProjectManager.AppendProjectAligible;

                if ( ProjectSaveContextMenuItem != null )
                    ProjectSaveContextMenuItem.Enabled = ProjectManager.SaveProjectAligible;
                
                if ( ProjectSaveAsContextMenuItem != null )
                    ProjectSaveAsContextMenuItem.Enabled = ProjectManager.SaveProjectAsAligible;

                if ( ProjectImportTeamContextMenuItem != null )
                    ProjectImportTeamContextMenuItem.Enabled = ProjectManager.ImportTeamProjectAligible;

                if ( ProjectExportTeamContextMenuItem != null )
                    ProjectExportTeamContextMenuItem.Enabled = ProjectManager.ExportTeamProjectAligible;

                if ( ProjectCreateTeamContextMenuItem != null )
                    ProjectCreateTeamContextMenuItem.Enabled = ProjectManager.CreateTeamProjectAligible;
            }
        }

        /// <summary>
        /// Makes the project's folder the base media path; for example, a project at
        /// C:\Work\Show.proj sets it to C:\Work. An empty or null file name leaves the base path
        /// unchanged.
        /// </summary>
        private void OnProjectFileNameChanged( )
        {
            if ( ProjectManager != null && !string.IsNullOrEmpty(ProjectManager.ProjectFileName) )
                MediaSingletonComponent.Singleton.BaseMediaPath = Path.GetDirectoryName(ProjectManager.ProjectFileName);
        }

        private void UpdateCaretClipEditStates( )
        {
        }

        /// <summary>
        /// Cut-and-add is enabled only when the media bin has a caret clip and the property is in
        /// trimming mode without being sliced. The trimming toggle just mirrors the Trimming flag.
        /// Nothing changes while MediaProperty is null.
        /// </summary>
        private void UpdateTrimmingMode()
        {
            if (MediaProperty != null)
            {
                if (CutAndAddClipButton != null)
                {
                    if (MediaBinSource == null || MediaProperty == null || MediaBinSource.CaretClip == null)
                        CutAndAddClipButton.Enabled = false;
                    else
                        CutAndAddClipButton.Enabled = MediaProperty.Trimming && !MediaProperty.Sliced;
                }

                if (TrimmingCheckButton != null)
                    TrimmingCheckButton.Checked = MediaProperty.Trimming;
            }
        }

        /// <summary>
        /// The quick access toolbar's undo and redo buttons copy the service's flags; without an
        /// undo service they keep their state.
        /// </summary>
        private void UpdateUndoState()
        {
            if (UndoService != null)
            {
                if (mQATUndoButton != null)
                    mQATUndoButton.Enabled = UndoService.UndoEnabled;

                if (mQATRedoButton != null)
                    mQATRedoButton.Enabled = UndoService.RedoEnabled;
            }
        }

        /// <summary>
        /// One flag drives all three logging menu items. They are enabled together only when an
        /// undo service exists and reports that a PDF can be saved; otherwise all three are
        /// disabled.
        /// </summary>
        private void UpdateLoggingMenuState()
        {
            bool wenable = UndoService != null && UndoService.PdfSaveable;

            if (LoggingSavePdfContextMenuItem != null)
                LoggingSavePdfContextMenuItem.Enabled = wenable;

            if (LoggingShowContextMenuItem != null)
                LoggingShowContextMenuItem.Enabled = wenable;

            if (LoggingPrintContextMenuItem != null)
                LoggingPrintContextMenuItem.Enabled = wenable;
        }

        /// <summary>
        /// Reads five per-user boolean envarcs, one per workspace pane, into the view checkboxes.
        /// The trailing false is the default when a value is absent. UpdateUIConfigElements writes
        /// the same five IDs back, so the two lists must match.
        /// </summary>
        private void UpdateUIConfigCheckboxState()
        {
            bool wvalue;

            if (RibbonUIMediaBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_ImageMediaBin, out wvalue, false);
                RibbonUIMediaBinCheckbox.Checked = wvalue;
            }

            if (RibbonUIPresetsBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_PresetTreeView, out wvalue, false);
                RibbonUIPresetsBinCheckbox.Checked = wvalue;
            }

            if (RibbonUILoggingBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_Logging, out wvalue, false);
                RibbonUILoggingBinCheckbox.Checked = wvalue;
            }

            if (RibbonUIVideoScopeBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_Histogram, out wvalue, false);
                RibbonUIVideoScopeBinCheckbox.Checked = wvalue;
            }

            if (RibbonUIInputDeviceBinCheckbox != null)
            {
                Medulla.PersistentEnvarcGetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_MediaDevice, out wvalue, false);
                RibbonUIInputDeviceBinCheckbox.Checked = wvalue;
            }
        }

        /// <summary>
        /// Counterpart of UpdateUIConfigCheckboxState: stores each present checkbox under its
        /// workspace ID. It then raises the UI-config event even when every checkbox is null.
        /// </summary>
        private void UpdateUIConfigElements()
        {
            if (RibbonUIMediaBinCheckbox != null)
                Medulla.PersistentEnvarcSetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_ImageMediaBin, RibbonUIMediaBinCheckbox.Checked);

            if (RibbonUIPresetsBinCheckbox != null)
                Medulla.PersistentEnvarcSetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_PresetTreeView, RibbonUIPresetsBinCheckbox.Checked);

            if (RibbonUILoggingBinCheckbox != null)
                Medulla.PersistentEnvarcSetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_Logging, RibbonUILoggingBinCheckbox.Checked);

            if (RibbonUIVideoScopeBinCheckbox != null)
                Medulla.PersistentEnvarcSetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_Histogram, RibbonUIVideoScopeBinCheckbox.Checked);

            if (RibbonUIInputDeviceBinCheckbox != null)
                Medulla.PersistentEnvarcSetBool(Envarc_Location.UserLocal, Medulla.WorkspaceID_MediaDevice, RibbonUIInputDeviceBinCheckbox.Checked);

            OnUIConfigChanged(EventArgs.Empty);
        }
     
        #endregion
        #region License and Unlock

        /// <summary>
        /// Stopping the timer first means this tick runs only once. The unlock dialog is shown
        /// modally with SkipStartupUnlockDialog, then the license-changed event is raised and the
        /// second startup stage runs. An exception at any point is logged and skips the remaining
        /// steps.
        /// </summary>
        private void UnlockTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Start the Unlock Wizard
                unlockTimer.Stop();

                FormUnlock.AutoShowModalDialog(ApplicationMainForm, ApplicationService, SkipStartupUnlockDialog);
                OnLicenseChanged(EventArgs.Empty);

                StartupLevel2();
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        public void ShowUnlockDialog()
        {
            FormUnlock.ShowModalDialog(ApplicationMainForm, ApplicationService);
        }

        /// <summary>
        /// Guard for licensed features. It returns true at once when unlocked; otherwise it shows
        /// the activation-required message and returns false, so callers test the result before
        /// going on.
        /// </summary>
        public bool ShowDialogIfUnlicensed()
        {
            if (FormUnlock.IsUnlocked(ApplicationService))
                return true;

            ShowDialogUnlicensed();
            return false;
        }

        public void ShowDialogUnlicensed()
        {
            MessageDialog("ActivationRequiredForFeature", Localize.Dialog_ActivationRequiredForFeature_FB49E4CAEABA4FF3A5CCF87CA3A48FA8,
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Same guard for extended-version features, with no extra text added to the message.
        /// </summary>
        public bool ShowDialogIfNoExtended()
        {
            return ShowDialogIfNoExtended("");
        }

        /// <summary>
        /// Returns true when the extended version is unlocked. Otherwise it shows the
        /// extended-license message with moreText appended and returns false.
        /// </summary>
        public bool ShowDialogIfNoExtended( string moreText )
        {
            if (FormUnlock.IsExtrended(ApplicationService))
                return true;

            ShowDialogExtendedLizRequired( moreText );
            return false;
        }

        public void ShowDialogExtendedLizRequired()
        {
            ShowDialogExtendedLizRequired( "" );
        }

        /// <summary>
        /// The message body is the localized text, a newline, then moreText, so the parameterless
        /// overloads leave an empty trailing line. Choosing OK opens the license info page, while
        /// Cancel just closes. Exceptions are logged, not passed on.
        /// </summary>
        public void ShowDialogExtendedLizRequired( string moreText )
        {
            try
            {
                DialogResult result = MessageDialog("FeatureRequiredExtendedVersion", Localize.Dialog_FeatureRequiredExtendedVersion_8296627072904C50B18D5B44CB31EAD0 + "\n" + moreText,
                              MessageBoxButtons.OKCancel, MessageBoxIcon.Error);

                if ( result == DialogResult.OK )
                    OpenLicenseInfoPage();
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// Looks for a localized license page from an HTML and a PDF candidate and passes the path
        /// to Process.Start, which opens it with its registered viewer. An empty result opens
        /// nothing, and any failure is logged.
        /// </summary>
        private void OpenLicenseInfoPage()
        {
            try
            {
                string fileName = DetectLocalizedFileName("ExtendedLicense.html", "ExtendedLicense.pdf" );

                if ( !string.IsNullOrEmpty(fileName) )
                {
                    System.Diagnostics.Process.Start(fileName);
                    Medulla.VerboseEvent("Show Page: " + fileName );
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        #endregion
        #region Auto Update Check and History

        /// <summary>
        /// Shows the update notice only when version text was downloaded and either the offered
        /// version is newer than the running entry assembly or the demand is Debug; Debug forces
        /// the notice for any version. The download path is chosen by OS bitness and logged with
        /// the history path.
        /// </summary>
        private void OnCheckNewAppVersion()
        {
            if (UpdateCheck != null && UpdateCheck.Data != null && !string.IsNullOrEmpty(UpdateCheck.Data.VersionText))
            {
                System.Version currentVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;

                string downloadPath = pSystemClr.pEnvironment.Is64BitOperatingSystem ? UpdateCheck.Setup64bitPath : UpdateCheck.Setup32bitPath;

                Medulla.VerboseWriteLine("RibbonMediaTranscodeUIGrear: Update Check current:" + currentVersion.ToString() +
                    "  new:" + UpdateCheck.Data.Version.ToString()
                    + "\n    HistoryPath:  " + UpdateCheck.HistoryPath
                    + "\n    DownloadPath: " + downloadPath);

                if (UpdateCheck.Data.Version > currentVersion || UpdateCheck.Demand == MedullaClr.UpdateCheckComponentClr.DemandType.Debug)
                {
                    mUpdateAvailableButtonSpecAny.Text = Localize.Title_UpdateAvailable_7E38B9E2EA8149ABA83D7F6ADBBF6A15 + " " + UpdateCheck.Data.Version.ToString();

                    // A new context menu is built on each call and registered with the components
                    // container, so it is disposed with the component. The installer item is added
                    // only when the download path for this OS bitness is non-empty, so the menu
                    // can end up with no items.
                    KryptonContextMenuItems contextMenu = new KryptonContextMenuItems();
                    mUpdateAvailableButtonSpecAny.KryptonContextMenu = new KryptonContextMenu(this.components);
                    mUpdateAvailableButtonSpecAny.KryptonContextMenu.Items.Add(contextMenu);

                    KryptonContextMenuItem setupItem = new KryptonContextMenuItem(Localize.Button_DownloadInstaller_E9F4F42113CE4A94945437A309AF8D07);
                    setupItem.Image = melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Setup16;
                    setupItem.Click += UpdateCheck_SetupItem_Click;
                    if (!string.IsNullOrEmpty(downloadPath))
                        contextMenu.Items.Add(setupItem);

                    mUpdateAvailableButtonSpecAny.Visible = true;
                }
            }
        }

        /// <summary>
        /// Opens the installer for the OS bitness, using the same test that chose the path deciding
        /// whether this item was added.
        /// </summary>
        private void UpdateCheck_SetupItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("RibbonMediaTranscodeUIGrear:UpdateCheck_SetupItem_Click");

            if (pSystemClr.pEnvironment.Is64BitOperatingSystem)
                UpdateCheck.OpenSetup64bit();
            else
                UpdateCheck.OpenSetup32bit();
        }

        /// <summary>
        /// Opens the version history through the update checker.
        /// </summary>
        private void UpdateCheck_HistoryItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent("RibbonMediaTranscodeUIGrear:UpdateCheck_HistoryItem_Click");
            UpdateCheck.OpenHistory();
        }

        #endregion
        #region Other

        /// <summary>
        /// Needs the assembly version and internal app name to be set: an empty name or a major
        /// version of 0 throws a bare Exception. For app X at version 2.3, the export specification
        /// registry path ends in X\2.3, so settings are kept per major and minor version.
        /// </summary>
        public void BasicSetup()
        {
            Version wversion = FormAbout.AssemblyVersion;
            string wappName = InternalAppName;

            if (string.IsNullOrEmpty(wappName) || wversion.Major == 0)
                throw new Exception();

            MediaExportSpecification.RegistrySpecPath = String.Format(@"SOFTWARE\melveLia\{0}\{1}.{2}", wappName, wversion.Major, wversion.Minor);

            #region Version Check

            if (UpdateCheck != null)
            {
                // The update file name uses the lowercased app name, with the checked
                // nine-character prefix removed when something follows it. The major and minor
                // numbers are then written together, so version 2.3 gives a name ending in
                // "-23-version.txt".
                string uri = wappName.ToLower();

                if (uri.StartsWith("melvelia ") && uri.Length > 9)
                    uri = uri.Substring(9);

                UpdateCheck.DownloadPath =
                    string.Format(@"https://www.vendor.example/support/{0}-{1}{2}-version.txt", uri, wversion.Major, wversion.Minor);
            }

            #endregion
        }

        /* Main Ribbon Menu
         * */

        private void OnNewProject() { if (ProjectManager != null) ProjectManager.InteractiveNewProject(); }

        /// <summary>
        /// Each project menu handler passes the command to the project manager's interactive
        /// method; with no manager the action is ignored.
        /// </summary>
        private void OnOpenProject() { if (ProjectManager != null) ProjectManager.InteractiveLoadProject(); }

        private void OnAppendProject() { if (ProjectManager != null) ProjectManager.InteractiveAppendProject(); }

        private void OnSaveProject() { if (ProjectManager != null) ProjectManager.InteractiveSaveProject(); }

        private void OnSaveAsProject() { if (ProjectManager != null) ProjectManager.InteractiveSaveProjectAs(); }

        private void OnImportTeamProject() { if (ProjectManager != null) ProjectManager.InteractiveImportTeamProject(); }

        private void OnExportTeamProject() { if (ProjectManager != null) ProjectManager.InteractiveExportTeamProject(); }

        private void OnCreateTeamProject() { if (ProjectManager != null) ProjectManager.InteractiveCreateTeamProject(); }

        #endregion

        /* QAT Ribbon Menu
         * */

        private void OnSaveLogging(string fileName)
        {
            // The checks short-circuit in order, so the extended-license message appears only when
            // a PDF can actually be saved. The wait cursor covers only the save itself.
            if (UndoService != null && UndoService.PdfSaveable && ShowDialogIfNoExtended())
                using (new WaitCursorSpan())
                    UndoService.SavePDF(fileName);
        }

        /// <summary>
        /// Asks for a target file and saves only when the dialog returns OK; the chosen name stays
        /// in saveLoggingDialog for later calls.
        /// </summary>
        private void OnSaveLogging()
        {
            if (saveLoggingDialog.ShowDialog() == DialogResult.OK)
                OnSaveLogging(saveLoggingDialog.FileName);
        }

        /// <summary>
        /// Passes the project file name, or an empty string when there is no project manager, to
        /// the PDF viewer. As in OnSaveLogging, the extended-license check runs only after the
        /// saveable test passes.
        /// </summary>
        private void OnShowLogging()
        {
            if (UndoService != null && UndoService.PdfSaveable)
            {
                string projectFileName = ProjectManager == null 
                    ? "" : ProjectManager.ProjectFileName;

                if (ShowDialogIfNoExtended())
                    UndoService.ShowPDF(projectFileName);
            }
        }

        /// <summary>
        /// Same order of checks as OnShowLogging, but prints instead of showing.
        /// </summary>
        private void OnPrintLogging()
        {
            if (UndoService != null && UndoService.PdfSaveable)
            {
                string projectFileName = ProjectManager == null 
                    ? "" : ProjectManager.ProjectFileName;

                if (ShowDialogIfNoExtended())
                    UndoService.PrintPDF(projectFileName);
            }
        }

        #region Peristent Envarcs

        /// <summary>
        /// Holding Shift during the call skips loading the persistent envarcs, so the program
        /// starts with defaults; loading also requires EnvReadable. Failures go only to the debug
        /// log.
        /// </summary>
        public static void LoadProgramSettings()
        {
            try
            {
                if ((Control.ModifierKeys & Keys.Shift) == 0 && Medulla.EnvReadable)
                    Medulla.LoadPersistentEnvarc();
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }

        /// <summary>
        /// Holding Shift skips writing, so values loaded or changed in this run are not stored;
        /// writing also requires Envwriteable. Failures are logged verbosely.
        /// </summary>
        public static void SaveProgramSettings()
        {
            try
            {
                if ((Control.ModifierKeys & Keys.Shift) == 0 && Medulla.Envwriteable)
                    Medulla.SavePersistentEnvarc();
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        #endregion

        /// <summary>
        /// Window bounds are restored regardless of Shift. The transcode service settings follow
        /// the same Shift and readability rule as LoadProgramSettings.
        /// </summary>
        public void LoadSettings()
        {
            try
            {
                LoadMainFormLayoutSettings();

                if ((Control.ModifierKeys & Keys.Shift) == 0 && Medulla.EnvReadable)
                    LoadMediaTranscodeServiceSettings();
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }

        /// <summary>
        /// Counterpart of LoadSettings: bounds are saved regardless of Shift, and service settings
        /// only when Shift is up and the environment is writable.
        /// </summary>
        public void SaveSettings()
        {
            try
            {
                SaveMainFormLayoutSettings();

                if ((Control.ModifierKeys & Keys.Shift) == 0 && Medulla.Envwriteable)
                    SaveMediaTranscodeServiceSettings();
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// Without a main form, only a warning is written; otherwise ApplicationWindowLayout
        /// restores the form's bounds.
        /// </summary>
        public void LoadMainFormLayoutSettings()
        {
            try
            {
                if ( ApplicationMainForm == null )
                {
                    Warning("in LoadMainFormLayoutSettings(), ApplicationMainForm is undefined");
                    return;
                }

                ApplicationWindowLayout.AutoLoadMainFormBounds(ApplicationMainForm);
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }

        public void SaveMainFormLayoutSettings()
        {
            try
            {
                if ( ApplicationMainForm == null )
                {
                    Warning("in SaveMainFormLayoutSettings(), ApplicationMainForm is undefined");
                    return;
                }

                ApplicationWindowLayout.AutoSaveMainFormBounds(ApplicationMainForm);
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
            }
        }

        /// <summary>
        /// Reads four strings from the settings subkey, each with a default used when the value is
        /// absent: Auto path mode, an empty directory, the best video and audio quality profile,
        /// and the MP4 container. An absent key leaves the service untouched.
        /// </summary>
        private void LoadMediaTranscodeServiceSettings()
        {
            if (MediaTranscodeService == null)
            {
                Warning("in LoadMediaTranscodeServiceSettings(), MediaTranscodeService is undefined");
                return;
            }

            try
            {
                using ( RegistryKey settingKey = OpenRegistryKey("MediaTranscodeServiceSettings") ) 
                {
                    if ( settingKey != null ) 
                    {
                        string targetPathModeValue      = (string)settingKey.GetValue("TargetPathMode", MediaTranscodeServiceComponent.TargetPathModeType.Auto.ToString());
                        string targetDirectoryPathValue = (string)settingKey.GetValue("TargetDirectoryPath", "");
                        string profileValue             = (string)settingKey.GetValue("Profile", MediaTranscodeProfile.BestVideoAndAudioQuality.ToString());
                        string containerFormatValue     = (string)settingKey.GetValue("VideoContainerFormat", MediaTranscodeServiceComponent.ContainerFormatType.Mp4.ToString());

                        // The directory is assigned first, so it still applies when a later
                        // Enum.Parse throws on an unknown name. That exception is logged and the
                        // assignments after the failing one are skipped. Parsing is
                        // case-sensitive, so a stored "mp4" would not match Mp4.
                        MediaTranscodeService.TargetDirectoryPath = targetDirectoryPathValue;
                        MediaTranscodeService.TargetPathMode      = (MediaTranscodeServiceComponent.TargetPathModeType)Enum.Parse(typeof(MediaTranscodeServiceComponent.TargetPathModeType), targetPathModeValue);
                        MediaTranscodeService.VideoContainerFormat = (MediaTranscodeServiceComponent.ContainerFormatType)Enum.Parse(typeof(MediaTranscodeServiceComponent.ContainerFormatType), containerFormatValue);
                        MediaTranscodeService.Profile             = (MediaTranscodeProfile)Enum.Parse(typeof(MediaTranscodeProfile), profileValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        private void SaveMediaTranscodeServiceSettings()
        {
            if (MediaTranscodeService == null)
            {
                Warning("in SaveMediaTranscodeServiceSettings(), MediaTranscodeService is undefined");
                return;
            }

            try
            {
                // Creates the key path when needed and writes all four values as strings, using
                // the enum names that LoadMediaTranscodeServiceSettings parses back. A null
                // TargetDirectoryPath makes ToString throw; the exception is logged and the values
                // after it are not written.
                using ( RegistryKey settingKey = CreateRegistryKey("MediaTranscodeServiceSettings") ) 
                {
                    if ( settingKey != null) 
                    {
                        settingKey.SetValue("TargetPathMode", MediaTranscodeService.TargetPathMode.ToString(), RegistryValueKind.String);
                        settingKey.SetValue("TargetDirectoryPath", MediaTranscodeService.TargetDirectoryPath.ToString(), RegistryValueKind.String);
                        settingKey.SetValue("Profile", MediaTranscodeService.Profile.ToString(), RegistryValueKind.String);
                        settingKey.SetValue("VideoContainerFormat", MediaTranscodeService.VideoContainerFormat.ToString(), RegistryValueKind.String);
                    }
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// Creates or opens the master key under the per-user application data registry key, then
        /// the named subkey below it. The master key is disposed here, but the returned subkey
        /// stays open and the caller must dispose it.
        /// </summary>
        private static Microsoft.Win32.RegistryKey CreateRegistryKey(string name)
        {
            Microsoft.Win32.RegistryKey settingKey = null;

            using (Microsoft.Win32.RegistryKey appKey = Application.UserAppDataRegistry.CreateSubKey(MasterRegistryKeyName))
            {
                if (appKey != null)
                    settingKey = appKey.CreateSubKey(name);
            }

            return settingKey;
        }

        /// <summary>
        /// Read-only counterpart of CreateRegistryKey. It returns null when either the master key
        /// or the named subkey does not exist, and the caller owns any key returned.
        /// </summary>
        private static Microsoft.Win32.RegistryKey OpenRegistryKey(string name)
        {
            Microsoft.Win32.RegistryKey settingKey = null;

            using (Microsoft.Win32.RegistryKey appKey = Application.UserAppDataRegistry.OpenSubKey(MasterRegistryKeyName))
            {
                if (appKey != null)
                    settingKey = appKey.OpenSubKey(name);
            }

            return settingKey;
        }

        /// <summary>
        /// The flag makes this stage run once, however many times it is reached. It is set before
        /// the tutorial opens, so a failure there does not cause the stage to run again.
        /// </summary>
        private void StartupLevel2()
        {
            if (mStartupLevel2Done)
                return;

            mStartupLevel2Done = true;

            if (TutorialEnabled)
                AutoShowTutorial();
        }

        #region Tutorial Functions

        /// <summary>
        /// Needs a main form as owner and throws ArgumentNullException without one. The field is
        /// cleared before the null test, so each call builds a new tutorial window, sets its title,
        /// starts playback and shows it modeless over the main form. On failure the error is logged
        /// and the field is cleared.
        /// </summary>
        public void OpenVideoTutorial( string title, string mediaFileName )
        {
            if (ApplicationMainForm == null)
                throw new ArgumentNullException("ApplicationMainForm");

            try
            {
                VideoTutorialWindow = null;

                if (VideoTutorialWindow == null)
                    VideoTutorialWindow = new FormVideoTutorial();

                VideoTutorialWindow.Text = title;
                VideoTutorialWindow.PlayMediaFile(mediaFileName);
                VideoTutorialWindow.Show(ApplicationMainForm);
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
                VideoTutorialWindow = null;
            }
        }

        /// <summary>
        /// Passes the file or address to Process.Start so its registered application opens it;
        /// failures are only logged.
        /// </summary>
        public void OpenShellTutorial( string parameter, string mediaFileName )
        {
            try
            {
                System.Diagnostics.Process.Start(mediaFileName);
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }

        /// <summary>
        /// Chooses how to open a tutorial file. A recognized media file plays in the video window;
        /// otherwise a recognized project file is loaded through the project manager; anything else
        /// goes to the shell. The media test wins when both checks would match.
        /// </summary>
        public void OpenTutorial( string title, string mediaFileName )
        {
            bool wopenMediaFile = false;
            bool wopenProjectFile = false;

            if (CheckMediaFileName(mediaFileName))
                wopenMediaFile = true;
            else if (CheckProjectFileName(mediaFileName))
                wopenProjectFile = true;

            if (wopenProjectFile)
                ProjectManager.InteractiveLoadProjectFile(mediaFileName, true);
             else if (wopenMediaFile)
                OpenVideoTutorial(title, mediaFileName);
            else
                OpenShellTutorial(title, mediaFileName);
        }

        /// <summary>
        /// Applies one tutorial command: the first element is the name and the optional second is
        /// its value, both compared without case. For "splitscreen=LeftToRight" the split gives
        /// ["splitscreen", "LeftToRight"], and the inner switch selects the left-to-right mode.
        /// Splitscreen with no value does nothing, and unknown values are only logged.
        /// </summary>
        public void ApplyTutorialParameter(string[] args)
        {
            switch (args[0].ToLower())
            {
                case "play":
                    {
                        StartPlayback();
                        return;
                    }
                case "stop":
                    {
                        StopPlayback();
                        return;
                    }
                case "splitscreen":
                    {
                        if (args.Length >= 2)
                        {
                            switch (args[1].ToLower())
                            {
                                case "onlysource":
                                    {
                                        SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_OnlySource);
                                        break;
                                    }
                                case "onlytarget":
                                    {
                                        SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_OnlyTarget);
                                        break;
                                    }
                                case "lefttoright":
                                    {
                                        SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_LeftToRight);
                                        break;
                                    }
                                case "toptobottom":
                                    {
                                        SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_TopToBottom);
                                        break;
                                    }
                                default:
                                    {
                                        Medulla.WriteLine("Unsupported tutorial SplitSCreen argument: " + args[1]);
                                        break;
                                    }
                            }
                        }
                        return;
                    }
                // Names not handled here go to OnExecuteArgs; the name is logged as unsupported
                // only when OnExecuteArgs also declines it.
                default:
                    {
                        if (OnExecuteArgs(args))
                            return;

                        Medulla.WriteLine("Unsupported tutorial parameter argument: " + args[0]);
                        return;
                    }
            }
        }
        
        /// <summary>
        /// Splits the text on ';' into commands, then each command on '=' into a trimmed name and
        /// value. For example, "play; splitscreen = OnlySource" starts playback and then sets the
        /// only-source mode. An empty entry, such as after a trailing ';', gives the single
        /// argument "" and reaches the default branch.
        /// </summary>
        public void ApplyTutorialParameters(string parameters)
        {
            string[] wparameters = parameters.Split(';');

            foreach (string parameter in wparameters)
            {
                string[] wparameterArgs = parameter.Split('=');

                for (int i = 0; i < wparameterArgs.Length; i++ )
                    wparameterArgs[i] = wparameterArgs[i].Trim();

                if (wparameterArgs.Length == 0)
                    continue;

                ApplyTutorialParameter(wparameterArgs);
            }
        }

        /// <summary>
        /// Opens the selected tutorial. A path starting with "https:" or "http:" (case-sensitive)
        /// goes to the shell; any other path is resolved to a localized file that must exist before
        /// it is opened. Failures show a message box. Parameters are applied afterwards even when
        /// opening failed, and then CurrentProjectSaved is called on the project manager.
        /// </summary>
        private void TutorialListWindow_SelectionChanged(object sender, EventArgs e)
        {
            Tutorial wsampleTutorial = TutorialListWindow.SelectedTutorial;

            if (wsampleTutorial == null)
                return;

            string originPath = wsampleTutorial.Path;
            string title = wsampleTutorial.Name;
            string parameters = wsampleTutorial.Parameters;

            if ( !string.IsNullOrEmpty(originPath) ) 
            {
                // The length test keeps both Substring calls in range, so a path of ten characters
                // or fewer, even one starting with http:, is treated as a local file.
                if (originPath.Length > 10 && (originPath.Substring(0, 6) == "https:" || originPath.Substring(0, 5) == "http:"))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(originPath);
                    }
                    catch (System.Exception ex)
                    {
                        Medulla.VerboseException(ex);
                        MessageBox.Show(ex.Message, Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    string tutorialPath = RibbonMediaTranscodeUIGrearComponent.DetectLocalizedFileName(originPath);
                
                    if (!string.IsNullOrEmpty(tutorialPath) && File.Exists(tutorialPath) )
                    {
                        // A log line is written only when localization resolved the path to a
                        // different file.
                        if (tutorialPath != originPath)
                            Medulla.WriteLine("Resolve Path \"" + originPath + "\" --> \"" + tutorialPath + "\" ");

                        OpenTutorial(title, tutorialPath);
                    }
                    else
                    {
                        string error = "Error: Could not find file: \"" + originPath + "\"";
                        Medulla.WriteLine(error);
                        MessageBox.Show(error);
                    }
                }
            }

            if ( !string.IsNullOrEmpty(parameters) ) 
            {
                ApplyTutorialParameters(parameters);
                ProjectManager.CurrentProjectSaved();
            }
        }

        #endregion
    }

    #endregion
}
