/*
 * The head of the ribbon component: its fields with the defaults their DefaultValue attributes
 * state, the constructors, BeginInit and EndInit, the links to the transcode service, the two
 * media bins and the media properties, the events the component raises and the key handling.
 * EndInit adds the component's own ribbon buttons, localizes and lays out the linked controls,
 * starts the idle handling and makes the first sync of the controls with the services. The
 * designer part (Designer.cs) owns the tool tips, timers, file and folder dialogs and the menu of
 * the Import button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// Binds the ribbon, the project and logging menus, the status bar and the main form of the
    /// converter to the media services: the bins, the media properties, playback, export, undo,
    /// projects, keys and the update check.
    /// </summary>
    [ToolboxItem(true)]
    public partial class RibbonMediaTranscodeUIGrearComponent : Component, ISupportInitialize, IAppKeyCodeHandler
    {
        #region Member Variables

        // Ribbon
        private KryptonRibbon mRibbon = null;
        private KryptonRibbonContext mRibbonExportContext = null;
        private KryptonRibbonTab mRibbonExportTab = null;
        private KryptonRibbonGroupComboBox mRibbonExportQualityCombobox = null;
        private KryptonRibbonGroupClusterButton mRibbonExportContainerMP4Button = null;
        private KryptonRibbonGroupClusterButton mRibbonExportContainerMOVButton = null;
        private KryptonRibbonGroupCheckBox mRibbonExportCombineVideos = null;
        private KryptonRibbonGroupCheckBox mRibbonExportUseSourceFileDateStamp = null;
        private KryptonRibbonGroupButton mRibbonSceneDetectionCheckButton = null;
        private KryptonRibbonGroupLines mRibbonPublicationRibbonGroupLines = null;
        private KryptonRibbonGroupCheckBox mRibbonExportOnlyWorkareaCheckbox = null;
        private KryptonRibbonGroupButton mRibbonSplitscreenSourceButton = null;
        private KryptonRibbonGroupButton mRibbonSplitscreenTargetButton = null;
        private KryptonRibbonGroupButton mRibbonSplitscreenHorizontalButton = null;
        private KryptonRibbonGroupButton mRibbonSplitscreenVerticalButton = null;
        private KryptonRibbonGroupCheckBox mRibbonUIMediaBinCheckbox = null;
        private KryptonRibbonGroupCheckBox mRibbonUIPresetsBinCheckbox = null;
        private KryptonRibbonGroupCheckBox mRibbonUILoggingBinCheckbox = null;
        private KryptonRibbonGroupCheckBox mRibbonUIVideoScopeBinCheckbox = null;
        private KryptonRibbonGroupCheckBox mRibbonUIInputDeviceBinCheckbox = null;
        private KryptonRibbonGroupButton mRibbonImportMediaButton = null;
        private KryptonRibbonGroupButton mRibbonClearSourceMediaBinButton = null;
        private KryptonRibbonGroupButton mRibbonStartExportButton = null;
        private KryptonRibbonGroupCheckBox mRibbonExportIntoDirCheckbox = null;
        private KryptonRibbonGroupComboBox mRibbonExportDirPathCombobox = null;

        // Created by the component (CreateRibbon*Button*)
        private ButtonSpecAny mRibbonNewsButton = null;
        private ButtonSpecAny mUpdateAvailableButtonSpecAny = null;
        private KryptonRibbonQATButton mQATUndoButton = null;
        private KryptonRibbonQATButton mQATRedoButton = null;
        private KryptonContextMenu mUpdateHistoryContextMenu = null;

        // Buttons
        private KryptonButton mCutAndAddClipButton = null;
        private KryptonCheckButton mTrimmingCheckButton = null;
        private ButtonSizeType mTrimmingCheckButtonSize = ButtonSizeType.S16;

        // Project and logging menus
        private KryptonContextMenuItem mProjectNewContextMenuItem = null;
        private KryptonContextMenuItem mProjectOpenContextMenuItem = null;
        private KryptonContextMenuItem mProjectAppendContextMenuItem = null;
        private KryptonContextMenuItem mProjectSaveContextMenuItem = null;
        private KryptonContextMenuItem mProjectSaveAsContextMenuItem = null;
        private KryptonContextMenuItem mProjectImportTeamContextMenuItem = null;
        private KryptonContextMenuItem mProjectExportTeamContextMenuItem = null;
        private KryptonContextMenuItem mProjectCreateTeamContextMenuItem = null;
        private KryptonContextMenuItem mProjectMediaExportContextMenuItem = null;
        private KryptonContextMenuItem mProjectMediaImportContextMenuItem = null;
        private KryptonContextMenuItem mLoggingSavePdfContextMenuItem = null;
        private KryptonContextMenuItem mLoggingShowContextMenuItem = null;
        private KryptonContextMenuItem mLoggingPrintContextMenuItem = null;

        // Linked media services and views
        private MediaTranscodeServiceComponent mMediaTranscodeService = null;
        private MediaBinComponent mMediaBinSource = null;
        private MediaBinComponent mMediaBinTarget = null;
        private MediaPropertyComponent mMediaProperty = null;
        private MediaPlaybackComponent mMediaPlayback = null;
        private MediaServiceComponent mCaretMediaService = null;
        private MediaExportBinServiceComponent mMediaExportBinService = null;
        private MediaTranscodeProgressComponent mMediaTranscodeProgress = null;
        private FrameViewControl mMainFrameView = null;
        private MediaBinListViewControl mMediaBinSourceListView = null;
        private MediaBinListViewControl mMediaBinTargetListView = null;
        private MedullaUndoServiceComponentClr mUndoService = null;

        // Status bar
        private ToolStrip mStatusBar = null;
        private ToolStripStatusLabel mStatusBarVideoFormatLabel = null;
        private ToolStripStatusLabel mStatusBarVideoRateLabel = null;
        private ToolStripStatusLabel mStatusBarMediaDurationLabel = null;
        private ToolStripStatusLabel mStatusBarVideoFieldOrderLabel = null;
        private ToolStripStatusLabel mStatusBarMediaRangeLabel = null;
        private ToolStripStatusLabel mStatusBarProgressLabel = null;
        private ToolStripProgressBar mStatusBarProgressBar = null;

        // Application
        private melveLia.pApplication.ApplicationServiceComponent mApplicationService = null;
        private melveLia.pProject.ProjectManagerComponent mProjectManager = null;
        private Form mApplicationMainForm = null;
        private HelpProvider mHelpProvider = null;
        private UpdateCheckComponentClr mUpdateCheck = null;
        private AppKeysComponent mAppKeys = null;
        private string mPublicAppName = null;
        private string mInternalAppName = null;

        // Windows
        private FormExportedMedia mExportedMediaWindow = null;
        private FormVideoTutorial mVideoTutorialWindow = null;
        private FormTutorialList mTutorialListWindow = null;
        private FormInAppNews mNewsWindow = null;
        private WaitCursorSpan mMediaServiceWaitObject = null;

        // Config
        private TryoutBehavior mTryout = TryoutBehavior.DurationRestriction;
        private int mMinimumRequiredPhyMemory = 2000;

        // Open media progress
        private AsyncTaskProgress mOpenMediaProgress = null;

        #endregion

        #region State

        private bool Disposing = false;
        private int DisableNotifyCount = 0;
        private int DisableIdleCount = 0;
        private bool mStartupLevel2Done = false;
        private bool ForceCloseApp = false;

        // Deferred work, done by OnIdle (Need_IdelEvent: no idle since the last tick of the idle
        // timer) and by MediaTranscodeService_RunChanged (Need_ShowExportedMediaWindow).
        private bool Need_UpdateRibbonExportControls = false;
        private bool Need_UpdateRibbonExportContext = false;
        private bool Need_UpdateStatusBarMediaRangeLabel = false;
        private bool Need_SaveExportOptions = false;
        private bool Need_IdelEvent = false;
        private bool Need_ShowExportedMediaWindow = false;

        // Below 512 MB of free physical memory the media caches are flushed ("-lowmem": always).
        private ulong LowPhysMemoryThreshold = 512UL * 0x00100000;

        // -1: the status bar progress is hidden, or no refresh is pending.
        private int LastProgressProcent = -1;
        private int NextRefreshProgressTickCount = -1;

        // Below zero until the news count was read once.
        private int LastInAppNewsCount = -1;
        private int LastTickCount = 0;
        private DateTime LastShowHelpTime = DateTime.MinValue;

        // The ribbon's own buttons (about, help, tutorials): 20x20 at 100 % with 2 pixels free on
        // each side.
        private Padding RibbonButtonSpecsPadding = new Padding(2);
        private Size RibbonButtonSpecsSize = new Size(20, 20);

        // The registry key below the program's user key that holds the export settings.
        private static string MasterRegistryKeyName = "RibbonMediaTranscodeUIGrear";

        #endregion

        #region Types

        /// <summary>
        /// An export asks whether it needs the extended licence: a handler sets Required, and
        /// Feature names what needs it (shown in the licence message).
        /// </summary>
        public class ExportRequiresExtendedLizEventArgs : EventArgs
        {
            public bool Required { get; set; }

            public string Feature { get; set; }
        }

        /// <summary>
        /// A tutorial command the component does not know, e.g. ["trimming", "on"]; a handler
        /// that carries it out sets Handled.
        /// </summary>
        public class ExecuteArgsEventArgs : EventArgs
        {
            public ExecuteArgsEventArgs(string[] args)
            {
                Args = args;
            }

            public string[] Args { get; private set; }

            public bool Handled { get; set; }
        }

        /// <summary>
        /// The command the open-media progress service is connected with (see
        /// InitializeOpenMediaProgress); the service keeps its CommandObject.
        /// </summary>
        private sealed class OpenMediaProgressCommand : Component
        {
            public OpenMediaProgressCommand(IContainer container)
            {
                container.Add(this);
            }

            public object CommandObject
            {
                get
                {
                    return this;
                }
            }
        }

        /// <summary>
        /// The name of the member a lambda reads, e.g. SYMBOL.NAME(() => MediaBinSource) gives
        /// "MediaBinSource".
        /// </summary>
        private static class SYMBOL
        {
            public static string NAME<T>(Expression<Func<T>> expression)
            {
                MemberExpression member = expression.Body as MemberExpression;
                if (member != null)
                {
                    return member.Member.Name;
                }
                return expression.Body.ToString();
            }
        }

        #endregion

        #region Events

        [Category("Action")]
        public event EventHandler Load = null;
        [Category("Action")]
        public event EventHandler LicenseChanged = null;
        [Category("Action")]
        public event EventHandler UIConfigChanged = null;
        [Category("Action")]
        public event EventHandler SceneDetectionStarted = null;
        [Category("Action")]
        public event EventHandler RefreshCanvasVideo = null;
        [Category("Action")]
        public event EventHandler TutorialListWindowOpening = null;
        [Category("Action")]
        public event EventHandler ApplicationMainFormActivated = null;
        [Category("Action")]
        public event EventHandler ApplicationMainFormDeactivated = null;
        [Category("Action")]
        public event EventHandler<ExportRequiresExtendedLizEventArgs> ExportRequiresExtendedLiz = null;
        [Category("Action")]
        public event EventHandler<ExecuteArgsEventArgs> ExecuteArgs = null;

        #endregion

        #region Constructors

        public RibbonMediaTranscodeUIGrearComponent()
        {
            InitializeComponent();
        }

        public RibbonMediaTranscodeUIGrearComponent(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region ISupportInitialize

        public void BeginInit()
        {
        }

        /// <summary>
        /// Runs once, after the designer has set the linked controls and services. In the designer
        /// only Initialized is set.
        /// </summary>
        public void EndInit()
        {
            if (Initialized)
            {
                return;
            }
            if (!DesignMode && !Medulla.IsInDesigner)
            {
                // The component's own ribbon buttons
                CreateRibbonAboutButton();
                CreateRibbonHelpButton();
                CreateRibbonEmailButton();
                CreateRibbonTutorialButton();
                CreateRibbonNewsButton();
                CreateRibbonUpdateAvailableButton();
                CreateRibbonUndoButtons();

                // Texts, images and lists
                InitializeOpenMediaDialogs();
                InitializeLinkedControls();
                InitializeLinkedProjectMenuItems();
                InitializeLoggingMenuItems();
                InitializeStatusBarProgress();
                InitializeHelp();
                if (MediaTranscodeService != null)
                {
                    if (RibbonExportQualityCombobox != null)
                    {
                        InitializeRibbonExportQualityCombobox();
                    }
                    InitializeRibbonExportDirPathCombobox();
                }

                // Sizes
                if (RibbonExportQualityCombobox != null)
                {
                    LayoutRibbonExportQualityCombobox();
                }
                if (RibbonExportDirPathCombobox != null)
                {
                    LayoutRibbonExportDirPathCombobox();
                }

                LinkExportOptionControls();
                if (UpdateCheck != null)
                {
                    UpdateCheck.DataChanged += new EventHandler(UpdateCheck_HistoryDataChanged);
                }
                System.Windows.Forms.Application.Idle += OnIdle;
                missIdleTimer.Start();
            }

            Initialized = true;

            if (!DesignMode && !Medulla.IsInDesigner)
            {
                // First sync of the controls with the services
                UpdateRibbonExportQualityCombobox();
                UpdateRibbonExportDirControls();
                UpdateRibbonExportControls();
                UpdateRibbonExportContext();
                UpdateExportProperties();
                UpdateExportSplitscreenProperties();
                UpdateRibbonClearSourceMediaBinButton();
                UpdateProjectMenuStates();
                UpdateUndoState();
                UpdateLoggingMenuState();
                UpdateUIConfigCheckboxState();
                UpdateTrimmingMode();
                UpdateCaretClipEditStates();
                UpdateStatusBarMediaLabels();
            }
        }

        /// <summary>
        /// Texts and images of the Import button's menu (used when the button is a split button)
        /// and the file filter of the open dialog: the media files the engine reads.
        /// </summary>
        private void InitializeOpenMediaDialogs()
        {
            openMediaFileContextMenuItem.Text = Localize.Button_ImportMedia_2D7461E58A9F4249B74614AC2C3E5127 + "...";
            openMediaFileContextMenuItem.Image = Properties.Resources.Flat_add_file_s16;
            openMediaFolderContextMenuItem.Text = Localize.Button_AddFolder_5711DB96B4E241B1898C65EC4FFE4EB6 + "...";
            openMediaFolderContextMenuItem.Image = Properties.Resources.Flat_folder_open_s16;

            openMediaFileDialog.Title = Localize.Button_ImportMedia_2D7461E58A9F4249B74614AC2C3E5127;
            openMediaFileDialog.Filter = Localize.Standard_MediaFile_9F8FB9DC1BA14EB5B8D88FCF964A1797 + "|" + MedullaMedia.MediaSuffixPattern + "|*.*|*.*";
            openMediaFolderBrowserDialog.Description = Localize.Standard_SelectFolder_0E5DDB2EECDC4BF5A3B35AD18EB36288;
            exportFolderBrowserDialog.Description = Localize.Standard_SelectFolder_0E5DDB2EECDC4BF5A3B35AD18EB36288;
        }

        private void OpenMediaFileContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "OpenMediaFileContextMenuItem_Click");
            OpenImportMediaDialog();
        }

        private void OpenMediaFolderContextMenuItem_Click(object sender, EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "OpenMediaFolderContextMenuItem_Click");
            OpenImportFolderMediaDialog();
        }

        /// <summary>
        /// The status bar labels of the media at the caret.
        /// </summary>
        private void UpdateStatusBarMediaLabels()
        {
            UpdateStatusBarVideoFormatLabel();
            UpdateStatusBarVideoRateLabel();
            UpdateStatusBarVideoFieldOrderLabel();
            UpdateStatusBarMediaDurationLabel();
            UpdateStatusBarMediaRangeLabel();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Stops the idle handling, closes the component's windows and unlinks every service and
        /// form, so none of them calls into the component any more.
        /// </summary>
        private void PrvDispose()
        {
            System.Windows.Forms.Application.Idle -= OnIdle;
            missIdleTimer.Stop();
            unlockTimer.Stop();
            UnlinkExportOptionControls();
            if (UpdateCheck != null)
            {
                UpdateCheck.DataChanged -= new EventHandler(UpdateCheck_HistoryDataChanged);
            }
            CleanupOpenMediaProgress();

            ExportedMediaWindow = null;
            VideoTutorialWindow = null;
            TutorialListWindow = null;
            NewsWindow = null;
            MediaServiceWaitObject = null;

            MediaTranscodeService = null;
            MediaBinSource = null;
            MediaProperty = null;
            MediaTranscodeProgress = null;
            CaretMediaService = null;
            MainFrameView = null;
            UndoService = null;
            ProjectManager = null;
            UpdateCheck = null;
            AppKeys = null;
            ApplicationMainForm = null;
        }

        #endregion

        #region Linking Media

        /// <summary>
        /// The export service whose options the ribbon shows and sets, and which the Start Export
        /// button and the project menu start.
        /// </summary>
        [Category("Linking Media")]
        [DefaultValue(null)]
        public MediaTranscodeServiceComponent MediaTranscodeService
        {
            get
            {
                return mMediaTranscodeService;
            }

            set
            {
                if (mMediaTranscodeService != value)
                {
                    if (mMediaTranscodeService != null)
                    {
                        mMediaTranscodeService.BeginTranscoding -= new EventHandler(MediaTranscodeService_BeginTranscoding);
                        mMediaTranscodeService.TranscodeRequiredClipCountChanged -= new EventHandler(MediaTranscodeService_TranscodeRequiredClipCountChanged);
                        mMediaTranscodeService.TranscodeRequiredChanged -= new EventHandler(MediaTranscodeService_TranscodeRequiredChanged);
                        mMediaTranscodeService.StatusChanged -= new EventHandler(MediaTranscodeService_StatusChanged);
                        mMediaTranscodeService.TargetPathModeChanged -= new EventHandler(MediaTranscodeService_TargetPathModeChanged);
                        mMediaTranscodeService.TargetDirectoryPathChanged -= new EventHandler(MediaTranscodeService_TargetDirectoryPathChanged);
                        mMediaTranscodeService.ProfileChanged -= new EventHandler(MediaTranscodeService_ProfileChanged);
                        mMediaTranscodeService.CreateSingleFilesChanged -= new EventHandler(MediaTranscodeService_CreateSingleFilesChanged);
                        mMediaTranscodeService.UseSourceFileDateStampChanged -= new EventHandler(MediaTranscodeService_UseSourceFileDateStampChanged);
                        mMediaTranscodeService.StatusChanged -= new EventHandler(MediaTranscodeService_RunChanged);
                        mMediaTranscodeService.ProgressChanged -= new EventHandler(MediaTranscodeService_RunChanged);
                    }
                    mMediaTranscodeService = value;
                    if (mMediaTranscodeService != null)
                    {
                        mMediaTranscodeService.BeginTranscoding += new EventHandler(MediaTranscodeService_BeginTranscoding);
                        mMediaTranscodeService.TranscodeRequiredClipCountChanged += new EventHandler(MediaTranscodeService_TranscodeRequiredClipCountChanged);
                        mMediaTranscodeService.TranscodeRequiredChanged += new EventHandler(MediaTranscodeService_TranscodeRequiredChanged);
                        mMediaTranscodeService.StatusChanged += new EventHandler(MediaTranscodeService_StatusChanged);
                        mMediaTranscodeService.TargetPathModeChanged += new EventHandler(MediaTranscodeService_TargetPathModeChanged);
                        mMediaTranscodeService.TargetDirectoryPathChanged += new EventHandler(MediaTranscodeService_TargetDirectoryPathChanged);
                        mMediaTranscodeService.ProfileChanged += new EventHandler(MediaTranscodeService_ProfileChanged);
                        mMediaTranscodeService.CreateSingleFilesChanged += new EventHandler(MediaTranscodeService_CreateSingleFilesChanged);
                        mMediaTranscodeService.UseSourceFileDateStampChanged += new EventHandler(MediaTranscodeService_UseSourceFileDateStampChanged);
                        mMediaTranscodeService.StatusChanged += new EventHandler(MediaTranscodeService_RunChanged);
                        mMediaTranscodeService.ProgressChanged += new EventHandler(MediaTranscodeService_RunChanged);
                    }
                }
            }
        }

        /// <summary>
        /// While an export runs, the status bar shows its progress. When it has finished, the
        /// window of the exported files is shown if one is waiting for it.
        /// </summary>
        void MediaTranscodeService_RunChanged(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode)
            {
                bool running = MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started;
                // 1000 steps; a total of 0 hides the progress.
                UpdateStatusBarProgress(running ? (long)(MediaTranscodeService.ProgressTotal * 1000.0f) : 0, running ? 1000 : 0);

                if (!running && Need_ShowExportedMediaWindow)
                {
                    Need_ShowExportedMediaWindow = false;
                    if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Finished && ExportedMediaWindow != null)
                    {
                        ExportedMediaWindow.Show(ApplicationMainForm);
                    }
                    else
                    {
                        ExportedMediaWindow = null;
                    }
                }
            }
        }

        /// <summary>
        /// The bin the user imports into, trims and exports from.
        /// </summary>
        [Category("Linking Media")]
        [DefaultValue(null)]
        public MediaBinComponent MediaBinSource
        {
            get
            {
                return mMediaBinSource;
            }

            set
            {
                if (mMediaBinSource != value)
                {
                    if (mMediaBinSource != null)
                    {
                        mMediaBinSource.BinClipsChanged -= new EventHandler(MediaBinSource_BinClipsChanged);
                        mMediaBinSource.CaretClipChanged -= new EventHandler(MediaBinSource_CaretClipChanged);
                    }
                    mMediaBinSource = value;
                    if (mMediaBinSource != null)
                    {
                        mMediaBinSource.BinClipsChanged += new EventHandler(MediaBinSource_BinClipsChanged);
                        mMediaBinSource.CaretClipChanged += new EventHandler(MediaBinSource_CaretClipChanged);
                    }
                }
            }
        }

        void MediaBinSource_BinClipsChanged(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode)
            {
                UpdateRibbonClearSourceMediaBinButton();
            }
        }

        void MediaBinSource_CaretClipChanged(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode)
            {
                UpdateTrimmingMode();
                UpdateCaretClipEditStates();
            }
        }

        /// <summary>
        /// The bin an export fills with its target clips; it is cleared before each export.
        /// </summary>
        [Category("Linking Media")]
        [DefaultValue(null)]
        public MediaBinComponent MediaBinTarget
        {
            get
            {
                return mMediaBinTarget;
            }

            set
            {
                mMediaBinTarget = value;
            }
        }

        /// <summary>
        /// The properties of the media at the caret: the status bar shows them, trimming and the
        /// cut, in, out and mark keys change them.
        /// </summary>
        [Category("Linking Media")]
        [DefaultValue(null)]
        public MediaPropertyComponent MediaProperty
        {
            get
            {
                return mMediaProperty;
            }

            set
            {
                if (mMediaProperty != value)
                {
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.MediaChanged -= new EventHandler(MediaProperty_MediaChanged);
                        mMediaProperty.MediaRangeChanged -= new EventHandler(MediaProperty_RangeChanged);
                        mMediaProperty.MarkRangeChanged -= new EventHandler(MediaProperty_RangeChanged);
                        mMediaProperty.TrimmingChanged -= new EventHandler(MediaProperty_RangeChanged);
                    }
                    mMediaProperty = value;
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.MediaChanged += new EventHandler(MediaProperty_MediaChanged);
                        mMediaProperty.MediaRangeChanged += new EventHandler(MediaProperty_RangeChanged);
                        mMediaProperty.MarkRangeChanged += new EventHandler(MediaProperty_RangeChanged);
                        mMediaProperty.TrimmingChanged += new EventHandler(MediaProperty_RangeChanged);
                    }
                }
            }
        }

        void MediaProperty_MediaChanged(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode)
            {
                UpdateStatusBarMediaLabels();
                UpdateTrimmingMode();
            }
        }

        /// <summary>
        /// A clip taken over sets the media's length with its ranges. Ranges change while a point
        /// is moved; the range label follows at the next idle time.
        /// </summary>
        void MediaProperty_RangeChanged(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode)
            {
                UpdateStatusBarMediaDurationLabel();
                Need_UpdateStatusBarMediaRangeLabel = true;
                UpdateTrimmingMode();
            }
        }

        #endregion

        #region Export Option Controls

        /// <summary>
        /// The container, work area and split-screen controls set the service in their own click
        /// handlers; these clicks then show the service's values on the controls again (one
        /// container and one split-screen button checked) and keep the options.
        /// </summary>
        private void LinkExportOptionControls()
        {
            if (RibbonExportContainerMP4Button != null)
            {
                RibbonExportContainerMP4Button.Click += new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonExportContainerMOVButton != null)
            {
                RibbonExportContainerMOVButton.Click += new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonExportOnlyWorkareaCheckbox != null)
            {
                RibbonExportOnlyWorkareaCheckbox.Click += new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonSplitscreenSourceButton != null)
            {
                RibbonSplitscreenSourceButton.Click += new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonSplitscreenTargetButton != null)
            {
                RibbonSplitscreenTargetButton.Click += new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonSplitscreenHorizontalButton != null)
            {
                RibbonSplitscreenHorizontalButton.Click += new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonSplitscreenVerticalButton != null)
            {
                RibbonSplitscreenVerticalButton.Click += new EventHandler(ExportOptionControl_Click);
            }
        }

        private void UnlinkExportOptionControls()
        {
            if (RibbonExportContainerMP4Button != null)
            {
                RibbonExportContainerMP4Button.Click -= new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonExportContainerMOVButton != null)
            {
                RibbonExportContainerMOVButton.Click -= new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonExportOnlyWorkareaCheckbox != null)
            {
                RibbonExportOnlyWorkareaCheckbox.Click -= new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonSplitscreenSourceButton != null)
            {
                RibbonSplitscreenSourceButton.Click -= new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonSplitscreenTargetButton != null)
            {
                RibbonSplitscreenTargetButton.Click -= new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonSplitscreenHorizontalButton != null)
            {
                RibbonSplitscreenHorizontalButton.Click -= new EventHandler(ExportOptionControl_Click);
            }
            if (RibbonSplitscreenVerticalButton != null)
            {
                RibbonSplitscreenVerticalButton.Click -= new EventHandler(ExportOptionControl_Click);
            }
        }

        void ExportOptionControl_Click(object sender, EventArgs e)
        {
            if (DisableNotifyCount == 0 && Initialized && !DesignMode)
            {
                UpdateExportProperties();
                UpdateExportSplitscreenProperties();
                Need_SaveExportOptions = true;
            }
        }

        #endregion

        #region Support and Update

        /// <summary>
        /// Adds an e-mail icon next to the about and help icons that writes to the support.
        /// </summary>
        private void CreateRibbonEmailButton()
        {
            if (this.Ribbon == null)
            {
                return;
            }

            ButtonSpecAny spec = new ButtonSpecAny
            {
                Image = HighDpiSupport.ToPixelDisplay(this.RibbonButtonSpecsPadding, this.RibbonButtonSpecsSize, Properties.Resources.Flat_email_s32),
            };
            spec.Click += this.EmailButtonSpecAny_Click;
            spec.ToolTipBody = Localize.Dialog_SendEmailInCaseOfProblems_4836E70D8FC445D09641213C8B119392;
            this.Ribbon.ButtonSpecs.Add(spec);
        }

        /// <summary>
        /// Runs after OnCheckNewAppVersion (UpdateCheck_DataChanged) has built the menu of the
        /// update button: the version history is added to a new menu when the data names one.
        /// </summary>
        void UpdateCheck_HistoryDataChanged(object sender, EventArgs e)
        {
            if (mUpdateAvailableButtonSpecAny == null || UpdateCheck == null || string.IsNullOrEmpty(UpdateCheck.HistoryPath))
            {
                return;
            }
            KryptonContextMenu menu = mUpdateAvailableButtonSpecAny.KryptonContextMenu;
            if (menu != null && menu != mUpdateHistoryContextMenu)
            {
                mUpdateHistoryContextMenu = menu;
                KryptonContextMenuItems items = new KryptonContextMenuItems();
                KryptonContextMenuItem historyItem = new KryptonContextMenuItem(Localize.Button_VersionHistory_158D4807DC464998B876C26C82F2644F);
                historyItem.Click += UpdateCheck_HistoryItem_Click;
                items.Items.Add(historyItem);
                menu.Items.Add(items);
            }
        }

        #endregion

        #region Config

        /// <summary>
        /// Numbered images (a_001.png, a_002.png, ...) are imported as one image sequence, and a
        /// folder without movies as one sequence clip.
        /// </summary>
        [Category("Config")]
        [DefaultValue(false)]
        public bool ImportFolderAsSequences
        {
            get;
            set;
        }

        /// <summary>
        /// EndInit has run: the component reacts to its controls and services.
        /// </summary>
        [Browsable(false)]
        public bool Initialized
        {
            get;
            private set;
        }

        #endregion

        #region Raising

        protected virtual void OnLoad(EventArgs e)
        {
            if (Load != null) Load(this, e);
        }

        protected virtual void OnLicenseChanged(EventArgs e)
        {
            if (LicenseChanged != null) LicenseChanged(this, e);
        }

        protected virtual void OnUIConfigChanged(EventArgs e)
        {
            if (UIConfigChanged != null) UIConfigChanged(this, e);
        }

        protected virtual void OnSceneDetectionStarted(EventArgs e)
        {
            if (SceneDetectionStarted != null) SceneDetectionStarted(this, e);
        }

        protected virtual void OnRefreshCanvasVideo(EventArgs e)
        {
            if (RefreshCanvasVideo != null) RefreshCanvasVideo(this, e);
        }

        protected virtual void OnTutorialListWindowOpening(EventArgs e)
        {
            if (TutorialListWindowOpening != null) TutorialListWindowOpening(this, e);
        }

        protected virtual void OnApplicationMainFormActivated(EventArgs e)
        {
            if (ApplicationMainFormActivated != null) ApplicationMainFormActivated(this, e);
        }

        protected virtual void OnApplicationMainFormDeactivated(EventArgs e)
        {
            if (ApplicationMainFormDeactivated != null) ApplicationMainFormDeactivated(this, e);
        }

        /// <summary>
        /// True when a handler says the export needs the extended licence; feature then names
        /// what needs it. Without a handler no export needs it.
        /// </summary>
        protected virtual bool OnExportRequiresExtendedLiz(out string feature)
        {
            ExportRequiresExtendedLizEventArgs args = new ExportRequiresExtendedLizEventArgs();
            if (ExportRequiresExtendedLiz != null) ExportRequiresExtendedLiz(this, args);
            feature = args.Feature;
            return args.Required;
        }

        /// <summary>
        /// Offers a tutorial command the component does not know to the handlers; true when one
        /// has carried it out.
        /// </summary>
        protected virtual bool OnExecuteArgs(string[] args)
        {
            ExecuteArgsEventArgs e = new ExecuteArgsEventArgs(args);
            if (ExecuteArgs != null) ExecuteArgs(this, e);
            return e.Handled;
        }

        #endregion

        #region Export

        /// <summary>
        /// Called when an export has started: the files it writes are listed in the exported media
        /// window, which opens when the export has finished. A failed or stopped export shows no
        /// window.
        /// </summary>
        private void ShowExportedMediaWindow()
        {
            if (MediaTranscodeService == null)
            {
                return;
            }
            try
            {
                // An export into one file writes the file of its first target clip; else each
                // clip gets its own file.
                List<string> fileNames = new List<string>();
                if (!MediaTranscodeService.CreateSingleFiles || MediaTranscodeService.TargetPathMode == MediaTranscodeServiceComponent.TargetPathModeType.UserFile)
                {
                    if (MediaTranscodeService.CurrentTranscodingTargetClip != null)
                    {
                        fileNames.Add(MediaTranscodeService.CurrentTranscodingTargetClip.FileName);
                    }
                }
                else
                {
                    foreach (MediaClipTranscoder transcoder in MediaTranscodeService.CreateTranscoders(MediaTranscodeService.SourceClipsToExport))
                    {
                        if (!fileNames.Contains(transcoder.TargetFileName))
                        {
                            fileNames.Add(transcoder.TargetFileName);
                        }
                    }
                }

                ExportedMediaWindow = new FormExportedMedia();
                ExportedMediaWindow.FileNames = fileNames.ToArray();
                ExportedMediaWindow.FormClosed += delegate (object sender, FormClosedEventArgs e)
                {
                    ExportedMediaWindow = null;
                };
                if (MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started)
                {
                    Need_ShowExportedMediaWindow = true;
                }
                else
                {
                    ExportedMediaWindow.Show(ApplicationMainForm);
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
                Need_ShowExportedMediaWindow = false;
                ExportedMediaWindow = null;
            }
        }

        /// <summary>
        /// The media of the source bin may not be exported (a project that switches export off).
        /// </summary>
        private void ShowExportMediaDisabled()
        {
            MessageDialog("ExportMediaDisabled", "The media of this project cannot be exported.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region IAppKeyCodeHandler

        /// <summary>
        /// Keys without modifiers: Space plays or stops, Left and Right step one frame, Up or
        /// PageUp and Down or PageDown select the previous and the next clip, Home and End go to
        /// the in and the out point.
        /// </summary>
        public void OnAppKeyCode(AppKeyCodeEventArgs args)
        {
            if (!Initialized || DesignMode)
            {
                return;
            }
            switch (args.Code)
            {
                case Keys.Space:
                    TogglePlayback();
                    args.Handled = true;
                    break;
                case Keys.Left:
                    MoveFrameBackward();
                    args.Handled = true;
                    break;
                case Keys.Right:
                    MoveFrameForward();
                    args.Handled = true;
                    break;
                case Keys.Up:
                case Keys.PageUp:
                    SelectPredMedia();
                    args.Handled = true;
                    break;
                case Keys.Down:
                case Keys.PageDown:
                    SelectNextMedia();
                    args.Handled = true;
                    break;
                case Keys.Home:
                    MediaGotoIn();
                    args.Handled = true;
                    break;
                case Keys.End:
                    MediaGotoOut();
                    args.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Keys with Ctrl: I, O (in, out), S, E (cut in, cut out), N, M (mark in, mark out) at the
        /// current position.
        /// </summary>
        public void OnAppSuperKeyCode(AppKeyCodeEventArgs args)
        {
            if (!Initialized || DesignMode)
            {
                return;
            }
            OnTimlineSuperKeyCode(args);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// The caller's place for the event log, e.g. "RibbonMediaTranscodeUIGrearComponent.EventBindings.cs(1027)".
        /// </summary>
        private static string SLOC([CallerFilePath] string filePath = "", [CallerLineNumber] int lineNumber = 0)
        {
            return string.Format("{0}({1})", Path.GetFileName(filePath), lineNumber);
        }

        #endregion
    }
}
