using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Threading;

using melveLia;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.FormControls;
using ContentAlignment = System.Drawing.ContentAlignment;
using Size = System.Drawing.Size;
using Point = System.Drawing.Point;
using Image = System.Drawing.Image;
using Timer = System.Windows.Forms.Timer;
using Cursor = System.Windows.Forms.Cursor;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// The RibbonMediaTranscodeUIGrearComponent forwards UI events from the Ribbon to the MediaTranscodeUIService class.
    /// </summary>
    public partial class RibbonMediaTranscodeUIGrearComponent : Component, ISupportInitialize, melveLia.MedullaClr.MediaClr.Service.IAppKeyCodeHandler
    {
        #region Ribbon-MediaTanscodeService Event Bindings

        /// <summary>
        /// Stop the media playback while transcoding is active.
        /// </summary>
        void MediaTranscodeService_BeginTranscoding(object sender, EventArgs e)
        {
            // Playback is stopped whenever a transcode begins, but only at runtime after
            // initialization. A missing playback component is tolerated.
            if(Initialized && !DesignMode && !Medulla.IsInDesigner)
            {
                // Hmm, it seems that the medula equalizer is not transferrable between formats (for example 24 BIT audio)
                // therefore we simply stop playback
                if(MediaPlayback != null)
                    MediaPlayback.Stop();
            }
        }

        void MediaTranscodeService_TranscodeRequiredClipCountChanged(object sender, EventArgs e)
        {
            // DisableNotifyCount above zero suppresses the refresh. These handlers only set a
            // Need_ flag, so bursts of service events collapse into a single deferred ribbon
            // update instead of one per event.
            if(Initialized && DisableNotifyCount == 0)
            {
                Need_UpdateRibbonExportControls = true;
            }
        }

        void MediaTranscodeService_TranscodeRequiredChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount == 0)
            {
                Need_UpdateRibbonExportControls = true;
                // A change in whether transcoding is needed at all affects the ribbon's export
                // context as well as its buttons, so both flags are raised.
                Need_UpdateRibbonExportContext = true;
            }
        }

        void MediaTranscodeService_StatusChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount == 0)
            {
                Need_UpdateRibbonExportControls = true;
            }
        }

        void MediaTranscodeService_TargetPathModeChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount == 0)
            {
                // Path mode and directory changes refresh the directory controls immediately
                // rather than through a Need_ flag.
                UpdateRibbonExportDirControls();
            }
        }

        void MediaTranscodeService_TargetDirectoryPathChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount == 0)
            {
                UpdateRibbonExportDirControls();
            }
        }

        void MediaTranscodeService_ProfileChanged(object sender, EventArgs e)
        {
            if(Initialized && DisableNotifyCount == 0)
            {
                UpdateRibbonExportQualityCombobox();
            }
        }

        void MediaTranscodeService_CreateSingleFilesChanged(object sender, EventArgs e)
        {
            // These two handlers test DesignMode instead of Initialized, so they can also raise
            // the flag before initialization has finished.
            if(!DesignMode && DisableNotifyCount == 0)
            {
                Need_UpdateRibbonExportControls = true;
            }
        }

        void MediaTranscodeService_UseSourceFileDateStampChanged(object sender, EventArgs e)
        {
            if(!DesignMode && DisableNotifyCount == 0)
            {
                Need_UpdateRibbonExportControls = true;
            }
        }
        #endregion

        #region MediaPlayback Event Bindings

        /// <summary>
        /// MediaPlaybackComponent ist das fuer das Projekt hauptverantwortliche Playback-Element, 
        /// um die Medien (Audio, Video, Image) modular abzuspielen.
        /// </summary>
        [Category("Linking Media")]
        [DefaultValue(null)]
        public melveLia.MedullaClr.MediaClr.Service.MediaPlaybackComponent MediaPlayback
        {
            get
            {
                return mMediaPlayback;
            }

            set
            {
                if(mMediaPlayback != value)
                {
                    mMediaPlayback = value;
                }
            }
        }
        #endregion
        #region CaretMediaService Event Bindings

        /// <summary>
        /// Hir bitte die Instanz von 
        /// melveLia.MedullaClr.MediaClr.MediaServiceComponent 
        /// angeben, die an der MediaBin-Caret-Position resp. treibenden 
        /// Medienspur liegt, also die Medien im MediaPlayback abspielt.
        /// </summary>
        [Category("Linking Media")]
        [DefaultValue(null)]
        public melveLia.MedullaClr.MediaClr.Service.MediaServiceComponent CaretMediaService
        {
            get
            {
                return mCaretMediaService;
            }

            set
            {
                // Setters of this kind unhook the handler from the old instance before hooking the
                // new one. Swapping or clearing a linked component therefore never leaves stale
                // subscriptions behind, and assigning the same instance again does nothing.
                if(mCaretMediaService != value)
                {
                    if(mCaretMediaService != null)
                        mCaretMediaService.WaitingChanged -= new EventHandler(CaretMediaService_WaitingChanged);
                    mCaretMediaService = value;
                    if(mCaretMediaService != null)
                        mCaretMediaService.WaitingChanged += new EventHandler(CaretMediaService_WaitingChanged);
                }
            }
        }

        void CaretMediaService_WaitingChanged(object sender, EventArgs e)
        {
            // The wait cursor span is created when the caret media service starts waiting and
            // released by setting it to null when waiting ends. A span that already exists is
            // reused, so repeated "waiting" notifications do not nest cursors.
            if(!CaretMediaService.Waiting)
                MediaServiceWaitObject = null;
            else
            {
                if(MediaServiceWaitObject == null)
                    MediaServiceWaitObject = new ComponentFactory.Krypton.Toolkit.WaitCursorSpan();
            }
        }
        #endregion
        #region MediaExportBinService Event Bindings

        /// <summary>
        /// Geben Sie hier die durch den MediaExportBinServiceComponent verwaltete Instanz an, 
        /// mit der das aktuelle Projekt im MediaBin exportiert werden kann.
        /// </summary>
        /// <remarks>
        /// Der MediaExportBinServiceComponent muss zuvor auf das geoeffnete Projekt initialisiert werden.
        /// Ohne Angabe einer gueltigen MediaExportBinServiceComponent-Instanz ist es nicht moeglich,
        /// ueber diesen Dialog das aktuelle Projekt als Film zu exportieren.
        /// </remarks>
        [Category("Linking Media")]
        [DefaultValue(null)]
        public melveLia.MedullaClr.MediaClr.Service.MediaExportBinServiceComponent MediaExportBinService
        {
            get
            {
                return mMediaExportBinService;
            }

            set
            {
                if(mMediaExportBinService != value)
                {
                    mMediaExportBinService = value;
                }
            }
        }
        #endregion
        #region MediaTranscodeProgress Event Bindings

        /// <summary>
        /// Geben Sie hier die durch den MediaTranscodeProgressComponent verwaltete Instanz an, 
        /// mit der eine Exportprogress-Dialogform durch den User erzeugt werden kann. Der MediaTranscodeProgressComponent 
        /// muss dabei in seiner VideoRenderServiceProperty den VideoRenderService-Wert exakt auf den 
        /// MediaBin-Exportdienst abgestimmt haben!
        /// </summary>
        [Category("Linking Media")]
        [DefaultValue(null)]
        public melveLia.MedullaClr.MediaClr.FormControls.MediaTranscodeProgressComponent MediaTranscodeProgress
        {
            get
            {
                return mMediaTranscodeProgress;
            }

            set
            {
                if(mMediaTranscodeProgress != value)
                {
                    if(mMediaTranscodeProgress != null)
                        mMediaTranscodeProgress.CreateProgressForm -= new EventHandler<MediaTranscodeProgressComponent.CreateProgressFormEventArgs>(MediaTranscodeProgress_CreateProgressForm);
                    mMediaTranscodeProgress = value;
                    if(mMediaTranscodeProgress != null)
                        mMediaTranscodeProgress.CreateProgressForm += new EventHandler<MediaTranscodeProgressComponent.CreateProgressFormEventArgs>(MediaTranscodeProgress_CreateProgressForm);
                }
            }
        }

        void MediaTranscodeProgress_CreateProgressForm(object sender, MediaTranscodeProgressComponent.CreateProgressFormEventArgs e)
        {
            // Every progress request gets a new FormExportProgress instance from here, linked to
            // the progress component's transcode service and used as the progress form interface.
            e.ProgressForm = (IMediaTranscodeProgressForm) new FormExportProgress() { MediaTranscodeService = MediaTranscodeProgress.MediaTranscodeService };
        }
        #endregion

        #region MainFrameView Event Bindings

        /// <summary>
        /// Hir bitte die Instanz des MainFrameViewControl-Sichtbereiches 
        /// angeben, der das Haupt-Vorschauvideofenster enthaelt.
        /// </summary>
        [Category("Linking Media")]
        [DefaultValue(null)]
        public melveLia.MedullaClr.MediaClr.FormControls.FrameViewControl MainFrameView
        {
            get
            {
                return mMainFrameView;
            }

            set
            {
                if(mMainFrameView != value)
                {
                    if(mMainFrameView != null)
                        mMainFrameView.AddMedia -= new EventHandler<FrameViewControl.AddMediaEventArgs>(MainFrameView_AddMedia);
                    mMainFrameView = value;
                    if(mMainFrameView != null)
                        mMainFrameView.AddMedia += new EventHandler<FrameViewControl.AddMediaEventArgs>(MainFrameView_AddMedia);
                }
            }
        }

        /// <summary>
        /// The scene detection state is refreshed before it is read. When scene detection is used,
        /// the event is marked handled so the frame view skips its own import. A false result from
        /// AddMediaBySceneDetection is reported back through e.Error.
        /// </summary>
        void MainFrameView_AddMedia(object sender, FrameViewControl.AddMediaEventArgs e)
        {
            UpdateSceneDetectionState();
            if(UseSceneDetection)
            {
                OnSceneDetectionStarted(EventArgs.Empty);
                e.Handled = true;
                // Add multiple media via videoscene-detection...
                if(!AddMediaBySceneDetection(e.FileNames))
                    e.Error = true;
            }
        }
        #endregion
        #region UndoService Event Bindings

        /// <summary>
        /// Geben Sie hier die durch den UndoServiceComponent verwaltete Instanz an, 
        /// mit der bereits durchgefuehrte Aenderungen am Projekt rueckgaengig gemacht werden 
        /// koennen.
        /// </summary>
        /// <remarks>
        /// Der UndoServiceComponent muss zuvor auf das geoeffnete Projekt initialisiert werden.
        /// Ohne Angabe einer gueltigen UndoServiceComponent-Instanz ist es nicht moeglich,
        /// bereits durchgefuehrte Aenderungen am Projekt rueckgaengig zu machen.
        /// </remarks>
        [Category("Linking")]
        public melveLia.MedullaClr.MedullaUndoServiceComponentClr UndoService
        {
            get
            {
                return mUndoService;
            }

            set
            {
                if(mUndoService != value)
                {
                    if(mUndoService != null)
                        mUndoService.NavigationChanged -= new EventHandler(UndoService_NavigationChanged);
                    mUndoService = value;
                    if(mUndoService != null)
                        mUndoService.NavigationChanged += new EventHandler(UndoService_NavigationChanged);
                }
            }
        }

        void UndoService_NavigationChanged(object sender, EventArgs e)
        {
            // Undo state is refreshed only while undo is enabled. Navigation changes are ignored
            // otherwise.
            if(UndoEnabled)
                UpdateUndoState();
        }
        #endregion

        #region Source MediaBinListView Event Bindings
        /// <summary>
        /// Hir bitte die Instanz des MediaBinListViewControl-Sichtbereiches 
        /// angeben, der die Quellmedien enthaelt.
        /// </summary>
        [Category("Linking Control")]
        [DefaultValue(null)]
        public melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl MediaBinSourceListView
        {
            get
            {
                return mMediaBinSourceListView;
            }

            set
            {
                if(mMediaBinSourceListView != value)
                {
                    mMediaBinSourceListView = value;
                }
            }
        }
        #endregion

        #region Target MediaBinListView Event Bindings
        /// <summary>
        /// Hir bitte die Instanz des MediaBinListViewControl-Sichtbereiches 
        /// angeben, der die Zielmedien enthaelt.
        /// </summary>
        [Category("Linking Control")]
        [DefaultValue(null)]
        public melveLia.MedullaClr.MediaClr.FormControls.MediaBinListViewControl MediaBinTargetListView
        {
            get
            {
                return mMediaBinTargetListView;
            }

            set
            {
                if(mMediaBinTargetListView != value)
                {
                    MediaBinListViewControl oldCtrl = mMediaBinTargetListView;
                    mMediaBinTargetListView = value;
                    MediaBinListViewControl newCtrl = mMediaBinTargetListView;
                }
            }
        }
        #endregion

        #region StatusBar Event Bindings
        /// <summary>
        /// Hir bitte die Instanz des ToolStrip-Steuerelementes angeben, 
        /// die die Statusbar im Hauptfenster darstellt.
        /// </summary>
        [Category("StatusBar")]
        [DefaultValue(null)]
        public ToolStrip StatusBar
        {
            get
            {
                return mStatusBar;
            }

            set
            {
                mStatusBar = value;
            }
        }

        /// <summary>
        /// Hir bitte die Instanz des ToolStripStatusLabel-Steuerelementes angeben, 
        /// die im Hauptfenster die aktuelle Videoaufloesung darstellt.
        /// </summary>
        [Category("StatusBar")]
        [DefaultValue(null)]
        public ToolStripStatusLabel StatusBarVideoFormatLabel
        {
            get
            {
                return mStatusBarVideoFormatLabel;
            }

            set
            {
                mStatusBarVideoFormatLabel = value;
            }
        }

        /// <summary>
        /// Hir bitte die Instanz des ToolStripStatusLabel-Steuerelementes angeben, 
        /// die im Hauptfenster die aktuelle Videorate darstellt.
        /// </summary>
        [Category("StatusBar")]
        [DefaultValue(null)]
        public ToolStripStatusLabel StatusBarVideoRateLabel
        {
            get
            {
                return mStatusBarVideoRateLabel;
            }

            set
            {
                mStatusBarVideoRateLabel = value;
            }
        }

        /// <summary>
        /// Hir bitte die Instanz des ToolStripStatusLabel-Steuerelementes angeben, 
        /// die im Hauptfenster die aktuelle Medienlaenge darstellt.
        /// </summary>
        [Category("StatusBar")]
        [DefaultValue(null)]
        public ToolStripStatusLabel StatusBarMediaDurationLabel
        {
            get
            {
                return mStatusBarMediaDurationLabel;
            }

            set
            {
                mStatusBarMediaDurationLabel = value;
            }
        }

        /// <summary>
        /// Hir bitte die Instanz des ToolStripStatusLabel-Steuerelementes angeben, 
        /// die im Hauptfenster die aktuelle Videoaufloesung darstellt.
        /// </summary>
        [Category("StatusBar")]
        [DefaultValue(null)]
        public ToolStripStatusLabel StatusBarVideoFieldOrderLabel
        {
            get
            {
                return mStatusBarVideoFieldOrderLabel;
            }

            set
            {
                mStatusBarVideoFieldOrderLabel = value;
            }
        }

        /// <summary>
        /// Hir bitte die Instanz des ToolStripStatusLabel-Steuerelementes angeben, 
        /// die im Hauptfenster die aktuelle Medienlaenge darstellt.
        /// </summary>
        [Category("StatusBar")]
        [DefaultValue(null)]
        public ToolStripStatusLabel StatusBarMediaRangeLabel
        {
            get
            {
                return mStatusBarMediaRangeLabel;
            }

            set
            {
                mStatusBarMediaRangeLabel = value;
            }

        }

        /// <summary>
        /// Hir bitte die Instanz des ToolStripStatusLabel-Steuerelementes angeben, 
        /// die im Hauptfenster z.B. den Fortschritt des Imports/Exports von Medien anzeigt.
        /// </summary>
        [Category("StatusBar")]
        [DefaultValue(null)]
        public ToolStripStatusLabel StatusBarProgressLabel
        {
            get
            {
                return mStatusBarProgressLabel;
            }

            set
            {
                mStatusBarProgressLabel = value;
            }
        }

        /// <summary>
        /// Hir bitte die Instanz des ToolStripProgressBar-Steuerelementes 
        /// angeben, die im Hauptfenster den Progress z.B. des Imports/Exports von Medien darstellt.
        /// </summary>
        [Category("StatusBar")]
        [DefaultValue(null)]
        public ToolStripProgressBar StatusBarProgressBar
        {
            get
            {
                return mStatusBarProgressBar;
            }

            set
            {
                mStatusBarProgressBar = value;
            }
        }
        #endregion

        #region Application Event Bindings

        /// <summary>
        /// Hir bitte die Instanz des ApplicationServiceComponent 
        /// angeben, durch die die Basis-Applikation geparst wird.
        /// </summary>
        [Category("Linking Application")]
        [DefaultValue(null)]
        public melveLia.pApplication.ApplicationServiceComponent ApplicationService
        {
            get
            {
                return mApplicationService;
            }

            set
            {
                if(mApplicationService != value)
                {
                    mApplicationService = value;
                }
            }
        }

        /// <summary>
        /// Hir bitte die Instanz des ProjectManagerComponent 
        /// angeben, durch die das Projekt verwaltet wird.
        /// </summary>
        [Category("Linking Application")]
        [DefaultValue(null)]
        public melveLia.pProject.ProjectManagerComponent ProjectManager
        {
            get
            {
                return mProjectManager;
            }

            set
            {
                if(mProjectManager != value)
                {
                    // Both project manager events are moved together when the manager is replaced.
                    if(mProjectManager != null)
                    {
                        mProjectManager.AligibleChanged -= new EventHandler(ProjectManager_AligibleChanged);
                        mProjectManager.ProjectFileNameChanged -= new EventHandler(ProjectManager_ProjectFileNameChanged);
                    }
                    mProjectManager = value;
                    if(mProjectManager != null)
                    {
                        mProjectManager.AligibleChanged += new EventHandler(ProjectManager_AligibleChanged);
                        mProjectManager.ProjectFileNameChanged += new EventHandler(ProjectManager_ProjectFileNameChanged);
                    }
                }
            }
        }

        void ProjectManager_ProjectFileNameChanged(object sender, System.EventArgs e)
        {
            // Project events are forwarded only at runtime after initialization.
            if(Initialized && !this.DesignMode)
            {
                // Update FormText
                OnProjectFileNameChanged();
            }
        }

        void ProjectManager_AligibleChanged(object sender, System.EventArgs e)
        {
            if(Initialized && !this.DesignMode)
            {
                UpdateProjectMenuStates();
            }
        }

        /// <summary>
        /// Hir bitte die Instanz des Basis-Applicationsfensters angeben.
        /// </summary>
        [Category("Linking Application")]
        [DefaultValue(null)]
        public System.Windows.Forms.Form ApplicationMainForm
        {
            get
            {
                return mApplicationMainForm;
            }

            set
            {
                if(mApplicationMainForm != value)
                {
                    // All four form events are unhooked from the previous form and hooked onto the
                    // new one together, so load, activation and closing always refer to the same
                    // window.
                    if(mApplicationMainForm != null)
                    {
                        mApplicationMainForm.FormClosing -= new FormClosingEventHandler(ApplicationMainForm_FormClosing);
                        mApplicationMainForm.Load -= new EventHandler(ApplicationMainForm_Load);
                        mApplicationMainForm.Activated -= new EventHandler(ApplicationMainForm_Activated);
                        mApplicationMainForm.Deactivate -= new EventHandler(ApplicationMainForm_Deactivate);
                    }
                    mApplicationMainForm = value;
                    if(mApplicationMainForm != null)
                    {
                        mApplicationMainForm.FormClosing += new FormClosingEventHandler(ApplicationMainForm_FormClosing);
                        mApplicationMainForm.Load += new EventHandler(ApplicationMainForm_Load);
                        mApplicationMainForm.Activated += new EventHandler(ApplicationMainForm_Activated);
                        mApplicationMainForm.Deactivate += new EventHandler(ApplicationMainForm_Deactivate);
                    }
                }
            }
        }

        void ApplicationMainForm_Deactivate(object sender, EventArgs e)
        {
            if(DesignMode)
                return;
            // The cleanup runs only when no control of this application is in the foreground.
            // Switching to one of the application's own child windows therefore does not flush
            // media or caches.
            if(Medulla.GetForegroundControl(true) == null)
            {
                try
                {
                    Medulla.VerboseWriteLine("Application-Form was deactivated");
                    MedullaMedia.FlushMedia();
                    OnApplicationMainFormDeactivated(EventArgs.Empty);

                    // The heavier low-memory cache flush runs only when the window is minimized. A
                    // plain loss of focus only flushes media and collects garbage.
                    if(ApplicationMainForm.WindowState == FormWindowState.Minimized)
                    {
                        Medulla.VerboseWriteLine("Because Main Form was deactivated, Flushing Caches!");
                        MedullaMedia.CallLowMemoryFlusher();
                    }
                    System.GC.Collect();
                    Medulla.ObserverFlush();
                }
                catch(Exception exc)
                {
                    Medulla.DebugException(exc);
                }
            }
        }

        void ApplicationMainForm_Activated(object sender, EventArgs e)
        {
            if(DesignMode)
                return;
            try
            {
                Medulla.VerboseWriteLine("Application-Form is activated");

                // Sicherstellen, dass nach einem langen Umschalten zum Programm
                // Alle Komponenten im Systembereich wirklich aktualisiert werden 
                // (es koennte passieren, dass ich das vorher verpasst habe .. es geht bei VideoPainter2 z.B. um 
                // die im nicht-aktiven Zustand veraenderten DeviceCaps...)
                Thread.Sleep(150);
                OnApplicationMainFormActivated(EventArgs.Empty);
            }
            catch(Exception exc)
            {
                Medulla.DebugException(exc);
            }
            
        }

        void ApplicationMainForm_Load(object sender, EventArgs e)
        {
            // This stays true only when no ApplicationService is linked. In that case the second
            // startup stage runs directly here instead of being started by unlockTimer.
            bool hadNoStartup = true;

            if(DesignMode)
                return;

            // StartupStep-Step 0:
            OnLoad(EventArgs.Empty);

            LoadSettings();
            // A true result ends startup right here. No dialogs, command-line handling or startup
            // projects are processed after it.
            if(PerformExpire()) return;

            // If either warning dialog returns false, the application is marked for forced close
            // and the rest of startup is skipped. Because of the short-circuit, the GPU dialog is
            // not shown once the memory dialog has returned false.
            if(!ShowSystemMemoryWarnDialog() || !ShowGPUWarnDialog())
            {
                ForceCloseApp = true;
                return;
            }

            ShowSystemHighDPINotSupported();

            // Initialize the open media progress dialog.
            InitializeOpenMediaProgress();

            // Command-line switches are matched exactly and case-sensitively against the whole
            // argument list, which includes the executable path at index 0.
            if(Array.IndexOf<string>(Environment.GetCommandLineArgs(), "-hb") >= 0)
                HB = true;

            // "-lowmem" sets the threshold to 0.
            if(Array.IndexOf<string>(Environment.GetCommandLineArgs(), "-lowmem") >= 0)
                LowPhysMemoryThreshold = 0;

            // With an ApplicationService present, the second startup stage is left to unlockTimer
            // and is not called from here.
            if(ApplicationService != null)
            {
                hadNoStartup = false;
                unlockTimer.Start();
            }
            // The startup project is loaded before the startup media, so media from the arguments
            // are added after the project has opened.
            if(LoadStartupProject)
                LoadStartupProjectFromArgs();
            if(LoadStartupMedia)
                LoadStartupMediaFromArgs();
            if(hadNoStartup)
                StartupLevel2();
        }

        void ApplicationMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Medulla.VerboseEvent("Application FormClosing " + e.CloseReason.ToString());
            if(!DesignMode)
            {
                // Playback is stopped before the settings are saved when the window closes. This
                // handler never sets e.Cancel, so closing is never vetoed here.
                if(MediaPlayback != null)
                    MediaPlayback.Stop();
                SaveSettings();
            }
        }
        #endregion
        #region Help Event Bindings

        /// <summary>
        /// Hir bitte die Instanz des HelpProvider-Steuerelementes angeben, 
        /// die im Applicationsfenster den Hilfeprovider darstellt.
        /// </summary>
        [Category("Linking Application")]
        [DefaultValue(null)]
        public HelpProvider HelpProvider
        {
            get
            {
                return mHelpProvider;
            }

            set
            {
                mHelpProvider = value;
            }
        }
        #endregion

        #region Update Event Bindings

        /// <summary>
        /// Hir bitte die Instanz des UpdateCheckComponentClr 
        /// angeben, die die Updates auf der Download-Webseite ueberpueft.
        /// </summary>
        [Category("Linking Application")]
        [DefaultValue(null)]
        public melveLia.MedullaClr.UpdateCheckComponentClr UpdateCheck
        {
            get
            {
                return mUpdateCheck;
            }

            set
            {
                if(mUpdateCheck != value)
                {
                    if(mUpdateCheck != null)
                        mUpdateCheck.DataChanged -= new EventHandler(UpdateCheck_DataChanged);
                    mUpdateCheck = value;
                    if(mUpdateCheck != null)
                        mUpdateCheck.DataChanged += new EventHandler(UpdateCheck_DataChanged);
                }
            }
        }

        void UpdateCheck_DataChanged(object sender, EventArgs e)
        {
            // Any update check data change triggers the new-version check, without any
            // initialization test.
            OnCheckNewAppVersion();
        }
        #endregion

        #region PublicAppName, InterlAppName Event Properties

        /// <summary>
        /// Dieser Text gibt an, wie die Haupt-Applikation dem Nutzer bekannt ist.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PublicAppName
        {
            get
            {
                // An empty or null stored name falls back first to the project manager's name.
                // Next comes the entry assembly's AssemblyProductAttribute, and finally the fixed
                // "melveLia".
                if(string.IsNullOrEmpty(mPublicAppName))
                {
                    if(ProjectManager != null)
                        return ProjectManager.PublicAppName;

                    // GetEntryAssembly can return null when no managed entry point exists, for
                    // example in a designer host. The ProjectManager branch above avoids this call
                    // whenever a manager is linked.
                    object[] attrs = Assembly.GetEntryAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                    if(attrs.Length == 0)
                        return "melveLia";
                    else
                        return ((AssemblyProductAttribute) attrs[0]).Product;
                }
                return mPublicAppName;
            }

            set
            {
                mPublicAppName = value;
            }
        }

        /// <summary>
        /// Dieser Text gibt den internen Namen der Applikation an.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string InternalAppName
        {
            get
            {
                // An empty stored name falls back to FormAbout.AssemblyTitle.
                if(string.IsNullOrEmpty(mInternalAppName))
                {
                    return FormAbout.AssemblyTitle;
                }
                return mInternalAppName;
            }

            set
            {
                // BasicSetup runs again only when the internal name actually changes.
                if(mInternalAppName != value)
                {
                    mInternalAppName = value;
                    BasicSetup();
                }
            }
        }
        #endregion
        #region Keys Event Bindings

        /// <summary>
        /// Geben Sie den Keys-Host an, der die Tastenbelegung regelt.
        /// </summary>
        [Category("Linking Application")]
        [DefaultValue(null)]
        public melveLia.MedullaClr.MediaClr.Service.AppKeysComponent AppKeys
        {
            get
            {
                return mAppKeys;
            }

            set
            {
                if(mAppKeys != value)
                {
                    // The old key host is unregistered before the new one is registered, so this
                    // component handles control keys for only one AppKeys instance at a time.
                    if(mAppKeys != null)
                    {
                        mAppKeys.UnregisterCtrlKeyHandler(this);
                        mAppKeys.ShowHelp -= new EventHandler(AppKeys_ShowHelp);
                    }
                    mAppKeys = value;
                    if(mAppKeys != null)
                    {
                        mAppKeys.RegisterCtrlKeyHandler(this);
                        mAppKeys.ShowHelp += new EventHandler(AppKeys_ShowHelp);
                    }
                }
            }
        }

        void AppKeys_ShowHelp(object sender, EventArgs e)
        {
            ShowHelp();
        }
        #endregion

        #region TutorialList Events
        public FormTutorialList TutorialListWindow
        {
            get
            {
                return mTutorialListWindow;
            }

            // Replacing the tutorial window disposes the previous instance. Setting null therefore
            // disposes and forgets the current one.
            private set
            {
                if(mTutorialListWindow != value)
                {
                    if(mTutorialListWindow != null)
                        mTutorialListWindow.Dispose();
                    mTutorialListWindow = value;
                }
            }
        }
        #endregion

        #region NewsWindow Events
        public FormInAppNews NewsWindow
        {
            get
            {
                return mNewsWindow;
            }

            // Replacing the news window disposes the previous instance, the same as for the
            // tutorial window.
            private set
            {
                if(mNewsWindow != value)
                {
                    if(mNewsWindow != null)
                        mNewsWindow.Dispose();
                    mNewsWindow = value;
                }
            }
        }
        #endregion

        #region Ribbon Control Bindings

        #region Import Media
        /// <summary>
        /// Geben Sie hier die RibbonGroupButton-Instanz an, 
        /// die zum "Import Media"-Start gewaehlt werden kann.
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(null)]
        public ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton RibbonImportMediaButton
        {
            get
            {
                return mRibbonImportMediaButton;
            }

            set
            {
                if(mRibbonImportMediaButton != value)
                {
                    if(mRibbonImportMediaButton != null)
                        mRibbonImportMediaButton.Click -= new System.EventHandler(RibbonImportMediaButton_Click);
                    mRibbonImportMediaButton = value;
                    if(mRibbonImportMediaButton != null)
                        mRibbonImportMediaButton.Click += new System.EventHandler(RibbonImportMediaButton_Click);
                }
            }
        }

        void RibbonImportMediaButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "RibbonImportMediaButton_Click");
            // A click without a linked MediaBinSource throws instead of silently doing nothing.
            if(MediaBinSource == null)
                throw new ArgumentNullException("MediaBinSource");
            OpenImportMediaDialog();
        }
        #endregion
        #region Clear Source Media Bin
        /// <summary>
        /// Geben Sie hier die RibbonGroupButton-Instanz an, 
        /// die zum "Clear All SourceMedia"-Start gewaehlt werden kann.
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(null)]
        public ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton RibbonClearSourceMediaBinButton
        {
            get
            {
                return mRibbonClearSourceMediaBinButton;
            }

            set
            {
                if(mRibbonClearSourceMediaBinButton != value)
                {
                    if(mRibbonClearSourceMediaBinButton != null)
                        mRibbonClearSourceMediaBinButton.Click -= new System.EventHandler(RibbonClearSourceMediaBinButton_Click);
                    mRibbonClearSourceMediaBinButton = value;
                    if(mRibbonClearSourceMediaBinButton != null)
                        mRibbonClearSourceMediaBinButton.Click += new System.EventHandler(RibbonClearSourceMediaBinButton_Click);
                }
            }
        }

        void RibbonClearSourceMediaBinButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "RibbonClearSourceMediaBinButton_Click");
            if(MediaBinSource == null)
                throw new ArgumentNullException("MediaBinSource");
            // The source bin is cleared by passing true to ClearBin.
            MediaBinSource.ClearBin(true);
        }
        #endregion

        #region StartExport
        /// <summary>
        /// Geben Sie hier die RibbonGroupButton-Instanz an, 
        /// die zum "Start Export"-Start gewaehlt werden kann.
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(null)]
        public ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton RibbonStartExportButton
        {
            get
            {
                return mRibbonStartExportButton;
            }

            set
            {
                if(mRibbonStartExportButton != value)
                {
                    if(mRibbonStartExportButton != null)
                        mRibbonStartExportButton.Click -= new System.EventHandler(RibbonStartExportButton_Click);
                    mRibbonStartExportButton = value;
                    if(mRibbonStartExportButton != null)
                        mRibbonStartExportButton.Click += new System.EventHandler(RibbonStartExportButton_Click);
                }
            }
        }

        void RibbonStartExportButton_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "RibbonStartExportButton_Click");
            try
            {
                // The button stays disabled while the export runs, so a second click cannot start
                // a parallel export. The finally block sets it from StartEnabled again, also when
                // the export throws, so a failed export never leaves the button dead.
                mRibbonStartExportButton.Enabled = false;
                // Perform encoding/transcoding/writing the Export-Project to Disk
                PerformExportPublish();
            }
            finally
            {
                mRibbonStartExportButton.Enabled = MediaTranscodeService != null && MediaTranscodeService.StartEnabled;
            }
        }
        #endregion

        #region ExportIntoDirCheckbox
        /// <summary>
        /// Geben Sie hier die RibbonGroupCheckBox-Instanz an, 
        /// mit der die Neu-Erstellung des Exportprojektes in der angegebenen TargetDirectory eingestellt werden kann.
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(null)]
        public ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupCheckBox RibbonExportIntoDirCheckbox
        {
            get
            {
                return mRibbonExportIntoDirCheckbox;
            }

            set
            {
                if(mRibbonExportIntoDirCheckbox != value)
                {
                    if(mRibbonExportIntoDirCheckbox != null)
                        mRibbonExportIntoDirCheckbox.Click -= new System.EventHandler(RibbonExportIntoDirCheckbox_Click);
                    mRibbonExportIntoDirCheckbox = value;
                    if(mRibbonExportIntoDirCheckbox != null)
                        mRibbonExportIntoDirCheckbox.Click += new System.EventHandler(RibbonExportIntoDirCheckbox_Click);
                }
            }
        }

        void RibbonExportIntoDirCheckbox_Click(object sender, EventArgs e)
        {
            // Clicks that arrive while DisableNotifyCount is above zero are ignored. This stops
            // the ribbon from writing back to the service while the ribbon itself is being synced
            // to the service's state.
            if(DisableNotifyCount == 0 && Initialized && !DesignMode)
            {
                Medulla.VerboseEvent(SLOC(), "RibbonExportIntoDirCheckbox_Click: " + RibbonExportIntoDirCheckbox.Checked.ToString());
                if(MediaTranscodeService == null)
                    throw new ArgumentNullException("MediaTranscodeService");
                // A checked box means all exports go to one shared target directory. An unchecked
                // box means each file's own location is used.
                MediaTranscodeService.TargetPathMode = RibbonExportIntoDirCheckbox.Checked ?
                    MediaTranscodeServiceComponent.TargetPathModeType.SharedPath :
                    MediaTranscodeServiceComponent.TargetPathModeType.PerFile;
            }
        }
        #endregion

        #region Export Directory Path Combobox

        /// <summary>
        /// Geben Sie hier die RibbonGroupComboBox-Instanz an, 
        /// mit der das Export-Projektverzeichnis in der angegebenen TargetDirectory verwaltet wird.
        /// </summary>
        [Category("Ribbon Control")]
        [DefaultValue(null)]
        public ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupComboBox RibbonExportDirPathCombobox
        {
            get
            {
                return mRibbonExportDirPathCombobox;
            }

            set
            {
                if(mRibbonExportDirPathCombobox != value)
                {
                    if(mRibbonExportDirPathCombobox != null)
                    {
                        mRibbonExportDirPathCombobox.GotFocus -= new System.EventHandler(RibbonExportDirPathCombobox_GotFocus);
                        mRibbonExportDirPathCombobox.TextUpdate -= new System.EventHandler(RibbonExportDirPathCombobox_TextUpdate);
                        mRibbonExportDirPathCombobox.SelectedIndexChanged -= new System.EventHandler(RibbonExportDirPathCombobox_SelectedIndexChanged);
                    }
                    mRibbonExportDirPathCombobox = value;
                    if(mRibbonExportDirPathCombobox != null)
                    {
                        mRibbonExportDirPathCombobox.GotFocus += new System.EventHandler(RibbonExportDirPathCombobox_GotFocus);
                        mRibbonExportDirPathCombobox.TextUpdate += new System.EventHandler(RibbonExportDirPathCombobox_TextUpdate);
                        mRibbonExportDirPathCombobox.SelectedIndexChanged += new System.EventHandler(RibbonExportDirPathCombobox_SelectedIndexChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Choosing a list entry writes the combobox text, not the selected item, as the target
        /// directory. SelectedIndexChanged and TextUpdate therefore store the same value.
        /// </summary>
        void RibbonExportDirPathCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(DisableNotifyCount == 0 && Initialized && !DesignMode)
            {
                if(MediaTranscodeService == null)
                    throw new ArgumentNullException("MediaTranscodeService");
                MediaTranscodeService.TargetDirectoryPath = RibbonExportDirPathCombobox.Text;
            }
        }

        /// <summary>
        /// Every keystroke is written straight to the service, so TargetDirectoryPath can hold
        /// partial, not-yet-valid paths while the user types. The DisableNotifyCount check keeps
        /// text that this component sets from being echoed back to the service.
        /// </summary>
        void RibbonExportDirPathCombobox_TextUpdate(object sender, EventArgs e)
        {
            if(DisableNotifyCount == 0 && Initialized && !DesignMode)
            {
                if(MediaTranscodeService == null)
                    throw new ArgumentNullException("MediaTranscodeService");
                MediaTranscodeService.TargetDirectoryPath = RibbonExportDirPathCombobox.Text;
            }
        }

        void RibbonExportDirPathCombobox_GotFocus(object sender, EventArgs e)
        {
            // Without a service, focus does nothing. Unlike the other combobox handlers, this one
            // does not throw, because focus can arrive before the service is linked.
            if(MediaTranscodeService != null)
            {
                // Focusing the path box switches the service to the shared-folder mode first. The
                // path being edited is then the one that takes effect. The TargetPathModeChanged
                // handler then refreshes the directory controls, including the "export into
                // directory" checkbox.
                MediaTranscodeService.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.SharedPath; // SaveInDir Mode...
                // Dadurch das im Texteditor der Combobox vorhandene Verzeichnis sichtbar machen!
                RibbonExportDirPathCombobox.SelectionStart = 0;
                // Selecting the whole text from position 0 brings the start of a long directory
                // path into view in the combobox editor instead of its end. Any typing then
                // replaces the whole path.
                RibbonExportDirPathCombobox.SelectionLength = RibbonExportDirPathCombobox.Text.Length;
            }
        }
        #endregion

        #endregion
    }
}
