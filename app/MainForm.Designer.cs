using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pApplication;
using melveLia.pProject;
using Localize = melveLia.MedullaClr.MediaClr.Krypton.Localize;

namespace melveLia.VideoConverter
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        #region InnerComponents
        private ApplicationServiceComponent applicationService;
        private MedullaUndoServiceComponentClr undoService;
        private ProjectManagerComponent projectManager;
        private MediaServiceComponent caretMediaService;
        private MediaPropertyComponent mediaProperty;
        private MediaPlaybackComponent mediaPlayback;
        private MediaBinComponent mediaBinSource;
        private MediaBinComponent mediaBinTarget;
        private MediaTranscodeServiceComponent mediaTranscodeService;
        private MediaExportBinServiceComponent mediaExportBinService;
        private MediaSingletonComponent mediaSingleton;
        private AppKeysComponent appKeys;
        private UpdateCheckComponentClr updateCheck;
        private MediaTranscodeProgressComponent mediaTranscodeProgress;
        private HelpProvider helpProvider;
        private RibbonMediaTranscodeUIGrearComponent ribbonMediaTranscode;
        private FrameViewControl mainFrameView;
        private MediaBinListViewControl mediaBinSourceListView;
        private MediaBinListViewControl mediaBinTargetListView;
        private KryptonRibbon ribbon;
        private KryptonRibbonContext ribbonExportContext;
        private KryptonRibbonTab ribbonMediaTab;
        private KryptonRibbonTab ribbonExportTab;
        private KryptonRibbonGroup ribbonImportGroup;
        private KryptonRibbonGroupTriple ribbonImportTriple;
        private KryptonRibbonGroupButton ribbonImportMediaButton;
        private KryptonRibbonGroupButton ribbonClearSourceMediaBinButton;
        private KryptonRibbonGroupButton ribbonSceneDetectionCheckButton;
        private KryptonRibbonGroup ribbonSplitscreenGroup;
        private KryptonRibbonGroupTriple ribbonSplitscreenTriple1;
        private KryptonRibbonGroupTriple ribbonSplitscreenTriple2;
        private KryptonRibbonGroupButton ribbonSplitscreenSourceButton;
        private KryptonRibbonGroupButton ribbonSplitscreenTargetButton;
        private KryptonRibbonGroupButton ribbonSplitscreenHorizontalButton;
        private KryptonRibbonGroupButton ribbonSplitscreenVerticalButton;
        private KryptonRibbonGroup ribbonUIGroup;
        private KryptonRibbonGroupLines ribbonUILines1;
        private KryptonRibbonGroupLines ribbonUILines2;
        private KryptonRibbonGroupCheckBox ribbonUIMediaBinCheckbox;
        private KryptonRibbonGroupCheckBox ribbonUIPresetsBinCheckbox;
        private KryptonRibbonGroupCheckBox ribbonUILoggingBinCheckbox;
        private KryptonRibbonGroupCheckBox ribbonUIVideoScopeBinCheckbox;
        private KryptonRibbonGroupCheckBox ribbonUIInputDeviceBinCheckbox;
        private KryptonRibbonGroup ribbonExportGroup;
        private KryptonRibbonGroupTriple ribbonExportTriple;
        private KryptonRibbonGroupButton ribbonStartExportButton;
        private KryptonContextMenuItem projectNewContextMenuItem;
        private KryptonContextMenuItem projectOpenContextMenuItem;
        private KryptonContextMenuItem projectAppendContextMenuItem;
        private KryptonContextMenuItem projectSaveContextMenuItem;
        private KryptonContextMenuItem projectSaveAsContextMenuItem;
        private KryptonContextMenuItem projectImportTeamContextMenuItem;
        private KryptonContextMenuItem projectExportTeamContextMenuItem;
        private KryptonContextMenuItem projectCreateTeamContextMenuItem;
        private KryptonContextMenuItem projectMediaImportContextMenuItem;
        private KryptonContextMenuItem projectMediaExportContextMenuItem;
        private KryptonContextMenuItem loggingContextMenuItem;
        private KryptonContextMenuItems loggingContextMenuItems;
        private KryptonContextMenuItem loggingSavePdfContextMenuItem;
        private KryptonContextMenuItem loggingShowContextMenuItem;
        private KryptonContextMenuItem loggingPrintContextMenuItem;
        private SplitContainer mainSplit;
        private SplitContainer viewSplit;
        private KryptonPanel sourceMediaBinPanel;
        private KryptonPanel frameViewPanel;
        private KryptonPanel targetMediaBinPanel;
        private KryptonPanel trimmingPanel;
        private KryptonPanel extrasPanel;
        private KryptonLabel imageMediaBinPanel;
        private KryptonLabel presetsPanel;
        private KryptonLabel loggingPanel;
        private KryptonLabel videoScopePanel;
        private KryptonLabel inputDevicePanel;
        private KryptonButton cutAndAddClipButton;
        private KryptonCheckButton trimmingCheckButton;
        private StatusStrip statusBar;
        private ToolStripStatusLabel statusBarVideoFormatLabel;
        private ToolStripStatusLabel statusBarVideoRateLabel;
        private ToolStripStatusLabel statusBarVideoFieldOrderLabel;
        private ToolStripStatusLabel statusBarMediaDurationLabel;
        private ToolStripStatusLabel statusBarMediaRangeLabel;
        private ToolStripStatusLabel statusBarProgressLabel;
        private ToolStripProgressBar statusBarProgressBar;
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            applicationService = new ApplicationServiceComponent(components);
            undoService = new MedullaUndoServiceComponentClr(components);
            projectManager = new ProjectManagerComponent(components);
            caretMediaService = new MediaServiceComponent(components);
            mediaProperty = new MediaPropertyComponent(components);
            mediaPlayback = new MediaPlaybackComponent(components);
            mediaBinSource = new MediaBinComponent(components);
            mediaBinTarget = new MediaBinComponent(components);
            mediaTranscodeService = new MediaTranscodeServiceComponent(components);
            mediaExportBinService = new MediaExportBinServiceComponent(components);
            mediaSingleton = new MediaSingletonComponent(components);
            appKeys = new AppKeysComponent(components);
            updateCheck = new UpdateCheckComponentClr(components);
            mediaTranscodeProgress = new MediaTranscodeProgressComponent(components);
            helpProvider = new HelpProvider();
            ribbonMediaTranscode = new RibbonMediaTranscodeUIGrearComponent(components);
            mainFrameView = new FrameViewControl();
            mediaBinSourceListView = new MediaBinListViewControl();
            mediaBinTargetListView = new MediaBinListViewControl();
            ribbon = new KryptonRibbon();
            ribbonExportContext = new KryptonRibbonContext();
            ribbonMediaTab = new KryptonRibbonTab();
            ribbonExportTab = new KryptonRibbonTab();
            ribbonImportGroup = new KryptonRibbonGroup();
            ribbonImportTriple = new KryptonRibbonGroupTriple();
            ribbonImportMediaButton = new KryptonRibbonGroupButton();
            ribbonClearSourceMediaBinButton = new KryptonRibbonGroupButton();
            ribbonSceneDetectionCheckButton = new KryptonRibbonGroupButton();
            ribbonSplitscreenGroup = new KryptonRibbonGroup();
            ribbonSplitscreenTriple1 = new KryptonRibbonGroupTriple();
            ribbonSplitscreenTriple2 = new KryptonRibbonGroupTriple();
            ribbonSplitscreenSourceButton = new KryptonRibbonGroupButton();
            ribbonSplitscreenTargetButton = new KryptonRibbonGroupButton();
            ribbonSplitscreenHorizontalButton = new KryptonRibbonGroupButton();
            ribbonSplitscreenVerticalButton = new KryptonRibbonGroupButton();
            ribbonUIGroup = new KryptonRibbonGroup();
            ribbonUILines1 = new KryptonRibbonGroupLines();
            ribbonUILines2 = new KryptonRibbonGroupLines();
            ribbonUIMediaBinCheckbox = new KryptonRibbonGroupCheckBox();
            ribbonUIPresetsBinCheckbox = new KryptonRibbonGroupCheckBox();
            ribbonUILoggingBinCheckbox = new KryptonRibbonGroupCheckBox();
            ribbonUIVideoScopeBinCheckbox = new KryptonRibbonGroupCheckBox();
            ribbonUIInputDeviceBinCheckbox = new KryptonRibbonGroupCheckBox();
            ribbonExportGroup = new KryptonRibbonGroup();
            ribbonExportTriple = new KryptonRibbonGroupTriple();
            ribbonStartExportButton = new KryptonRibbonGroupButton();
            projectNewContextMenuItem = new KryptonContextMenuItem();
            projectOpenContextMenuItem = new KryptonContextMenuItem();
            projectAppendContextMenuItem = new KryptonContextMenuItem();
            projectSaveContextMenuItem = new KryptonContextMenuItem();
            projectSaveAsContextMenuItem = new KryptonContextMenuItem();
            projectImportTeamContextMenuItem = new KryptonContextMenuItem();
            projectExportTeamContextMenuItem = new KryptonContextMenuItem();
            projectCreateTeamContextMenuItem = new KryptonContextMenuItem();
            projectMediaImportContextMenuItem = new KryptonContextMenuItem();
            projectMediaExportContextMenuItem = new KryptonContextMenuItem();
            loggingContextMenuItem = new KryptonContextMenuItem();
            loggingContextMenuItems = new KryptonContextMenuItems();
            loggingSavePdfContextMenuItem = new KryptonContextMenuItem();
            loggingShowContextMenuItem = new KryptonContextMenuItem();
            loggingPrintContextMenuItem = new KryptonContextMenuItem();
            mainSplit = new SplitContainer();
            viewSplit = new SplitContainer();
            sourceMediaBinPanel = new KryptonPanel();
            frameViewPanel = new KryptonPanel();
            targetMediaBinPanel = new KryptonPanel();
            trimmingPanel = new KryptonPanel();
            extrasPanel = new KryptonPanel();
            imageMediaBinPanel = new KryptonLabel();
            presetsPanel = new KryptonLabel();
            loggingPanel = new KryptonLabel();
            videoScopePanel = new KryptonLabel();
            inputDevicePanel = new KryptonLabel();
            cutAndAddClipButton = new KryptonButton();
            trimmingCheckButton = new KryptonCheckButton();
            statusBar = new StatusStrip();
            statusBarVideoFormatLabel = new ToolStripStatusLabel();
            statusBarVideoRateLabel = new ToolStripStatusLabel();
            statusBarVideoFieldOrderLabel = new ToolStripStatusLabel();
            statusBarMediaDurationLabel = new ToolStripStatusLabel();
            statusBarMediaRangeLabel = new ToolStripStatusLabel();
            statusBarProgressLabel = new ToolStripStatusLabel();
            statusBarProgressBar = new ToolStripProgressBar();
            mainSplit.Panel1.SuspendLayout();
            mainSplit.Panel2.SuspendLayout();
            mainSplit.SuspendLayout();
            viewSplit.Panel1.SuspendLayout();
            viewSplit.Panel2.SuspendLayout();
            viewSplit.SuspendLayout();
            ((ISupportInitialize)undoService).BeginInit();
            ((ISupportInitialize)mediaBinSource).BeginInit();
            ((ISupportInitialize)mediaBinTarget).BeginInit();
            ((ISupportInitialize)mediaTranscodeService).BeginInit();
            ((ISupportInitialize)mediaTranscodeProgress).BeginInit();
            ((ISupportInitialize)ribbonMediaTranscode).BeginInit();
            ((ISupportInitialize)frameViewPanel).BeginInit();
            ((ISupportInitialize)trimmingPanel).BeginInit();
            statusBar.SuspendLayout();
            SuspendLayout();
            // 
            // projectManager
            // 
            projectManager.MediaBinSource = mediaBinSource;
            projectManager.MediaBinTarget = mediaBinTarget;
            projectManager.UndoService = undoService;
            // 
            // mediaProperty
            // 
            mediaProperty.MediaService = caretMediaService;
            // 
            // mediaPlayback
            // 
            mediaPlayback.MediaProperty = mediaProperty;
            // 
            // mediaBinSource
            // 
            mediaBinSource.CaretMediaProperty = mediaProperty;
            mediaBinSource.CaretMediaService = caretMediaService;
            mediaBinSource.ProjectManager = projectManager;
            mediaBinSource.UndoService = undoService;
            // 
            // mediaBinTarget
            // 
            mediaBinTarget.ProjectManager = projectManager;
            mediaBinTarget.UndoService = undoService;
            // 
            // mediaTranscodeService
            // 
            mediaTranscodeService.MediaProperty = mediaProperty;
            mediaTranscodeService.SourceBin = mediaBinSource;
            // 
            // appKeys
            // 
            appKeys.MainForm = this;
            // 
            // mediaTranscodeProgress
            // 
            mediaTranscodeProgress.MediaTranscodeService = mediaTranscodeService;
            mediaTranscodeProgress.ParentForm = this;
            // 
            // ribbonMediaTranscode
            // 
            ribbonMediaTranscode.ApplicationMainForm = this;
            ribbonMediaTranscode.ApplicationService = applicationService;
            ribbonMediaTranscode.AppKeys = appKeys;
            ribbonMediaTranscode.CaretMediaService = caretMediaService;
            ribbonMediaTranscode.CutAndAddClipButton = cutAndAddClipButton;
            ribbonMediaTranscode.HelpFileName = "Help/VideoConverter.html";
            ribbonMediaTranscode.HelpFileNamePDF = "Help/VideoConverter.pdf";
            ribbonMediaTranscode.HelpProvider = helpProvider;
            ribbonMediaTranscode.ImportFolderAsSequences = true;
            ribbonMediaTranscode.LoadStartupMedia = true;
            ribbonMediaTranscode.LoadStartupProject = true;
            ribbonMediaTranscode.LoggingPrintContextMenuItem = loggingPrintContextMenuItem;
            ribbonMediaTranscode.LoggingSavePdfContextMenuItem = loggingSavePdfContextMenuItem;
            ribbonMediaTranscode.LoggingShowContextMenuItem = loggingShowContextMenuItem;
            ribbonMediaTranscode.MainFrameView = mainFrameView;
            ribbonMediaTranscode.MediaBinSource = mediaBinSource;
            ribbonMediaTranscode.MediaBinSourceListView = mediaBinSourceListView;
            ribbonMediaTranscode.MediaBinTarget = mediaBinTarget;
            ribbonMediaTranscode.MediaBinTargetListView = mediaBinTargetListView;
            ribbonMediaTranscode.MediaExportBinService = mediaExportBinService;
            ribbonMediaTranscode.MediaPlayback = mediaPlayback;
            ribbonMediaTranscode.MediaProperty = mediaProperty;
            ribbonMediaTranscode.MediaTranscodeProgress = mediaTranscodeProgress;
            ribbonMediaTranscode.MediaTranscodeService = mediaTranscodeService;
            ribbonMediaTranscode.ProjectAppendContextMenuItem = projectAppendContextMenuItem;
            ribbonMediaTranscode.ProjectCreateTeamContextMenuItem = projectCreateTeamContextMenuItem;
            ribbonMediaTranscode.ProjectExportTeamContextMenuItem = projectExportTeamContextMenuItem;
            ribbonMediaTranscode.ProjectImportTeamContextMenuItem = projectImportTeamContextMenuItem;
            ribbonMediaTranscode.ProjectManager = projectManager;
            ribbonMediaTranscode.ProjectMediaExportContextMenuItem = projectMediaExportContextMenuItem;
            ribbonMediaTranscode.ProjectMediaImportContextMenuItem = projectMediaImportContextMenuItem;
            ribbonMediaTranscode.ProjectNewContextMenuItem = projectNewContextMenuItem;
            ribbonMediaTranscode.ProjectOpenContextMenuItem = projectOpenContextMenuItem;
            ribbonMediaTranscode.ProjectSaveAsContextMenuItem = projectSaveAsContextMenuItem;
            ribbonMediaTranscode.ProjectSaveContextMenuItem = projectSaveContextMenuItem;
            ribbonMediaTranscode.PublicAppName = "Video Converter";
            ribbonMediaTranscode.Ribbon = ribbon;
            ribbonMediaTranscode.RibbonClearSourceMediaBinButton = ribbonClearSourceMediaBinButton;
            ribbonMediaTranscode.RibbonExportContext = ribbonExportContext;
            ribbonMediaTranscode.RibbonExportTab = ribbonExportTab;
            ribbonMediaTranscode.RibbonImportMediaButton = ribbonImportMediaButton;
            ribbonMediaTranscode.RibbonSceneDetectionCheckButton = ribbonSceneDetectionCheckButton;
            ribbonMediaTranscode.RibbonSplitscreenHorizontalButton = ribbonSplitscreenHorizontalButton;
            ribbonMediaTranscode.RibbonSplitscreenSourceButton = ribbonSplitscreenSourceButton;
            ribbonMediaTranscode.RibbonSplitscreenTargetButton = ribbonSplitscreenTargetButton;
            ribbonMediaTranscode.RibbonSplitscreenVerticalButton = ribbonSplitscreenVerticalButton;
            ribbonMediaTranscode.RibbonStartExportButton = ribbonStartExportButton;
            ribbonMediaTranscode.RibbonUIInputDeviceBinCheckbox = ribbonUIInputDeviceBinCheckbox;
            ribbonMediaTranscode.RibbonUILoggingBinCheckbox = ribbonUILoggingBinCheckbox;
            ribbonMediaTranscode.RibbonUIMediaBinCheckbox = ribbonUIMediaBinCheckbox;
            ribbonMediaTranscode.RibbonUIPresetsBinCheckbox = ribbonUIPresetsBinCheckbox;
            ribbonMediaTranscode.RibbonUIVideoScopeBinCheckbox = ribbonUIVideoScopeBinCheckbox;
            ribbonMediaTranscode.StatusBar = statusBar;
            ribbonMediaTranscode.StatusBarMediaDurationLabel = statusBarMediaDurationLabel;
            ribbonMediaTranscode.StatusBarMediaRangeLabel = statusBarMediaRangeLabel;
            ribbonMediaTranscode.StatusBarProgressBar = statusBarProgressBar;
            ribbonMediaTranscode.StatusBarProgressLabel = statusBarProgressLabel;
            ribbonMediaTranscode.StatusBarVideoFieldOrderLabel = statusBarVideoFieldOrderLabel;
            ribbonMediaTranscode.StatusBarVideoFormatLabel = statusBarVideoFormatLabel;
            ribbonMediaTranscode.StatusBarVideoRateLabel = statusBarVideoRateLabel;
            ribbonMediaTranscode.TrimmingCheckButton = trimmingCheckButton;
            ribbonMediaTranscode.TrimmingCheckButtonSize = ButtonSizeType.S32;
            ribbonMediaTranscode.TutorialEnabled = true;
            ribbonMediaTranscode.UndoEnabled = true;
            ribbonMediaTranscode.UndoService = undoService;
            ribbonMediaTranscode.UpdateCheck = updateCheck;
            ribbonMediaTranscode.InternalAppName = "VideoConverter";
            ribbonMediaTranscode.UseMediaExport2021 = true;
            ribbonMediaTranscode.UIConfigChanged += new EventHandler(ribbonMediaTranscode_UIConfigChanged);
            // 
            // mainFrameView
            // 
            mainFrameView.Dock = DockStyle.Fill;
            mainFrameView.MediaBin = mediaBinSource;
            mainFrameView.MediaProperty = mediaProperty;
            mainFrameView.Name = "mainFrameView";
            mainFrameView.TabIndex = 0;
            // 
            // mediaBinSourceListView
            // 
            mediaBinSourceListView.Dock = DockStyle.Fill;
            mediaBinSourceListView.MediaBin = mediaBinSource;
            mediaBinSourceListView.Name = "mediaBinSourceListView";
            mediaBinSourceListView.TabIndex = 0;
            // 
            // mediaBinTargetListView
            // 
            mediaBinTargetListView.Dock = DockStyle.Fill;
            mediaBinTargetListView.MediaBin = mediaBinTarget;
            mediaBinTargetListView.Name = "mediaBinTargetListView";
            mediaBinTargetListView.TabIndex = 0;
            // 
            // ribbon
            // 
            ribbon.Name = "ribbon";
            ribbon.RibbonAppButton.AppButtonText = Localize.Standard_File_0C425A44CFE648869E04074431CCF19E;
            ribbon.RibbonAppButton.AppButtonMenuItems.AddRange(new KryptonContextMenuItemBase[] {
            projectNewContextMenuItem,
            projectOpenContextMenuItem,
            projectAppendContextMenuItem,
            projectSaveContextMenuItem,
            projectSaveAsContextMenuItem,
            projectMediaImportContextMenuItem,
            projectMediaExportContextMenuItem,
            projectImportTeamContextMenuItem,
            projectExportTeamContextMenuItem,
            projectCreateTeamContextMenuItem,
            loggingContextMenuItem});
            ribbon.RibbonContexts.AddRange(new KryptonRibbonContext[] {
            ribbonExportContext});
            ribbon.RibbonTabs.AddRange(new KryptonRibbonTab[] {
            ribbonMediaTab,
            ribbonExportTab});
            ribbon.SelectedContext = "Export";
            ribbon.SelectedTab = ribbonMediaTab;
            // 
            // ribbonExportContext
            // 
            ribbonExportContext.ContextName = "Export";
            // 
            // ribbonMediaTab
            // 
            ribbonMediaTab.Groups.AddRange(new KryptonRibbonGroup[] {
            ribbonImportGroup,
            ribbonSplitscreenGroup,
            ribbonUIGroup});
            ribbonMediaTab.Text = Localize.Standard_MediaBin_6F0F2ACD9A3245769EA0E30F36C44476;
            // 
            // ribbonExportTab
            // 
            ribbonExportTab.ContextName = "Export";
            ribbonExportTab.Groups.AddRange(new KryptonRibbonGroup[] {
            ribbonExportGroup});
            ribbonExportTab.Text = Localize.Title_ExportMedia_727B66BDE3A840EDBB4D7055384B8828;
            // 
            // ribbonImportGroup
            // 
            ribbonImportGroup.Items.AddRange(new KryptonRibbonGroupContainer[] {
            ribbonImportTriple});
            ribbonImportGroup.TextLine1 = Localize.Button_Import_57387BADF2DD4596BE871E4055A315D4;
            // 
            // ribbonImportTriple
            // 
            ribbonImportTriple.Items.AddRange(new KryptonRibbonGroupItem[] {
            ribbonImportMediaButton,
            ribbonClearSourceMediaBinButton,
            ribbonSceneDetectionCheckButton});
            // 
            // ribbonImportMediaButton
            // 
            ribbonImportMediaButton.ButtonType = GroupButtonType.Split;
            ribbonImportMediaButton.TextLine1 = Localize.Button_ImportMedia_2D7461E58A9F4249B74614AC2C3E5127;
            // 
            // ribbonClearSourceMediaBinButton
            // 
            ribbonClearSourceMediaBinButton.TextLine1 = Localize.Button_Clear_6546011913A94C1B9EC6E0E15CB2B3AA;
            // 
            // ribbonSceneDetectionCheckButton
            // 
            ribbonSceneDetectionCheckButton.ButtonType = GroupButtonType.Check;
            ribbonSceneDetectionCheckButton.TextLine1 = Localize.Button_SceneDetection_60CA48E88232401AB1B0428E886FE542;
            ribbonSceneDetectionCheckButton.Click += new EventHandler(ribbonSceneDetectionCheckButton_Click);
            // 
            // ribbonSplitscreenGroup
            // 
            ribbonSplitscreenGroup.Items.AddRange(new KryptonRibbonGroupContainer[] {
            ribbonSplitscreenTriple1,
            ribbonSplitscreenTriple2});
            ribbonSplitscreenGroup.TextLine1 = Localize.Standard_Layout_650F85EBF76C44DF98FFF95119DF3F8C;
            // 
            // ribbonSplitscreenTriple1
            // 
            ribbonSplitscreenTriple1.Items.AddRange(new KryptonRibbonGroupItem[] {
            ribbonSplitscreenSourceButton,
            ribbonSplitscreenTargetButton});
            // 
            // ribbonSplitscreenTriple2
            // 
            ribbonSplitscreenTriple2.Items.AddRange(new KryptonRibbonGroupItem[] {
            ribbonSplitscreenHorizontalButton,
            ribbonSplitscreenVerticalButton});
            // 
            // ribbonSplitscreenSourceButton
            // 
            ribbonSplitscreenSourceButton.ButtonType = GroupButtonType.Check;
            ribbonSplitscreenSourceButton.TextLine1 = Localize.Button_ViewSource_91738D2011B74C6EA696F722140DA153;
            // 
            // ribbonSplitscreenTargetButton
            // 
            ribbonSplitscreenTargetButton.ButtonType = GroupButtonType.Check;
            ribbonSplitscreenTargetButton.TextLine1 = Localize.Button_ViewResult_A4FB86D228084A72BE3BD33AB94A8355;
            // 
            // ribbonSplitscreenHorizontalButton
            // 
            ribbonSplitscreenHorizontalButton.ButtonType = GroupButtonType.Check;
            ribbonSplitscreenHorizontalButton.TextLine1 = Localize.Button_ViewHorizontalCompare_125D495762464C8C88BE36A505EE7C29;
            // 
            // ribbonSplitscreenVerticalButton
            // 
            ribbonSplitscreenVerticalButton.ButtonType = GroupButtonType.Check;
            ribbonSplitscreenVerticalButton.TextLine1 = Localize.Button_ViewVerticalCompare_541B3B273C834D7297C8E3CC10F900D9;
            // 
            // ribbonUIGroup
            // 
            ribbonUIGroup.Items.AddRange(new KryptonRibbonGroupContainer[] {
            ribbonUILines1,
            ribbonUILines2});
            ribbonUIGroup.TextLine1 = Localize.Standard_Extras_07042502AB5D4A6CAB87F812E5DB6D00;
            // 
            // ribbonUILines1
            // 
            ribbonUILines1.Items.AddRange(new KryptonRibbonGroupItem[] {
            ribbonUIMediaBinCheckbox,
            ribbonUIPresetsBinCheckbox,
            ribbonUILoggingBinCheckbox});
            // 
            // ribbonUILines2
            // 
            ribbonUILines2.Items.AddRange(new KryptonRibbonGroupItem[] {
            ribbonUIVideoScopeBinCheckbox,
            ribbonUIInputDeviceBinCheckbox});
            // 
            // ribbonUIMediaBinCheckbox
            // 
            ribbonUIMediaBinCheckbox.TextLine1 = Localize.Standard_MediaBin_6F0F2ACD9A3245769EA0E30F36C44476;
            // 
            // ribbonUIPresetsBinCheckbox
            // 
            ribbonUIPresetsBinCheckbox.TextLine1 = Localize.Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7;
            // 
            // ribbonUILoggingBinCheckbox
            // 
            ribbonUILoggingBinCheckbox.TextLine1 = Localize.Title_SaveLogging_26FD34CDCA544155BBB63633C47007FC;
            // 
            // ribbonUIVideoScopeBinCheckbox
            // 
            ribbonUIVideoScopeBinCheckbox.TextLine1 = Localize.Standard_Histogram_46441B742C0748DC903EACEEB1AAD3D6;
            // 
            // ribbonUIInputDeviceBinCheckbox
            // 
            ribbonUIInputDeviceBinCheckbox.TextLine1 = Localize.Standard_InputDevice_AA0D180C082841DEB482CE1C4B36C479;
            // 
            // ribbonExportGroup
            // 
            // The export layout of 2021 (UseMediaExport2021): the preset, target, combining, file
            // date and work area are chosen in the export dialog; the ribbon has no boxes for them.
            ribbonExportGroup.Items.AddRange(new KryptonRibbonGroupContainer[] {
            ribbonExportTriple});
            ribbonExportGroup.TextLine1 = Localize.Button_Export_6E4052E756AA415390AE1AF55B51C69B;
            // 
            // ribbonExportTriple
            // 
            ribbonExportTriple.Items.AddRange(new KryptonRibbonGroupItem[] {
            ribbonStartExportButton});
            // 
            // ribbonStartExportButton
            // 
            ribbonStartExportButton.TextLine1 = Localize.Button_ExportMedia_9A5740BC546F44B1B37E87AFD8510367;
            // 
            // projectNewContextMenuItem
            // 
            projectNewContextMenuItem.Text = Localize.Title_NewProject_4818FDECC92541818F2DAB389D32224C;
            // 
            // projectOpenContextMenuItem
            // 
            projectOpenContextMenuItem.Text = Localize.Title_OpenProject_01B86E3967E7405194185BAE018952BD;
            // 
            // projectAppendContextMenuItem
            // 
            projectAppendContextMenuItem.Text = Localize.Title_AppendProject_611F9B0D5DF64C3389008303ECC63CAD;
            // 
            // projectSaveContextMenuItem
            // 
            projectSaveContextMenuItem.Text = Localize.Title_SaveProject_8ADB5777069B444080D079BD6EC4931A;
            // 
            // projectSaveAsContextMenuItem
            // 
            projectSaveAsContextMenuItem.Text = Localize.Title_SaveAsProject_CA878EFBA58A452CAFF9C3837093E93E;
            // 
            // projectImportTeamContextMenuItem
            // 
            projectImportTeamContextMenuItem.Text = Localize.Button_ImportTeamProject_5BB7B006DC36486FAFF508B97994D2F5;
            // 
            // projectExportTeamContextMenuItem
            // 
            projectExportTeamContextMenuItem.Text = "Export As Team Project";
            // 
            // projectCreateTeamContextMenuItem
            // 
            projectCreateTeamContextMenuItem.Text = Localize.Button_CreateTeamProject_C473710A77A24B2FAC2F52D213E22A5C;
            // 
            // projectMediaImportContextMenuItem
            // 
            projectMediaImportContextMenuItem.Text = Localize.Button_ImportMedia_2D7461E58A9F4249B74614AC2C3E5127;
            // 
            // projectMediaExportContextMenuItem
            // 
            projectMediaExportContextMenuItem.Text = Localize.Button_ExportMedia_9A5740BC546F44B1B37E87AFD8510367;
            // 
            // loggingContextMenuItem
            // 
            loggingContextMenuItem.Items.AddRange(new KryptonContextMenuItemBase[] {
            loggingContextMenuItems});
            loggingContextMenuItem.Text = Localize.Title_SaveLogging_26FD34CDCA544155BBB63633C47007FC;
            // 
            // loggingContextMenuItems
            // 
            loggingContextMenuItems.Items.AddRange(new KryptonContextMenuItemBase[] {
            loggingSavePdfContextMenuItem,
            loggingShowContextMenuItem,
            loggingPrintContextMenuItem});
            // 
            // loggingSavePdfContextMenuItem
            // 
            loggingSavePdfContextMenuItem.Text = Localize.Button_Save_37A3CBE1C41D4EE59F6C52672EEE1FFC + "...";
            // 
            // loggingShowContextMenuItem
            // 
            loggingShowContextMenuItem.Text = Localize.Button_ShowFile_CAF8EDD090EF458A9C8F64E0C483979A + "...";
            // 
            // loggingPrintContextMenuItem
            // 
            loggingPrintContextMenuItem.Text = Localize.Button_Print_C06A6F1DF38942ED915DCE47B534658F;
            // 
            // mainSplit
            // 
            mainSplit.Dock = DockStyle.Fill;
            mainSplit.Name = "mainSplit";
            mainSplit.Panel1.Controls.Add(sourceMediaBinPanel);
            mainSplit.Panel2.Controls.Add(viewSplit);
            mainSplit.Size = new Size(1024, 560);
            mainSplit.SplitterDistance = 280;
            mainSplit.TabIndex = 1;
            // 
            // viewSplit
            // 
            viewSplit.Dock = DockStyle.Fill;
            viewSplit.Name = "viewSplit";
            viewSplit.Panel1.Controls.Add(frameViewPanel);
            viewSplit.Panel1.Controls.Add(trimmingPanel);
            viewSplit.Panel2.Controls.Add(targetMediaBinPanel);
            viewSplit.Size = new Size(740, 560);
            viewSplit.SplitterDistance = 500;
            viewSplit.TabIndex = 0;
            // 
            // sourceMediaBinPanel
            // 
            sourceMediaBinPanel.Controls.Add(mediaBinSourceListView);
            sourceMediaBinPanel.Dock = DockStyle.Fill;
            sourceMediaBinPanel.Name = "sourceMediaBinPanel";
            sourceMediaBinPanel.TabIndex = 0;
            // 
            // frameViewPanel
            // 
            frameViewPanel.Controls.Add(mainFrameView);
            frameViewPanel.Dock = DockStyle.Fill;
            frameViewPanel.Name = "frameViewPanel";
            frameViewPanel.TabIndex = 0;
            // 
            // targetMediaBinPanel
            // 
            targetMediaBinPanel.Controls.Add(mediaBinTargetListView);
            targetMediaBinPanel.Dock = DockStyle.Fill;
            targetMediaBinPanel.Name = "targetMediaBinPanel";
            targetMediaBinPanel.TabIndex = 0;
            // 
            // trimmingPanel
            // 
            trimmingPanel.Controls.Add(trimmingCheckButton);
            trimmingPanel.Controls.Add(cutAndAddClipButton);
            trimmingPanel.Dock = DockStyle.Bottom;
            trimmingPanel.Name = "trimmingPanel";
            trimmingPanel.Size = new Size(500, 40);
            trimmingPanel.TabIndex = 1;
            // 
            // cutAndAddClipButton
            // 
            cutAndAddClipButton.Location = new Point(4, 4);
            cutAndAddClipButton.Name = "cutAndAddClipButton";
            cutAndAddClipButton.Size = new Size(90, 32);
            cutAndAddClipButton.TabIndex = 0;
            cutAndAddClipButton.Values.Text = Localize.Button_Cut_591898B748934DF58EEF88DE4B697DA3;
            // 
            // trimmingCheckButton
            // 
            trimmingCheckButton.Location = new Point(100, 4);
            trimmingCheckButton.Name = "trimmingCheckButton";
            trimmingCheckButton.Size = new Size(120, 32);
            trimmingCheckButton.TabIndex = 1;
            trimmingCheckButton.Values.Text = Localize.Standard_VideoTrimming_A56BFDE087304BCAB7C502CB2B076302;
            // 
            // extrasPanel
            // 
            extrasPanel.Controls.Add(inputDevicePanel);
            extrasPanel.Controls.Add(videoScopePanel);
            extrasPanel.Controls.Add(loggingPanel);
            extrasPanel.Controls.Add(presetsPanel);
            extrasPanel.Controls.Add(imageMediaBinPanel);
            extrasPanel.Dock = DockStyle.Right;
            extrasPanel.Name = "extrasPanel";
            extrasPanel.Size = new Size(200, 560);
            extrasPanel.TabIndex = 3;
            extrasPanel.Visible = false;
            // 
            // imageMediaBinPanel
            // 
            imageMediaBinPanel.Dock = DockStyle.Top;
            imageMediaBinPanel.Name = "imageMediaBinPanel";
            imageMediaBinPanel.Size = new Size(200, 112);
            imageMediaBinPanel.TabIndex = 0;
            imageMediaBinPanel.Values.Text = Localize.Standard_MediaBin_6F0F2ACD9A3245769EA0E30F36C44476;
            imageMediaBinPanel.Visible = false;
            // 
            // presetsPanel
            // 
            presetsPanel.Dock = DockStyle.Top;
            presetsPanel.Name = "presetsPanel";
            presetsPanel.Size = new Size(200, 112);
            presetsPanel.TabIndex = 1;
            presetsPanel.Values.Text = Localize.Standard_Presets_F8BF455BCDED4B7A925DF6C37B4186E7;
            presetsPanel.Visible = false;
            // 
            // loggingPanel
            // 
            loggingPanel.Dock = DockStyle.Top;
            loggingPanel.Name = "loggingPanel";
            loggingPanel.Size = new Size(200, 112);
            loggingPanel.TabIndex = 2;
            loggingPanel.Values.Text = Localize.Title_SaveLogging_26FD34CDCA544155BBB63633C47007FC;
            loggingPanel.Visible = false;
            // 
            // videoScopePanel
            // 
            videoScopePanel.Dock = DockStyle.Top;
            videoScopePanel.Name = "videoScopePanel";
            videoScopePanel.Size = new Size(200, 112);
            videoScopePanel.TabIndex = 3;
            videoScopePanel.Values.Text = Localize.Standard_Histogram_46441B742C0748DC903EACEEB1AAD3D6;
            videoScopePanel.Visible = false;
            // 
            // inputDevicePanel
            // 
            inputDevicePanel.Dock = DockStyle.Top;
            inputDevicePanel.Name = "inputDevicePanel";
            inputDevicePanel.Size = new Size(200, 112);
            inputDevicePanel.TabIndex = 4;
            inputDevicePanel.Values.Text = Localize.Standard_InputDevice_AA0D180C082841DEB482CE1C4B36C479;
            inputDevicePanel.Visible = false;
            // 
            // statusBar
            // 
            statusBar.Items.AddRange(new ToolStripItem[] {
            statusBarVideoFormatLabel,
            statusBarVideoRateLabel,
            statusBarVideoFieldOrderLabel,
            statusBarMediaDurationLabel,
            statusBarMediaRangeLabel,
            statusBarProgressLabel,
            statusBarProgressBar});
            statusBar.Name = "statusBar";
            statusBar.TabIndex = 2;
            // 
            // statusBarProgressLabel
            // 
            statusBarProgressLabel.Spring = true;
            statusBarProgressLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // statusBarProgressBar
            // 
            statusBarProgressBar.Size = new Size(160, 16);
            statusBarProgressBar.Visible = false;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1024, 720);
            Controls.Add(mainSplit);
            Controls.Add(extrasPanel);
            Controls.Add(statusBar);
            Controls.Add(ribbon);
            MinimumSize = new Size(800, 600);
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Video Converter";
            mainSplit.Panel1.ResumeLayout(false);
            mainSplit.Panel2.ResumeLayout(false);
            mainSplit.ResumeLayout(false);
            viewSplit.Panel1.ResumeLayout(false);
            viewSplit.Panel2.ResumeLayout(false);
            viewSplit.ResumeLayout(false);
            ((ISupportInitialize)undoService).EndInit();
            ((ISupportInitialize)mediaBinSource).EndInit();
            ((ISupportInitialize)mediaBinTarget).EndInit();
            ((ISupportInitialize)mediaTranscodeService).EndInit();
            ((ISupportInitialize)mediaTranscodeProgress).EndInit();
            ((ISupportInitialize)ribbonMediaTranscode).EndInit();
            ((ISupportInitialize)frameViewPanel).EndInit();
            ((ISupportInitialize)trimmingPanel).EndInit();
            statusBar.ResumeLayout(false);
            statusBar.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
