/*
 * Holds the project, logging, settings, tutorial, help, news, warning, idle and shortcut handlers
 * of the partial ribbon component. Ribbon commands forward to ProjectManager, UndoService,
 * MediaPlayback, MediaBinSource or MediaProperty, and each is guarded by a null check, so a
 * missing service turns the command into a no-op. Settings come in three parts: the program-wide
 * environment (static), the main-form bounds, and transcoding options stored as strings under a
 * per-user registry subkey. Holding Shift skips the environment and transcoding parts in both
 * directions. Deferred work is signalled through Need_* flags that OnIdle consumes, and
 * MissIdleTimer_Tick raises Idle itself when the message loop has not done so.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Workspace;
using ComponentFactory.Krypton.Navigator;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pApplication;
using melveLia.pProject;

namespace melveLia.MedullaClr.MediaClr.Krypton {
    public partial class RibbonMediaTranscodeUIGrearComponent : Component, System.ComponentModel.ISupportInitialize, IAppKeyCodeHandler {

        #region CreateProject

        /// <summary>
        /// Save and Save As both open ProjectManager's interactive dialogs; with no ProjectManager
        /// set, the command is ignored without any message.
        /// </summary>
        private void OnSaveProject() {
            if (ProjectManager != null) {
                ProjectManager.InteractiveSaveProject();
            }
        }

        private void OnSaveAsProject() {
            if (ProjectManager != null) {
                ProjectManager.InteractiveSaveProjectAs();
            }
        }

        /// <summary>
        /// Team import, export and create follow the same pattern of handing the interactive work
        /// to ProjectManager only when it exists.
        /// </summary>
        private void OnImportTeamProject() {
            if (ProjectManager != null) {
                ProjectManager.InteractiveImportTeamProject();
            }
        }

        private void OnExportTeamProject() {
            if (ProjectManager != null) {
                ProjectManager.InteractiveExportTeamProject(null);
            }
        }

        // Create Team Project

        private void OnCreateTeamProject() {
            if (ProjectManager != null) {
                ProjectManager.InteractiveCreateTeamProject();
            }
        }

        /// <summary>
        /// Writes the undo log as a PDF to fileName only when UndoService exists, reports
        /// PdfSaveable and ShowDialogIfNoExtended returns true. Otherwise nothing is written and no
        /// error is reported. The using block restores the normal cursor even if SavePDF throws.
        /// </summary>
        private void OnSaveLogging(string fileName) {
            if (UndoService != null && UndoService.PdfSaveable) {
                if (ShowDialogIfNoExtended()) {
                    using (new WaitCursorSpan()) {
                        UndoService.SavePDF(fileName);
                    }
                }
            }
        }

        /// <summary>
        /// The target file is asked for first, so cancelling leaves everything untouched; the
        /// service and ShowDialogIfNoExtended gates are then checked in the overload.
        /// </summary>
        private void OnSaveLogging() {
            if (saveLoggingDialog.ShowDialog() == DialogResult.OK) {
                OnSaveLogging(saveLoggingDialog.FileName);
            }
        }

        private void OnShowLogging() {
            if (UndoService != null && UndoService.PdfSaveable) {
                // An empty name replaces a missing project manager, so ShowPDF always receives a
                // non-null string.
                string projectName = (ProjectManager == null) ? "" : ProjectManager.ProjectFileName;
                if (ShowDialogIfNoExtended()) {
                    UndoService.ShowPDF(projectName);
                }
            }
        }

        /// <summary>
        /// Uses the same gating and project-name fallback as OnShowLogging, but prints instead of
        /// displaying.
        /// </summary>
        private void OnPrintLogging() {
            if (UndoService != null && UndoService.PdfSaveable) {
                string projectName = (ProjectManager == null) ? "" : ProjectManager.ProjectFileName;
                if (ShowDialogIfNoExtended()) {
                    UndoService.PrintPDF(projectName);
                }
            }
        }

        #endregion


        #region Load-Save-Property

        public static void LoadProgramSettings() {
            try {
                // Holding Shift while this runs skips loading the persistent environment, so
                // Medulla keeps whatever values it already holds. Any exception is logged at debug
                // level only.
                if ((Control.ModifierKeys & Keys.Shift) == 0 && Medulla.EnvReadable) {
                    Medulla.LoadPersistentEnvarc();
                }
            } catch (Exception x) {
                Medulla.DebugException(x);
            }
        }

        public static void SaveProgramSettings() {
            try {
                // Shift also suppresses saving here, and failures go to the verbose log rather
                // than the debug log used when loading.
                if ((Control.ModifierKeys & Keys.Shift) == 0 && Medulla.Envwriteable) {
                    Medulla.SavePersistentEnvarc();
                }
            } catch (Exception x) {
                Medulla.VerboseException(x);
            }
        }

        /// <summary>
        /// Window bounds are always restored. Only the transcoding options obey the Shift key and
        /// the EnvReadable gate, and a failure in either part is caught here, so the caller
        /// continues.
        /// </summary>
        public void LoadSettings() {
            try {
                LoadMainFormLayoutSettings();
                if ((Control.ModifierKeys & Keys.Shift) == 0 && Medulla.EnvReadable) {
                    LoadMediaTranscodeServiceSettings();
                }
            } catch (Exception x) {
                Medulla.DebugException(x);
            }
        }

        public void SaveSettings() {
            try {
                // Bounds are saved before the Shift check, so the window position persists even
                // when the transcoding options are not written.
                SaveMainFormLayoutSettings();
                if ((Control.ModifierKeys & Keys.Shift) == 0 && Medulla.Envwriteable) {
                    SaveMediaTranscodeServiceSettings();
                }
            } catch (Exception x) {
                Medulla.VerboseException(x);
            }
        }

        public void LoadMainFormLayoutSettings() {
            try {
                // Without a main form there are no bounds to restore, so a warning is written and
                // the method returns instead of throwing.
                if (this.ApplicationMainForm == null) {
                    Warning("in LoadMainFormLayoutSettings(), ApplicationMainForm is undefined");
                    return;
                }
                ApplicationWindowLayout.AutoLoadMainFormBounds(ApplicationMainForm);
            } catch (Exception e) {
                Medulla.DebugException(e);
            }
        }

        public void SaveMainFormLayoutSettings() {
            try {
                // Same guard as the loader: a missing main form produces a warning and nothing is
                // saved.
                if (this.ApplicationMainForm == null) {
                    Warning("in SaveMainFormLayoutSettings(), ApplicationMainForm is undefined");
                    return;
                }
                ApplicationWindowLayout.AutoSaveMainFormBounds(ApplicationMainForm);
            } catch (Exception e) {
                Medulla.DebugException(e);
            }
        }

        /// <summary>
        /// Reads four string values from the MediaTranscodeServiceSettings subkey and applies them
        /// to the service. When the subkey does not exist, OpenRegistryKey returns null and the
        /// service keeps its current settings.
        /// </summary>
        private void LoadMediaTranscodeServiceSettings() {
            if (MediaTranscodeService == null) {
                Warning("in LoadMediaTranscodeServiceSettings(), MediaTranscodeService is undefined");
                return;
            }
            try {
                // These defaults apply per value when that name is missing from an existing key:
                // source-directory output, MOV container and ProRes422HQ, plus an empty target
                // path.
                MediaTranscodeServiceComponent.TargetPathModeType defaultTargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.SourceDirectory;
                MediaTranscodeServiceComponent.ContainerFormatType defaultVideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.MOV;
                MediaTranscodeProfile defaultProfile = MediaTranscodeProfile.ProRes422HQ;

                using (RegistryKey MasterKey = OpenRegistryKey("MediaTranscodeServiceSettings")) {
                    if (MasterKey != null) {
                        // load
                        string targetPathModeString = (string)MasterKey.GetValue("TargetPathMode", defaultTargetPathMode.ToString());
                        string targetDirectoryPath = (string)MasterKey.GetValue("TargetDirectoryPath", "");
                        string profileString = (string)MasterKey.GetValue("Profile", defaultProfile.ToString());
                        string videoContainerFormatString = (string)MasterKey.GetValue("VideoContainerFormat", defaultVideoContainerFormat.ToString());

                        // set
                        MediaTranscodeService.TargetDirectoryPath = targetDirectoryPath;
                        MediaTranscodeService.TargetPathMode = (MediaTranscodeServiceComponent.TargetPathModeType)Enum.Parse(typeof(MediaTranscodeServiceComponent.TargetPathModeType), targetPathModeString);
                        MediaTranscodeService.VideoContainerFormat = (MediaTranscodeServiceComponent.ContainerFormatType)Enum.Parse(typeof(MediaTranscodeServiceComponent.ContainerFormatType), videoContainerFormatString);
                        MediaTranscodeService.Profile = (MediaTranscodeProfile)Enum.Parse(typeof(MediaTranscodeProfile), profileString);
                    }
                }
            } catch (Exception e) {
                Medulla.VerboseException(e);
            }
        }

        /// <summary>
        /// Writes the same four names as strings using each value's ToString, which is the form
        /// Enum.Parse in the loader reads back. CreateSubKey creates the key on first save.
        /// </summary>
        private void SaveMediaTranscodeServiceSettings() {
            if (MediaTranscodeService == null) {
                Warning("in SaveMediaTranscodeServiceSettings(), MediaTranscodeService is undefined");
                return;
            }
            try {
                using (RegistryKey MasterKey = CreateRegistryKey("MediaTranscodeServiceSettings")) {
                    if (MasterKey != null) {
                        // save
                        MasterKey.SetValue("TargetPathMode", MediaTranscodeService.TargetPathMode.ToString(), RegistryValueKind.String);
                        MasterKey.SetValue("TargetDirectoryPath", MediaTranscodeService.TargetDirectoryPath.ToString(), RegistryValueKind.String);
                        MasterKey.SetValue("Profile", MediaTranscodeService.Profile.ToString(), RegistryValueKind.String);
                        MasterKey.SetValue("VideoContainerFormat", MediaTranscodeService.VideoContainerFormat.ToString(), RegistryValueKind.String);
                    }
                }
            } catch (Exception e) {
                Medulla.VerboseException(e);
            }
        }

        /// <summary>
        /// Creates or opens the program key under the per-user application-data registry root, then
        /// the named subkey beneath it, both with write access. The parent key is disposed when the
        /// using block ends, while the returned child stays open and must be disposed by the
        /// caller.
        /// </summary>
        private static RegistryKey CreateRegistryKey(string name) {
            RegistryKey result = null;
            using (RegistryKey ProgramKey = System.Windows.Forms.Application.UserAppDataRegistry.CreateSubKey(MasterRegistryKeyName)) {
                if (ProgramKey != null) {
                    result = ProgramKey.CreateSubKey(name);
                }
            }
            return result;
        }

        /// <summary>
        /// Opens both keys read-only and never creates anything. It returns null when either the
        /// program key or the named subkey is missing.
        /// </summary>
        private static RegistryKey OpenRegistryKey(string name) {
            RegistryKey result = null;
            using (RegistryKey ProgramKey = System.Windows.Forms.Application.UserAppDataRegistry.OpenSubKey(MasterRegistryKeyName)) {
                if (ProgramKey != null) {
                    result = ProgramKey.OpenSubKey(name);
                }
            }
            return result;
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs once. The flag is set before the tutorial check, so any later or re-entrant call
        /// returns immediately, even if AutoShowTutorial fails.
        /// </summary>
        private void StartupLevel2() {
            if (mStartupLevel2Done) {
                return;
            }
            mStartupLevel2Done = true;
            if (TutorialEnabled) {
                AutoShowTutorial();
            }
        }

        /// <summary>
        /// Every call builds a new tutorial window, owned by the main form, replacing the field's
        /// earlier reference. On any failure the exception is logged and the field is cleared, so
        /// no half-built window is kept.
        /// </summary>
        public void OpenVideoTutorial(string title, string mediaFileName) {
            if (this.ApplicationMainForm == null) {
                // Thrown before the try, so a missing main form reaches the caller instead of
                // being logged.
                throw new NullReferenceException("ApplicationMainForm");
            }
            try {
                VideoTutorialWindow = null;
                if (VideoTutorialWindow == null) {
                    VideoTutorialWindow = new FormVideoTutorial();
                }
                VideoTutorialWindow.Text = title;
                VideoTutorialWindow.PlayMediaFile(mediaFileName);
                VideoTutorialWindow.Show(ApplicationMainForm);
            } catch (Exception e) {
                Medulla.VerboseException(e);
                VideoTutorialWindow = null;
            }
        }

        /// <summary>
        /// Hands the path to the shell, which opens it with the application associated with its
        /// type. Launch errors are only logged.
        /// </summary>
        public void OpenShellTutorial(string title, string mediaFileName) {
            try {
                // Shell
                System.Diagnostics.Process.Start(mediaFileName);
            } catch (Exception e) {
                Medulla.VerboseException(e);
            }
        }

        /// <summary>
        /// Chooses by file type: project files load through ProjectManager, media files play in the
        /// built-in tutorial window, and anything else goes to the shell. Media is tested first, so
        /// a name that passes both checks is treated as media.
        /// </summary>
        public void OpenTutorial(string title, string mediaFileName) {
            bool isMediaFile = false;
            bool isProjectFile = false;

            if (CheckMediaFileName(mediaFileName)) {
                isMediaFile = true;
            } else if (CheckProjectFileName(mediaFileName)) {
                isProjectFile = true;
            }
            if (isProjectFile) {
                ProjectManager.InteractiveLoadProjectFile(mediaFileName, true);
                return;
            }
            if (isMediaFile) {
                OpenVideoTutorial(title, mediaFileName);
                return;
            }
            OpenShellTutorial(title, mediaFileName);
        }

        /// <summary>
        /// args[0] is the command and args[1] an optional value, both matched case-insensitively
        /// through ToLower. Example: the token splitscreen=LeftToRight arrives as ["splitscreen",
        /// "LeftToRight"] and selects MediaSplitscreenValue_LeftToRight. A splitscreen command
        /// without a value is ignored without a log line. Unknown commands are first offered to
        /// OnExecuteArgs and are logged only when it returns false.
        /// </summary>
        public void ApplyTutorialParameter(string[] args) {
            switch (args[0].ToLower()) {
                case "play":
                    StartPlayback();
                    break;
                case "stop":
                    StopPlayback();
                    break;
                case "splitscreen":
                    if (args.Length >= 2) {
                        switch (args[1].ToLower()) {
                            case "onlysource":
                                SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_OnlySource);
                                break;
                            case "onlytarget":
                                SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_OnlyTarget);
                                break;
                            case "lefttoright":
                                SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_LeftToRight);
                                break;
                            case "toptobottom":
                                SetExportSplitscreenMode(MediaParam.MediaSplitscreenValue_TopToBottom);
                                break;
                            default:
                                Medulla.WriteLine("Unsupported tutorial SplitSCreen argument: " + args[1]);
                                break;
                        }
                    }
                    break;
                default:
                    if (OnExecuteArgs(args)) {
                        break;
                    }
                    Medulla.WriteLine("Unsupported tutorial parameter argument: " + args[0]);
                    break;
            }
        }

        /// <summary>
        /// Parameters are semicolon-separated commands, each optionally written as name=value, and
        /// whitespace around every part is trimmed. Example: "play; splitscreen = onlytarget"
        /// yields ["play"], then ["splitscreen", "onlytarget"]. String.Split always returns at
        /// least one element, so an empty token reaches ApplyTutorialParameter as [""].
        /// </summary>
        public void ApplyTutorialParameters(string parameters) {
            foreach (string token in parameters.Split(';')) {
                string[] argv = token.Split('=');
                for (int index = 0; index < argv.Length; index++) {
                    argv[index] = argv[index].Trim();
                }
                if (argv.Length > 0) {
                    ApplyTutorialParameter(argv);
                }
            }
        }

        /// <summary>
        /// Opens the selected tutorial's path and then applies its parameters. The two steps are
        /// independent, so a tutorial may carry only a path, only parameters, or both. A null
        /// selection does nothing.
        /// </summary>
        private void TutorialListWindow_SelectionChanged(object sender, EventArgs e) {
            Tutorial tutorial = TutorialListWindow.SelectedTutorial;
            if (tutorial == null) {
                return;
            }
            string url = tutorial.Path;
            string name = tutorial.Name;
            string parameters = tutorial.Parameters;

            if (!string.IsNullOrEmpty(url)) {
                // Paths longer than 10 characters that start with https: or http: open through the
                // shell. The length test also keeps both Substring calls within the string. Launch
                // errors are logged and shown in an error box.
                if (url.Length > 10 && (url.Substring(0, 6) == "https:" || url.Substring(0, 5) == "http:")) {
                    try {
                        System.Diagnostics.Process.Start(url);
                    } catch (Exception x) {
                        Medulla.VerboseException(x);
                        MessageBox.Show(x.Message, Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                } else {
                    // Other paths are first resolved to a localized variant. The resolved name is
                    // logged when it differs, and a missing file is reported in a message box
                    // instead of being opened.
                    string url2 = DetectLocalizedFileName(url);
                    if (!string.IsNullOrEmpty(url2) && File.Exists(url2)) {
                        if (url2 != url) {
                            Medulla.WriteLine("Resolve Path \"" + url + "\" --> \"" + url2 + "\" ");
                        }
                        OpenTutorial(name, url2);
                    } else {
                        string err = "Error: Could not find file: \"" + url + "\"";
                        Medulla.WriteLine(err);
                        MessageBox.Show(err);
                    }
                }
            }
            // CurrentProjectSaved is called only after parameters were applied, not after a path
            // alone was opened.
            if (!string.IsNullOrEmpty(parameters)) {
                ApplyTutorialParameters(parameters);
                ProjectManager.CurrentProjectSaved();
            }
        }

        /// <summary>
        /// Calls within two seconds of the previous accepted call are ignored. The timestamp is
        /// stored before the main-form check, so even a call that then throws starts a new
        /// two-second window.
        /// </summary>
        public void ShowHelp() {
            DateTime now = DateTime.Now;
            if (LastShowHelpTime != DateTime.MinValue) {
                if ((now - LastShowHelpTime).TotalSeconds < 2.0D) {
                    return;
                }
            }
            LastShowHelpTime = now;
            if (this.ApplicationMainForm == null) {
                throw new NullReferenceException("ApplicationMainForm");
            }
            try {
                // A configured HelpProvider namespace wins. Otherwise candidates are tried in
                // order: HelpFileName, HelpFileNamePDF, then HelpFileName and PublicAppName with
                // each extension. Every step runs only while the name is still null or empty, so
                // the first non-empty DetectLocalizedFileName result is kept.
                if (HelpProvider == null || string.IsNullOrEmpty(HelpProvider.HelpNamespace)) {
                    string filename = null;
                    if (string.IsNullOrEmpty(filename) && !string.IsNullOrEmpty(HelpFileName)) {
                        filename = DetectLocalizedFileName(HelpFileName);
                    }
                    if (string.IsNullOrEmpty(filename) && !string.IsNullOrEmpty(HelpFileNamePDF)) {
                        filename = DetectLocalizedFileName(HelpFileNamePDF);
                    }
                    string[] extensions = { ".chm", ".pdf", ".xps" };
                    // Example: with HelpFileName "Guide.pdf" and PublicAppName "App" both
                    // unresolved, the loop tries Guide.chm, App.chm, Guide.pdf, App.pdf,
                    // Guide.xps, then App.xps.
                    for (int I = 0; I < extensions.Length; I++) {
                        string ext = extensions[I];
                        if (string.IsNullOrEmpty(filename) && !string.IsNullOrEmpty(HelpFileName)) {
                            filename = DetectLocalizedFileName(Path.ChangeExtension(HelpFileName, ext));
                        }
                        if (string.IsNullOrEmpty(filename) && !string.IsNullOrEmpty(PublicAppName)) {
                            filename = DetectLocalizedFileName(Path.ChangeExtension(PublicAppName, ext));
                        }
                    }
                    if (string.IsNullOrEmpty(filename)) {
                        string fallbackText = "No manual could be found on your computer for this product version.\r\nPlease check for newer versions and update your product if necessary.";
                        MessageDialog(fallbackText, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    } else if (string.Equals(Path.GetExtension(filename), ".chm", StringComparison.CurrentCultureIgnoreCase)) {
                        Help.ShowHelp(ApplicationMainForm, filename);
                    } else {
                        using (new WaitCursorSpan()) {
                            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(filename)) {
                                if (p != null) {
                                    p.WaitForInputIdle();
                                }
                            }
                            Medulla.VerboseEvent("Open Help: " + filename);
                        }
                    }
                } else {
                    Help.ShowHelp(ApplicationMainForm, HelpProvider.HelpNamespace);
                }
            } catch (Exception x) {
                Medulla.DebugException(x);
            }
        }

        /// <summary>
        /// Every call builds a new list window. OnTutorialListWindowOpening runs after construction
        /// and before the selection handler is attached and the window is shown. Closing the window
        /// clears the field, and focus returns to the main form.
        /// </summary>
        public void ShowTutorialListWindow() {
            try {
                TutorialListWindow = new FormTutorialList();
                OnTutorialListWindowOpening(EventArgs.Empty);
                TutorialListWindow.SelectionChanged += TutorialListWindow_SelectionChanged;
                TutorialListWindow.FormClosed += delegate (object sender, FormClosedEventArgs e) {
                    TutorialListWindow = null;
                };
                TutorialListWindow.Show(ApplicationMainForm);
                if (ApplicationMainForm != null) {
                    ApplicationMainForm.Focus();
                }
            } catch (Exception e) {
                Medulla.VerboseException(e);
                TutorialListWindow = null;
            }
        }

        /// <summary>
        /// At startup the list opens only when FormTutorialList.AlwaysOpen is set.
        /// </summary>
        private void AutoShowTutorial() {
            if (FormTutorialList.AlwaysOpen) {
                ShowTutorialListWindow();
            }
        }
        #endregion

        /// <summary>
        /// The news badge is redrawn only when the count changed. While LastInAppNewsCount is
        /// negative, the count comes from the news service's message list; after a count is stored,
        /// later calls read Medulla.GetInAppNewsCount instead. Example: from -1 with 3 messages,
        /// the button becomes visible with an image for 3; a count of 0 hides it.
        /// </summary>
        private void UpdateRibbonNewsButton() {
            if (mRibbonNewsButton != null && ApplicationService != null) {
                int count = 0;

                if(LastInAppNewsCount<0) {
                    IInAppNewsClr serv = GetIInAppNews();
                    if(serv!=null) {
                        count = serv.Messages.Count;
                    }
                } else {
                    count = Medulla.GetInAppNewsCount();
                }

                if (LastInAppNewsCount != count) {
                    LastInAppNewsCount = count;
                    mRibbonNewsButton.Visible = count > 0;
                    mRibbonNewsButton.Image = FormInAppNews.MakeNewsImage(count);
                }
            }
        }

        /// <summary>
        /// Looks up the news object by interface type from ApplicationService. A null result passes
        /// the cast unchanged, while an object of another type makes the cast throw.
        /// </summary>
        private IInAppNewsClr GetIInAppNews() {
            if(ApplicationService==null) {
                throw new NullReferenceException("ApplicationService");
            }
            return (IInAppNewsClr)ApplicationService.GetApplicationObject(typeof(IInAppNewsClr));
        }

        /// <summary>
        /// Does nothing without an application service or news object. Otherwise it opens a new
        /// news window owned by the main form and clears the field when that window closes or fails
        /// to open.
        /// </summary>
        public void ShowNewsWindow() {
            if (ApplicationService == null) {
                return;
            }
            try {
                IInAppNewsClr serv = GetIInAppNews();
                if (serv != null) {
                    NewsWindow = new FormInAppNews();
                    NewsWindow.Service = serv;
                    NewsWindow.FormClosed += delegate (object sender, FormClosedEventArgs e) {
                        NewsWindow = null;
                    };
                    NewsWindow.Show(ApplicationMainForm);
                }
            } catch (Exception e) {
                Medulla.VerboseException(e);
                NewsWindow = null;
            }
        }

        /// <summary>
        /// Shows localizedText in a box captioned with PublicAppName but logs protocolText, so the
        /// logged text can differ from the shown text. Line breaks are normalized and each line is
        /// indented with '&gt;' and a tab; for example "A\r\nB" with OK logs
        /// MessageDialog:\n&gt;\tA\n&gt;\tB\nResult: OK. Error, Hand and Exclamation go to the
        /// warning log, all other icons to the verbose log, and an empty protocolText logs nothing.
        /// </summary>
        public DialogResult MessageDialog(string protocolText, string localizedText, MessageBoxButtons buttons, MessageBoxIcon icon) {
            DialogResult result = MessageBox.Show(localizedText, PublicAppName, buttons, icon);
            if (!string.IsNullOrEmpty(protocolText)) {
                string s = protocolText.Replace("\r\n", "\n");
                s = s.Replace("\n", "\n>\t");
                s = string.Format("MessageDialog:\n>\t{0}\nResult: {1}\n", s, result);
                if (icon == MessageBoxIcon.Error || icon == MessageBoxIcon.Hand || icon == MessageBoxIcon.Exclamation) {
                    Medulla.WarnWriteLine(s);
                } else {
                    Medulla.VerboseEvent(s);
                }
            }
            return result;
        }

        /// <summary>
        /// The shorter overloads fill in OK buttons and no icon. The single-text forms further down
        /// use the same string for both display and log.
        /// </summary>
        public DialogResult MessageDialog(string protocolText, string localizedText, MessageBoxButtons buttons) {
            return MessageDialog(protocolText, localizedText, buttons, MessageBoxIcon.None);
        }

        public DialogResult MessageDialog(string protocolText, string localizedText, MessageBoxIcon icon) {
            return MessageDialog(protocolText, localizedText, MessageBoxButtons.OK, icon);
        }

        public DialogResult MessageDialog(string protocolText, string localizedText) {
            return MessageDialog(protocolText, localizedText, MessageBoxButtons.OK);
        }

        public DialogResult MessageDialog(string text, MessageBoxButtons buttons, MessageBoxIcon icon) {
            return MessageDialog(text, text, buttons, icon);
        }

        public DialogResult MessageDialog(string text, MessageBoxButtons buttons) {
            return MessageDialog(text, buttons, MessageBoxIcon.None);
        }

        public DialogResult MessageDialog(string text, MessageBoxIcon icon) {
            return MessageDialog(text, MessageBoxButtons.OK, icon);
        }

        public DialogResult MessageDialog(string text) {
            return MessageDialog(text, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Flushes media caches and forces a garbage collection when available physical memory is
        /// below LowPhysMemoryThreshold. A threshold of zero flushes on every call but logs
        /// nothing; OnIdle calls this at most every 200 ms. A positive threshold logs the free
        /// amount before the flush, then the amount after it and the difference, in MB.
        /// </summary>
        private void DetectLowMemory() {
            MemoryStatusInfo status = Medulla.MemoryStatus;
            if (status.AvailPhys < LowPhysMemoryThreshold || LowPhysMemoryThreshold == 0) {
                // 0x00100000 is 1024 × 1024, the divisor that turns byte counts into the MB shown
                // in the log lines.
                UInt64 mb = 0x00100000;
                if (LowPhysMemoryThreshold > 0) {
                    Medulla.WarnWriteLine(string.Format("System is in a critical low-memory state! Available: {0}MB", status.AvailPhys / mb));
                }

                MedullaMedia.CallLowMemoryFlusher();
                GC.Collect();

                if (LowPhysMemoryThreshold > 0) {
                    MemoryStatusInfo status2 = Medulla.MemoryStatus;
                    Medulla.VerboseEvent(string.Format("After Low-Memory Flush! Available: {0}MB   Released: {1} MB", status2.AvailPhys / mb, ((long)status2.AvailPhys - (long)status.AvailPhys) / (long)mb));
                }
            }
        }

        /// <summary>
        /// Compares installed memory, not free memory. Below MinimumRequiredPhyMemoryMB it shows an
        /// error and returns false; below 8192 MB (6144 + 2048) it only warns and returns true.
        /// Example: 4096 MB installed with a minimum of 4000 passes the first test and gets the
        /// low-RAM warning. A minimum of zero or less skips both checks.
        /// </summary>
        private bool ShowSystemMemoryWarnDialog() {
            if (MinimumRequiredPhyMemoryMB > 0) {
                UInt64 mb = 0x00100000;
                MemoryStatusInfo status = Medulla.MemoryStatus;
                if (status.TotalPhys < ((ulong)MinimumRequiredPhyMemoryMB) * mb) {
                    string text = "We are sorry.\r\nYour computer has not enough installed RAM.";
                    MessageDialog(string.Format("{0}\n\nAvailable: {1} MB\nRequired: {2} MB", text, status.TotalPhys / mb, MinimumRequiredPhyMemoryMB), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                } else if (status.TotalPhys < (6144UL + 2048UL) * mb) {
                    string text = "Unfortunately, your computer has very little installed RAM.\r\n\r\nAs a result, massive limitations in processing speed and possibilities are to be expected.";
                    MessageDialog(text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return true;
        }

        /// <summary>
        /// Warns only when the main form is not at 96 DPI and the OS reports version 10.0 with a
        /// build below 19000. In that case it returns false after the warning. Any other
        /// combination, or a missing main form, returns true.
        /// </summary>
        private bool ShowSystemHighDPINotSupported() {
            if (ApplicationMainForm != null) {
                if (melveLia.MedullaClr.MediaClr.FormControls.HighDpiSupport.ToPixelDisplay(new System.Drawing.Size(96, 96)).Width != 96) {
                    bool problematic = false;
                    OperatingSystem os = System.Environment.OSVersion;
                    Version windows = os.Version;
                    if (windows.Major == 10 && windows.Minor == 0 && windows.Build < 19000) {
                        problematic = true;
                    }
                    if (problematic) {
                        string text = "You are using a high-DPI monitor with an outdated version of Windows.\r\n\r\nPlease update Windows to fix any problems with elements that are too small.";
                        MessageDialog(text + "\n\n\n\nYour PC: " + os.VersionString, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// When GL rendering is required but unavailable, the error is always shown. The return
        /// value then depends on TerminateByInsufficientOglGPU: false when it is set, true
        /// otherwise.
        /// </summary>
        private bool ShowGPUWarnDialog() {
            if (OglGPURequired && !MedullaMedia.OglGPUAvailable) {
                string text = "We are sorry.\nYour computer doesn't support GPU (GL) rendering.";
                MessageDialog(text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return !TerminateByInsufficientOglGPU;
            }
            return true;
        }

        #region Events

        /// <summary>
        /// Runs on the application's Idle event. DisableNotifyCount is raised for the whole body
        /// and lowered in finally, so an Idle raised from a nested message loop inside this work
        /// skips everything. Clearing Need_IdelEvent first tells MissIdleTimer_Tick that a real
        /// idle arrived.
        /// </summary>
        void OnIdle(object sender, EventArgs e) {
            Need_IdelEvent = false;
            if (Initialized && !Disposing && !DesignMode && DisableNotifyCount == 0) {
                try {
                    DisableNotifyCount++;

                    // Memory and news checks run at most once per 200 ms of TickCount. Math.Abs
                    // counts a difference in either direction, so a LastTickCount ahead of the
                    // current tick also triggers the checks.
                    int tick = Environment.TickCount;
                    if (Math.Abs(tick - LastTickCount) > 200) {
                        LastTickCount = tick;
                        DetectLowMemory();
                        UpdateRibbonNewsButton();
                    }

                    // Each deferred update clears its flag before running, so a flag set again
                    // during the update schedules another pass instead of being lost.
                    if (Need_UpdateRibbonExportControls) {
                        Need_UpdateRibbonExportControls = false;
                        UpdateRibbonExportControls();
                    }

                    if (Need_UpdateRibbonExportContext) {
                        Need_UpdateRibbonExportContext = false;
                        UpdateRibbonExportContext();
                    }

                    if (Need_UpdateStatusBarMediaRangeLabel) {
                        Need_UpdateStatusBarMediaRangeLabel = false;
                        UpdateStatusBarMediaRangeLabel();
                    }

                    if (Need_SaveExportOptions) {
                        Need_SaveExportOptions = false;
                        if (MediaTranscodeService != null) {
                            MediaTranscodeService.SavePersistentOptions();
                        }
                    }

                    // ForceCloseApp is not cleared here, so Close is called on every idle pass
                    // while the flag stays set and a main form exists.
                    if (ForceCloseApp) {
                        Medulla.VerboseWriteLine("Force closing the application!");
                        if (ApplicationMainForm != null) {
                            ApplicationMainForm.Close();
                        }
                    }

                    // The status-bar progress is refreshed on every pass, outside the 200 ms
                    // throttle.
                    RefershStatusBarProgress();

                } catch (Exception x) {
                    Medulla.DebugException(x);
                } finally {
                    DisableNotifyCount--;
                }
            }
        }

        /// <summary>
        /// Covers gaps in which the message loop raises no Idle. If OnIdle did not run since the
        /// previous tick, Need_IdelEvent is still true and Idle is raised by hand. The flag is then
        /// set again so the next tick can detect the next gap. DisableIdleCount keeps a raise
        /// triggered inside this handler from re-entering it.
        /// </summary>
        private void MissIdleTimer_Tick(object sender, EventArgs e) {
            if (Initialized && !Disposing && !DesignMode && DisableIdleCount == 0) {
                try {
                    DisableIdleCount++;
                    if (Need_IdelEvent) {
                        System.Windows.Forms.Application.RaiseIdle(e);
                    }
                    Need_IdelEvent = true;
                } catch (Exception x) {
                    Medulla.DebugException(x);
                } finally {
                    DisableIdleCount--;
                }
            }
        }

        /// <summary>
        /// Builds the suffix appended to tooltips: two line breaks, then the key text in brackets,
        /// so a key text K becomes "\n\n[K]".
        /// </summary>
        private static string ShortKeyToolTip(string k) {
            return "\n\n[" + k + "]";
        }

        public static string ShortKeyToolTip(Keys k) {
            return ShortKeyToolTip(Medulla.ShortKeyText(k));
        }

        /// <summary>
        /// Controls without a shortcut get an empty suffix, so their tooltip is the plain text.
        /// </summary>
        public static string ShortKeyToolTip(KryptonRibbonGroupButton ctrl) {
            if (ctrl.ShortcutKeys != Keys.None) {
                return ShortKeyToolTip(ctrl.ShortcutKeys);
            }
            return "";
        }

        public static string ShortKeyToolTip(KryptonRibbonGroupCheckBox ctrl) {
            if (ctrl.ShortcutKeys != Keys.None) {
                return ShortKeyToolTip(ctrl.ShortcutKeys);
            }
            return "";
        }

        public static void SetTooltipText(KryptonRibbonGroupButton ctrl, string text) {
            ctrl.ToolTipBody = text + ShortKeyToolTip(ctrl);
        }

        /// <summary>
        /// Uses the button's first text line as the tooltip body.
        /// </summary>
        public static void SetTooltipText(KryptonRibbonGroupButton ctrl) {
            ctrl.ToolTipBody = ctrl.TextLine1 + ShortKeyToolTip(ctrl);
        }

        public static void SetTooltipText(KryptonRibbonGroupCheckBox ctrl, string text) {
            ctrl.ToolTipBody = text + ShortKeyToolTip(ctrl);
        }

        /// <summary>
        /// This overload has no Keys.None check and formats ShortcutKeys directly.
        /// </summary>
        public static void SetTooltipText(KryptonRibbonQATButton ctrl, string text) {
            ctrl.ToolTipBody = text + ShortKeyToolTip(ctrl.ShortcutKeys);
        }

        /// <summary>
        /// Each playback command is a no-op while no MediaPlayback is attached.
        /// </summary>
        private void TogglePlayback() {
            if (MediaPlayback != null) {
                MediaPlayback.TogglePlayback();
            }
        }

        private void StartPlayback() {
            if (MediaPlayback != null) {
                MediaPlayback.Play();
            }
        }

        private void StopPlayback() {
            if (MediaPlayback != null) {
                MediaPlayback.Stop();
            }
        }

        /// <summary>
        /// Clip selection is handed to the media bin; nothing happens when no MediaBinSource is
        /// set.
        /// </summary>
        private void SelectNextMedia() {
            if (MediaBinSource != null) {
                MediaBinSource.SelectNextOrFirstClip();
            }
        }

        private void SelectPredMedia() {
            if (MediaBinSource != null) {
                MediaBinSource.SelectPredOrFirstClip();
            }
        }

        /// <summary>
        /// After stepping a frame, OnRefreshCanvasVideo is raised. Without MediaProperty neither
        /// the step nor the refresh happens.
        /// </summary>
        private void MoveFrameBackward() {
            if (this.MediaProperty != null) {
                this.MediaProperty.FrameBackward();
                OnRefreshCanvasVideo(EventArgs.Empty);
            }
        }

        private void MoveFrameForward() {
            if (this.MediaProperty != null) {
                this.MediaProperty.FrameForward();
                OnRefreshCanvasVideo(EventArgs.Empty);
            }
        }

        #endregion

        #region SuperKeyCode

        /// <summary>
        /// Jumps to the in or out point through MediaProperty; with no MediaProperty the call is
        /// ignored.
        /// </summary>
        private void MediaGotoIn() {
            if (MediaProperty != null) {
                MediaProperty.GotoIn();
            }
        }

        private void MediaGotoOut() {
            if (MediaProperty != null) {
                MediaProperty.GotoOut();
            }
        }

        private void OnTimlineSuperKeyCode(AppKeyCodeEventArgs args) {
            switch (args.Code) {
                case Keys.I:
                    if (MediaProperty!=null) {
                        MediaProperty.SetInAtCurrent();
                        args.Handled = true;
                    }
                    break;
                case Keys.O:
                    if (MediaProperty!=null) {
                        MediaProperty.SetOutAtCurrent();
                        args.Handled = true;
                    }
                    break;
                case Keys.S:
                    if (MediaProperty!=null) {
                        MediaProperty.SetCutInAtCurrent();
                        args.Handled = true;
                    }
                    break;
                case Keys.E:
                    if (MediaProperty!=null) {
                        MediaProperty.SetCutOutAtCurrent();
                        args.Handled = true;
                    }
                    break;
                case Keys.N:
                    if (MediaProperty!=null) {
                        MediaProperty.SetMarkInAtCurrent();
                        args.Handled = true;
                    }
                    break;
                case Keys.M:
                    if (MediaProperty!=null) {
                        MediaProperty.SetMarkOutAtCurrent();
                        args.Handled = true;
                    }
                    break;
            }
        }
        #endregion
    }
}
