// MediaTranscodeServiceComponent: the export engine. It takes the clips selected for export in
// its source bin, plans one MediaClipTranscoder per clip (target file, range written), and runs
// them one after another through MediaSimpleTranscoderClr on a worker thread: one file per clip,
// or all clips combined into one file. Progress and status are reported by events, on the UI
// thread when the export was started from one. The export options it keeps across restarts are
// stored in the settings store (SavePersistentOptions, loaded at EndInit).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using melveLia.MediaEngine;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.ExportClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
    // The quality of an export that has no ExportFileFormat. Two names stand for one value where
    // the callers name it differently; the Ribbon's quality list shows the values in this order.
    public enum MediaTranscodeProfile
    {
        /// <summary>
        /// The aliases share values, so a switch can name only one of each pair (Standard, UHD, HD)
        /// and that case also catches Editing, Draft or ExportFile. EncodeProfileText and
        /// EncodeProfileOf rely on this. ToString of such a value may give either name, so no code
        /// should tell the aliases apart by their text.
        /// </summary>
        Standard = 0,       // high quality, larger files
        Editing = 0,
        UHD = 1,            // medium quality (recommended)
        Draft = 1,
        HD = 2,             // low quality, smaller files
        ExportFile = 2,
        /// <summary>
        /// EncodeProfileOf maps this value to the high encode profile. SetupEncoding uses it to
        /// pick a built-in preset whose video codec name contains "ProRes", among the presets of
        /// the chosen container. When no such preset matches, the first preset of that container
        /// stays in use.
        /// </summary>
        ProRes422HQ = 3,    // Apple ProRes 422 (in MOV; MP4 takes the high quality instead)
    }

    /// <summary>
    /// Keeps the export options, the link to a source bin, and the state of at most one running
    /// export. Start plans and checks on the calling thread, Run does the encoding on a worker
    /// thread, and Report brings each change of status and progress back to the thread that called
    /// Start.
    /// </summary>
    [ToolboxItem(true)]
    public class MediaTranscodeServiceComponent : Component, ISupportInitialize
    {
        /// <summary>
        /// Gives the file suffix (SuffixOf), the file dialog filter, and the container of the
        /// built-in preset chosen when ExportFileFormat is null; a container in ExportFileFormat
        /// takes precedence for the suffix.
        /// </summary>
        public enum ContainerFormatType
        {
            MP4 = 0,
            MOV = 1,
        }

        // Where the files of an export are written. Several names stand for one value where the
        // callers name it differently.
        public enum TargetPathModeType
        {
            SourceDirectory = 0,    // each file next to its source clip
            PerFile = 0,
            AppFolder = 0,
            SharedPath = 1,         // all files into TargetDirectoryPath
            IntoSubdirectory = 1,
            NoRelative = 1,
            UserFolder = 1,
            /// <summary>
            /// UserFile also makes WritesOneFile true whatever CreateSingleFiles says, and
            /// SourceClipsToExport then returns at most one clip.
            /// </summary>
            UserFile = 2,           // only the caret clip, into the file given to Start
        }

        public enum TimeRangeTypeEnum
        {
            /// <summary>
            /// LoadPersistentOptions reads this value back from its stored integer, so the numbers
            /// of the members must stay as they are for saved options to keep their meaning.
            /// </summary>
            WholeClip = 0,          // the cut range of each clip
            None = 0,
            WorkArea = 1,           // only the work area (mark range) within the cut range
            Work = 1,
            Start_And_End = 1,
        }

        /// <summary>
        /// Only Start (Started) and the end of Run (its result) set mCurrentStatus, so after the
        /// first export the status keeps the last result and never returns to Idle.
        /// </summary>
        public enum ProcessStatus
        {
            Idle,
            Started,
            Finished,
            Stopped,
            Failed,
        }

        public enum ProcessingType
        {
            None,
            Exporting,
            ExportingPatternBitmap, // not produced by this service
        }

        // In tryout mode each clip is written for at most this long.
        private static readonly TimeCode TryoutDuration = TimeCode.FromSeconds(2.0);

        /// <summary>
        /// Keys in the settings store: the group of persistent options and one key per option
        /// inside it. With a different group key LoadPersistentOptions finds no group and keeps the
        /// current values.
        /// </summary>
        private static readonly Guid EnvGrpID = new Guid("{5D0E7A3C-2B64-4F1A-9C38-7E15B2D40A96}");
        private static readonly Guid EnvCreateSingleFilesID = new Guid("{A4C91F27-6E08-4B5D-8D2A-3F9C61E7B054}");
        private static readonly Guid EnvUseSourceFileDateStampID = new Guid("{1B7E4D90-C352-4A6F-B8E1-05D2A9F6C3E7}");
        private static readonly Guid EnvTimeRangeTypeID = new Guid("{E83F2A61-9D47-4C0B-A5F6-72B0E14D98C3}");

        // the built-in export presets, which give the codecs of an export without ExportFileFormat
        private static MediaExportFileFormatComponentClr mBuiltInPresets = null;

        // Internal
        private readonly object mRunLock = new object();
        /// <summary>
        /// The Windows Forms context captured by Start. While it is null, Report runs updates
        /// directly on the worker, and Run shows no error box.
        /// </summary>
        private SynchronizationContext mRunContext = null;
        /// <summary>
        /// The transcoder inside Transcode, set and cleared under mRunLock so that Stop aborts only
        /// the job that is running and never one that has been disposed.
        /// </summary>
        private MediaSimpleTranscoderClr mRunJob = null;
        /// <summary>
        /// Set by Stop, reset by Start, and read by Run under mRunLock before each clip, after each
        /// clip and before the parts are joined.
        /// </summary>
        private bool mStopRequested = false;

        // Events
        [Description("Ein Export beginnt")]
        public event System.EventHandler BeginTranscoding = null;
        /// <summary>
        /// Raised by Start, after each clip begins and at the end of Run; the last one may run on
        /// the worker thread when the export was not started from a UI thread.
        /// </summary>
        [Description("CurrentStatus, der aktuelle Clip oder die Verarbeitungsart wurden verändert")]
        public event System.EventHandler StatusChanged = null;
        /// <summary>
        /// Raised through Report for each progress report of the running transcoder; ProgressLocal
        /// and ProgressTotal already hold the new values.
        /// </summary>
        [Description("Der Fortschritt des Exports wurde verändert")]
        public event System.EventHandler ProgressChanged = null;
        /// <summary>
        /// UpdateTranscodeRequired raises this only when the count of clips to export moves between
        /// zero and non-zero.
        /// </summary>
        public event System.EventHandler TranscodeRequiredChanged = null;
        public event System.EventHandler TranscodeRequiredClipCountChanged = null;
        public event System.EventHandler TargetPathModeChanged = null;
        public event System.EventHandler TargetDirectoryPathChanged = null;
        /// <summary>
        /// This and the other option events are raised by their property setters only when the
        /// value really changes, including while LoadPersistentOptions runs in EndInit.
        /// </summary>
        public event System.EventHandler ProfileChanged = null;
        public event System.EventHandler CreateSingleFilesChanged = null;
        public event System.EventHandler UseSourceFileDateStampChanged = null;

        // Persistent
        private IMediaClipBin mSourceBin = null;
        private MediaPropertyComponent mMediaProperty = null;
        private ExportFileFormat mExportFileFormat = null;
        /// <summary>
        /// Of these options only CreateSingleFiles, UseSourceFileDateStamp and TimeRangeType are
        /// saved and loaded; the others keep these defaults unless set through their properties.
        /// </summary>
        private MediaTranscodeProfile mProfile = MediaTranscodeProfile.UHD;
        private ContainerFormatType mVideoContainerFormat = ContainerFormatType.MP4;
        private bool mCreateSingleFiles = true;
        private bool mUseSourceFileDateStamp = false;
        private TargetPathModeType mTargetPathMode = TargetPathModeType.SourceDirectory;
        private string mTargetDirectoryPath = "";
        private TimeRangeTypeEnum mTimeRangeType = TimeRangeTypeEnum.WholeClip;
        private Guid mSplitscreenMode = MediaParam.MediaSplitscreenValue_OnlyTarget;
        /// <summary>
        /// While this stays true, CreateTranscoders caps every clip at TryoutDuration.
        /// </summary>
        private bool mTryoutMode = true;

        // State
        private int mTranscodeRequiredClipCount = 0;
        private ProcessStatus mCurrentStatus = ProcessStatus.Idle;
        private ProcessingType mCurrentProcessingType = ProcessingType.None;
        private MediaClip mCurrentTranscodingSourceClip = null;
        private MediaClip mCurrentTranscodingTargetClip = null;
        /// <summary>
        /// The progress fields are written only by Start and by callbacks that Run hands to Report,
        /// so readers on the starting UI thread see them change in order.
        /// </summary>
        private float mProgressTotal = 0.0f;
        private float mProgressLocal = 0.0f;
        private int mProgressCurrentClipNumber = 0;
        private int mProgressTotalClipCount = 0;

        // dispose
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose stops the export and unlinks handlers; a finalizer call
            // (disposing false) does nothing here.
            if (disposing)
            {
                PrvDispose();
            }
            base.Dispose(disposing);
        }

        public MediaTranscodeServiceComponent()
        {
        }

        public MediaTranscodeServiceComponent(IContainer container)
        {
            container.Add(this);
        }

        private void PrvDispose()
        {
            // Stop first asks the worker to end. Clearing the handlers means that reports the
            // worker still posts reach no subscriber, and setting SourceBin to null detaches this
            // component from the bin's events.
            Stop();
            BeginTranscoding = null;
            StatusChanged = null;
            ProgressChanged = null;
            TranscodeRequiredChanged = null;
            TranscodeRequiredClipCountChanged = null;
            TargetPathModeChanged = null;
            TargetDirectoryPathChanged = null;
            ProfileChanged = null;
            CreateSingleFilesChanged = null;
            UseSourceFileDateStampChanged = null;
            SourceBin = null;
        }

        //--------------------------------------------------------------------------------------
        // BeginInit and EndInit Workaround

        public void BeginInit()
        {
        }

        // loads the options kept by SavePersistentOptions
        public void EndInit()
        {
            // Options are loaded only at run time, outside any designer, and when the settings
            // store can be read; otherwise the defaults of the fields stay.
            if (!DesignMode && !Medulla.IsInDesigner && Medulla.EnvReadable)
            {
                LoadPersistentOptions();
            }
        }

        //--------------------------------------------------------------------------------------
        // Raising

        private void OnBeginTranscoding(EventArgs e)
        {
            // Each raiser checks for subscribers and invokes them on the calling thread; for
            // StatusChanged and ProgressChanged that thread is whichever thread Report ran the
            // update on.
            if (BeginTranscoding != null) BeginTranscoding(this, e);
        }

        private void OnStatusChanged(EventArgs e)
        {
            if (StatusChanged != null) StatusChanged(this, e);
        }

        private void OnProgressChanged(EventArgs e)
        {
            if (ProgressChanged != null) ProgressChanged(this, e);
        }

        private void OnTranscodeRequiredChanged(EventArgs e)
        {
            if (TranscodeRequiredChanged != null) TranscodeRequiredChanged(this, e);
        }

        private void OnTranscodeRequiredClipCountChanged(EventArgs e)
        {
            if (TranscodeRequiredClipCountChanged != null) TranscodeRequiredClipCountChanged(this, e);
        }

        private void OnTargetPathModeChanged(EventArgs e)
        {
            if (TargetPathModeChanged != null) TargetPathModeChanged(this, e);
        }

        private void OnTargetDirectoryPathChanged(EventArgs e)
        {
            if (TargetDirectoryPathChanged != null) TargetDirectoryPathChanged(this, e);
        }

        private void OnProfileChanged(EventArgs e)
        {
            if (ProfileChanged != null) ProfileChanged(this, e);
        }

        private void OnCreateSingleFilesChanged(EventArgs e)
        {
            if (CreateSingleFilesChanged != null) CreateSingleFilesChanged(this, e);
        }

        private void OnUseSourceFileDateStampChanged(EventArgs e)
        {
            if (UseSourceFileDateStampChanged != null) UseSourceFileDateStampChanged(this, e);
        }

        //--------------------------------------------------------------------------------------
        // Linking

        [Description("Der Media-Bin, dessen zum Export ausgewählte Clips exportiert werden")]
        [DefaultValue(typeof(IMediaClipBin), "null")]
        [Category("Linking")]
        public IMediaClipBin SourceBin
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mSourceBin; }
            set
            {
                // Assigning the bin already linked does nothing, so no handler is added twice.
                if (mSourceBin != value)
                {
                    if (mSourceBin != null)
                    {
                        // Unsubscribe from the old bin before replacing it, or that bin would keep
                        // calling SourceBin_Changed and recounting from the new bin.
                        mSourceBin.BinClipsChanged -= SourceBin_Changed;
                        mSourceBin.SelectedClipsChanged -= SourceBin_Changed;
                        mSourceBin.CaretClipChanged -= SourceBin_Changed;
                    }

                    mSourceBin = value;

                    if (mSourceBin != null)
                    {
                        mSourceBin.BinClipsChanged += SourceBin_Changed;
                        mSourceBin.SelectedClipsChanged += SourceBin_Changed;
                        mSourceBin.CaretClipChanged += SourceBin_Changed;
                    }
                    // Recount for the new bin; with null, SourceClipsToExport is empty and the
                    // count drops to zero.
                    UpdateTranscodeRequired();
                }
            }
        }

        /// <summary>
        /// One handler serves all three bin events, since a change of clips, selection or caret
        /// clip can each change the clips to export.
        /// </summary>
        void SourceBin_Changed(object sender, EventArgs e)
        {
            UpdateTranscodeRequired();
        }

        // The caret clip's time model; the work area can only be chosen while it is not in
        // trimming mode.
        [DefaultValue(typeof(MediaPropertyComponent), "null")]
        [Category("Linking")]
        public MediaPropertyComponent MediaProperty
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMediaProperty; }
            set { mMediaProperty = value; }
        }

        //--------------------------------------------------------------------------------------
        // Options

        // The preset of the export (container, codecs, size, quality). Without one the export
        // takes VideoContainerFormat and Profile.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ExportFileFormat ExportFileFormat
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mExportFileFormat; }
            // No change event is raised. SetupEncoding and TargetSuffix read this value at Start,
            // so setting it during a running export does not change that export.
            set { mExportFileFormat = value; }
        }

        [DefaultValue(typeof(MediaTranscodeProfile), "UHD")]
        [Category("Customize")]
        public MediaTranscodeProfile Profile
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mProfile; }
            set
            {
                // Same-value assignments are ignored, so ProfileChanged marks a real change.
                if (mProfile != value)
                {
                    mProfile = value;
                    OnProfileChanged(EventArgs.Empty);
                }
            }
        }

        [DefaultValue(typeof(ContainerFormatType), "MP4")]
        [Category("Customize")]
        public ContainerFormatType VideoContainerFormat
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mVideoContainerFormat; }
            // No change event; the value is read at Start by TargetSuffix and SetupEncoding.
            set { mVideoContainerFormat = value; }
        }

        [Description("Jeder Clip wird in eine eigene Datei exportiert; sonst werden alle Clips zu einer Datei verbunden.")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Customize")]
        public bool CreateSingleFiles
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mCreateSingleFiles; }
            set
            {
                // This changes WritesOneFile but not which clips are exported, so no recount is
                // needed here.
                if (mCreateSingleFiles != value)
                {
                    mCreateSingleFiles = value;
                    OnCreateSingleFilesChanged(EventArgs.Empty);
                }
            }
        }

        [Description("Die exportierten Dateien erhalten das Datum der Quelldatei.")]
        [DefaultValue(typeof(bool), "false")]
        [Category("Customize")]
        public bool UseSourceFileDateStamp
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mUseSourceFileDateStamp; }
            set
            {
                if (mUseSourceFileDateStamp != value)
                {
                    mUseSourceFileDateStamp = value;
                    OnUseSourceFileDateStampChanged(EventArgs.Empty);
                }
            }
        }

        [DefaultValue(typeof(TargetPathModeType), "SourceDirectory")]
        [Category("Customize")]
        public TargetPathModeType TargetPathMode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mTargetPathMode; }
            set
            {
                if (mTargetPathMode != value)
                {
                    mTargetPathMode = value;
                    OnTargetPathModeChanged(EventArgs.Empty);
                    // UserFile exports only the caret clip.
                    UpdateTranscodeRequired();
                }
            }
        }

        [DefaultValue(typeof(string), "")]
        [Category("Customize")]
        public string TargetDirectoryPath
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mTargetDirectoryPath; }
            set
            {
                // String inequality compares contents, so assigning an equal string raises no
                // event.
                if (mTargetDirectoryPath != value)
                {
                    mTargetDirectoryPath = value;
                    OnTargetDirectoryPathChanged(EventArgs.Empty);
                }
            }
        }

        [DefaultValue(typeof(TimeRangeTypeEnum), "WholeClip")]
        [Category("Customize")]
        public TimeRangeTypeEnum TimeRangeType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mTimeRangeType; }
            // No change event; LoadPersistentOptions also sets it, and CreateTranscoders reads it
            // at Start.
            set { mTimeRangeType = value; }
        }

        // One of MediaParam.MediaSplitscreenValue_*: how the viewer shows source and target. The
        // export always writes the target (the processed clip).
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid SplitscreenMode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mSplitscreenMode; }
            set { mSplitscreenMode = value; }
        }

        // Tryout (demo) mode writes only the first seconds of each clip. It is on until the
        // licence check turns it off.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool TryoutMode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mTryoutMode; }
            set { mTryoutMode = value; }
        }

        // Whether the export writes audio: the export file format has an audio codec.
        [Browsable(false)]
        public bool ExportAudioEnabled
        {
            // This is also true when ExportFileFormat is null; then whether audio is written
            // depends on the built-in preset that SetupEncoding picks, which this property does
            // not look at.
            get { return ExportFileFormat == null || ExportFileFormat.AudioCodec != null; }
        }

        // An export of this service always writes its output files.
        [Browsable(false)]
        public bool WriteOutputFile
        {
            get { return true; }
        }

        //--------------------------------------------------------------------------------------
        // Clips

        [Browsable(false)]
        public IMediaClipCollection SourceClips
        {
            // Null when no bin is linked; CheckTragetFileCollision then checks only the sources of
            // the planned clips.
            get { return SourceBin != null ? SourceBin.BinClips : null; }
        }

        // The clips an export writes, in bin order: those selected for export, or in UserFile mode
        // only the caret clip.
        [Browsable(false)]
        public MediaClip[] SourceClipsToExport
        {
            get
            {
                // A new array is built on each call, so callers may keep or change it without
                // affecting the bin.
                List<MediaClip> clips = new List<MediaClip>();
                if (SourceBin != null && SourceBin.BinClips != null)
                {
                    if (TargetPathMode == TargetPathModeType.UserFile)
                    {
                        if (SourceBin.CaretClip != null) clips.Add(SourceBin.CaretClip);
                    }
                    else if (SourceBin.SelectedClips != null)
                    {
                        foreach (MediaClip clip in SourceBin.BinClips)
                        {
                            // Order comes from BinClips, not from the selection. Example: bin A,
                            // B, C with C and A selected gives A, C.
                            if (SourceBin.SelectedClips.Contains(clip)) clips.Add(clip);
                        }
                    }
                }
                return clips.ToArray();
            }
        }

        [Browsable(false)]
        public bool TranscodeRequired
        {
            // Reads the cached count, so it is as current as the last UpdateTranscodeRequired.
            get { return mTranscodeRequiredClipCount > 0; }
        }

        [Browsable(false)]
        public int TranscodeRequiredClipCount
        {
            get { return mTranscodeRequiredClipCount; }
        }

        [Browsable(false)]
        public bool StartEnabled
        {
            // False while an export runs, because Start refuses a second export.
            get { return TranscodeRequired && CurrentStatus != ProcessStatus.Started; }
        }

        private void UpdateTranscodeRequired()
        {
            // Compares the new count with the cached one and raises nothing when it is unchanged.
            int count = SourceClipsToExport.Length;
            if (count != mTranscodeRequiredClipCount)
            {
                // TranscodeRequired is read before the count is overwritten, to learn whether it
                // crosses zero. Example: 0 to 3 raises both events, 3 to 2 raises only the count
                // event, and 2 to 0 raises both.
                bool required = TranscodeRequired;
                mTranscodeRequiredClipCount = count;
                OnTranscodeRequiredClipCountChanged(EventArgs.Empty);
                if (required != TranscodeRequired)
                {
                    OnTranscodeRequiredChanged(EventArgs.Empty);
                }
            }
        }

        //--------------------------------------------------------------------------------------
        // Status and progress (changed on the thread that started the export)

        [Browsable(false)]
        public ProcessStatus CurrentStatus
        {
            get { return mCurrentStatus; }
        }

        [Browsable(false)]
        public ProcessingType CurrentProcessingType
        {
            get { return mCurrentProcessingType; }
        }

        [Browsable(false)]
        public MediaClip CurrentTranscodingSourceClip
        {
            get { return mCurrentTranscodingSourceClip; }
        }

        // The clip being written: its file name is the target file, its cut range the range
        // written.
        [Browsable(false)]
        public MediaClip CurrentTranscodingTargetClip
        {
            get { return mCurrentTranscodingTargetClip; }
        }

        // 0..1 over the whole export
        [Browsable(false)]
        public float ProgressTotal
        {
            get { return mProgressTotal; }
        }

        // 0..1 of the current clip
        [Browsable(false)]
        public float ProgressLocal
        {
            get { return mProgressLocal; }
        }

        // 1-based
        [Browsable(false)]
        public int ProgressCurrentClipNumber
        {
            get { return mProgressCurrentClipNumber; }
        }

        [Browsable(false)]
        public int ProgressTotalClipCount
        {
            get { return mProgressTotalClipCount; }
        }

        //--------------------------------------------------------------------------------------
        // Persistent options

        // Keeps CreateSingleFiles, UseSourceFileDateStamp and TimeRangeType in the settings store.
        public void SavePersistentOptions()
        {
            try
            {
                // The three options are written as one group under EnvGrpID in the application's
                // store.
                using (ValueSet persistent = Medulla.PersistentEnvarc(Envarc_Location.Application))
                using (ValueSetObject grp = new ValueSetObject())
                {
                    grp.Create();
                    grp.SetBool(EnvCreateSingleFilesID, CreateSingleFiles);
                    grp.SetBool(EnvUseSourceFileDateStampID, UseSourceFileDateStamp);
                    grp.SetSINT32(EnvTimeRangeTypeID, (int)TimeRangeType);
                    persistent.SetValueSet(EnvGrpID, grp);
                }
            }
            catch (Exception ex) { Medulla.DebugException(ex); }
        }

        private void LoadPersistentOptions()
        {
            try
            {
                using (ValueSet persistent = Medulla.PersistentEnvarc(Envarc_Location.Application))
                {
                    // Without a saved group the current values stay, which at EndInit are the
                    // field defaults.
                    if (persistent.Contains(EnvGrpID))
                    {
                        using (ValueSet grp = persistent.GetValueSet(EnvGrpID))
                        {
                            // Going through the setters raises the change events for values that
                            // differ.
                            CreateSingleFiles = grp.GetBool(EnvCreateSingleFilesID);
                            UseSourceFileDateStamp = grp.GetBool(EnvUseSourceFileDateStampID);
                            // The stored integer is cast without a range check; an unknown number
                            // gives a value that CreateTranscoders handles like WholeClip, since
                            // it tests only for WorkArea.
                            TimeRangeType = (TimeRangeTypeEnum)grp.GetSINT32(EnvTimeRangeTypeID);
                        }
                    }
                }
            }
            catch (Exception ex) { Medulla.DebugException(ex); }
        }

        //--------------------------------------------------------------------------------------
        // Texts and dialogs

        // e.g. ".mp4"
        public static string SuffixOf(ContainerFormatType format)
        {
            switch (format)
            {
                // Any value other than MOV gives ".mp4".
                case ContainerFormatType.MOV: return ".mov";
                default: return ".mp4";
            }
        }

        public static string FileDialogFilterTextOf(ContainerFormatType format)
        {
            switch (format)
            {
                // In the FileDialog.Filter form "description|pattern".
                case ContainerFormatType.MOV: return "QuickTime Movie (*.mov)|*.mov";
                default: return "MPEG-4 Video (*.mp4)|*.mp4";
            }
        }

        public static string EncodeProfileText(MediaTranscodeProfile profile)
        {
            // Through the shared values, Editing also gets the high text, HD and ExportFile the
            // low one, and UHD and Draft fall to the default medium text.
            switch (profile)
            {
                case MediaTranscodeProfile.Standard: return Localize.ListOption_High_5C2ADF6DE71047BF9DE1A33BF94AE0F9;
                case MediaTranscodeProfile.HD: return Localize.ListOption_Low_2461427BDF3244F78B7CC06A0E93D7DD;
                case MediaTranscodeProfile.ProRes422HQ: return "ProRes 422 HQ";
                default: return Localize.ListOption_Medium_14500D74AA4248B5AF364477BFE18DC1;
            }
        }

        // Asks whether an existing file may be overwritten: OK overwrites, Cancel keeps it.
        public static DialogResult ShowFileOverwriteDialog(string fileName)
        {
            // The file name follows the localized question after a blank line.
            return MessageBox.Show(Localize.Dialog_OverwriteFile_4DD86998496749E0A80E8F0AADFE416E + "\n\n" + fileName,
                Localize.Button_ExportMedia_DFE8E29E05DC4B72BB7E453EBCB400D5,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
        }

        //--------------------------------------------------------------------------------------
        // Planning

        public MediaClipTranscoder[] CreateTranscoders(IEnumerable<MediaClip> clips)
        {
            // With a null file name, an export that writes one file uses the target name of the
            // first clip.
            return CreateTranscoders(clips, null);
        }

        // fileName: the one file of an export that writes one file (all clips combined, or the
        // UserFile mode); null: named after the first clip.
        private MediaClipTranscoder[] CreateTranscoders(IEnumerable<MediaClip> clips, string fileName)
        {
            List<MediaClipTranscoder> transcoders = new List<MediaClipTranscoder>();
            foreach (MediaClip clip in clips)
            {
                // The target is computed for every clip, but in a one-file export only the first
                // clip's name can become the shared file.
                string target = SingleTargetFileName(clip);
                if (WritesOneFile)
                {
                    // Example: no fileName, CreateSingleFiles false, SourceDirectory mode, clips
                    // d\a.mp4 and d\b.mp4: both transcoders target d\a_export.mp4.
                    if (string.IsNullOrEmpty(fileName)) fileName = target;
                    target = fileName;
                }

                // TimeCode.Disabled in either value means no bound on that side.
                TimeCode cutIn = clip.CutInTimeCode;
                TimeCode cutOut = clip.CutOutTimeCode;
                // Example: cut range 10..60 and marks 20..40 gives 20..40; marks 5..70 leave
                // 10..60, because a mark only narrows the range.
                if (TimeRangeType == TimeRangeTypeEnum.WorkArea)
                {
                    // TimeCode.Disabled lies before every time code, so an unset mark never wins.
                    if (clip.MarkInTimeCode > cutIn) cutIn = clip.MarkInTimeCode;
                    // A set mark out replaces an unset cut out; example: cut out Disabled and mark
                    // out 40 gives 40.
                    if (clip.MarkOutTimeCode != TimeCode.Disabled && (cutOut == TimeCode.Disabled || clip.MarkOutTimeCode < cutOut)) cutOut = clip.MarkOutTimeCode;
                }
                if (TryoutMode)
                {
                    // With no cut in the capped range starts at zero. Example: cut in Disabled and
                    // cut out Disabled give the range 0 to TryoutDuration; a cut out earlier than
                    // the cap is kept.
                    TimeCode start = cutIn == TimeCode.Disabled ? new TimeCode(0) : cutIn;
                    // The end takes the frame rate of the start, so both bounds of the range share
                    // one time base.
                    TimeCode end = new TimeCode(start.Value + TryoutDuration.Value, start.FrameRateNumerator, start.FrameRateDenominator);
                    if (cutOut == TimeCode.Disabled || cutOut > end) cutOut = end;
                }
                // The transcoder carries the clip, its target and the range; Run reads the range
                // back from its TargetClip.
                transcoders.Add(new MediaClipTranscoder(clip, target, cutIn, cutOut));
            }
            return transcoders.ToArray();
        }

        // all clips combined into one file, or the UserFile mode
        private bool WritesOneFile
        {
            // Example: CreateSingleFiles true in SharedPath mode writes one file per clip; the
            // same setting in UserFile mode writes one file.
            get { return !CreateSingleFiles || TargetPathMode == TargetPathModeType.UserFile; }
        }

        // The file of a clip exported on its own: the clip's output name with the suffix of the
        // export, in the target directory, or next to the clip with NameSuffix added to the name
        // (d\a.mp4 → d\a_export.mp4).
        private string SingleTargetFileName(MediaClip clip)
        {
            // The name comes from OutputFileName; CheckTragetFileCollision compares sources by
            // FileName and SourceFileName.
            string name = Path.GetFileNameWithoutExtension(clip.OutputFileName);
            if (TargetPathMode == TargetPathModeType.SharedPath)
            {
                // No NameSuffix here, so a target may fall onto a source in the same folder;
                // CheckTragetFileCollision catches that. With an empty TargetDirectoryPath the
                // result is a bare file name.
                return Path.Combine(TargetDirectoryPath ?? "", name + TargetSuffix);
            }
            return Path.Combine(Path.GetDirectoryName(clip.OutputFileName), name + NameSuffix + TargetSuffix);
        }

        private const string NameSuffix = "_export";

        private string TargetSuffix
        {
            get
            {
                // A container in ExportFileFormat decides the suffix; otherwise
                // VideoContainerFormat does.
                if (ExportFileFormat != null && ExportFileFormat.Container != null) return ExportFileFormat.Container.Suffix;
                return SuffixOf(VideoContainerFormat);
            }
        }

        // False, with the reason, when an export into fileName (see Start) would overwrite a clip's
        // source file or write two clips into one file.
        public bool CheckTragetFileCollision(string fileName, ref string reason)
        {
            // Plans exactly as Start does, so the targets checked are the targets that would be
            // written.
            MediaClipTranscoder[] transcoders = CreateTranscoders(SourceClipsToExport, fileName);

            List<string> sources = new List<string>();
            if (SourceClips != null)
            {
                // Every clip of the bin counts as a source, not only the exported ones, so no
                // export may overwrite any clip file in the bin.
                foreach (MediaClip clip in SourceClips) sources.Add(Path.GetFullPath(clip.FileName));
            }
            foreach (MediaClipTranscoder t in transcoders) sources.Add(Path.GetFullPath(t.SourceFileName));

            List<string> targets = new List<string>();
            foreach (MediaClipTranscoder t in transcoders)
            {
                string target = Path.GetFullPath(t.TargetFileName);
                // Full paths compared without case, so D:\A.MP4 and d:\x\..\a.mp4 count as the
                // same file.
                if (sources.Exists(s => string.Equals(s, target, StringComparison.OrdinalIgnoreCase)))
                {
                    reason = "The target file is a source file of the export:\n" + t.TargetFileName;
                    return false;
                }
                // Skipped in a one-file export, where every transcoder shares the target.
                if (!WritesOneFile && targets.Exists(s => string.Equals(s, target, StringComparison.OrdinalIgnoreCase)))
                {
                    reason = "Two clips of the export would be written to the same file:\n" + t.TargetFileName;
                    return false;
                }
                targets.Add(target);
            }
            return true;
        }

        // Each target folder must be writable; a missing one is created when its drive is there.
        private static bool CheckTargetFolders(MediaClipTranscoder[] transcoders)
        {
            // Each folder is checked once, however many clips write into it.
            List<string> checkedFolders = new List<string>();
            foreach (MediaClipTranscoder t in transcoders)
            {
                string folder = Path.GetDirectoryName(t.TargetFileName);
                if (checkedFolders.Contains(folder)) continue;
                checkedFolders.Add(folder);

                string message = null;
                try
                {
                    // An empty folder comes from a target that is only a file name, e.g.
                    // SharedPath with an empty TargetDirectoryPath.
                    if (string.IsNullOrEmpty(folder))
                    {
                        message = Localize.Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC;
                    }
                    else if (!Directory.Exists(Path.GetPathRoot(Path.GetFullPath(folder))))
                    {
                        // The root must exist before anything is created, so a missing drive gets
                        // its own message.
                        message = Localize.Dialog_ExportDriveNotAvailable_EE4963B4B6444101A77BA7160E2956AE;
                    }
                    else
                    {
                        // CreateDirectory does nothing for an existing folder and creates missing
                        // parent folders.
                        Directory.CreateDirectory(folder);
                        // Writing and deleting a one-byte test file proves that files can be
                        // created there; the tick count in its name keeps it apart from other
                        // files.
                        string testFile = Path.Combine(folder, string.Format("._Testing_Can_Create_File_{0}.tmp", Environment.TickCount));
                        File.WriteAllBytes(testFile, new byte[] { 0x0d });
                        File.Delete(testFile);
                    }
                }
                catch (Exception ex)
                {
                    Medulla.DebugException(ex);
                    // Any error of the check itself counts as a folder that cannot be written.
                    message = Localize.Dialog_FolderProtectedOrInaccessible_C9786C091AF241049E48CD07DC92BBEC;
                }
                if (message != null)
                {
                    // The first failing folder is shown and ends the check; folders after it are
                    // not checked.
                    MessageBox.Show(message + "\n\n" + folder, Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        //--------------------------------------------------------------------------------------
        // Export

        // Starts the export of SourceClipsToExport; fileName is the target when the export writes
        // one file (see CreateTranscoders), else null. False when nothing was started: nothing to
        // export, an export running, a collision, a folder that cannot be written, or an
        // overwrite refused.
        public bool Start(string fileName)
        {
            // The checks run in a fixed order: export running, nothing to export, collision,
            // folders, overwrite questions; each one ends Start with false before any file is
            // written.
            if (CurrentStatus == ProcessStatus.Started)
            {
                return false;
            }

            MediaClipTranscoder[] transcoders = CreateTranscoders(SourceClipsToExport, fileName);
            // Empty when no bin is linked, nothing is selected, or UserFile mode has no caret
            // clip.
            if (transcoders.Length == 0)
            {
                return false;
            }

            string reason = null;
            if (!CheckTragetFileCollision(fileName, ref reason))
            {
                MessageBox.Show(reason, Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!CheckTargetFolders(transcoders))
            {
                return false;
            }
            List<string> asked = new List<string>();
            foreach (MediaClipTranscoder t in transcoders)
            {
                // Each existing target is asked about once, so a one-file export asks at most one
                // question; Cancel stops the whole export.
                if (!asked.Contains(t.TargetFileName) && File.Exists(t.TargetFileName))
                {
                    asked.Add(t.TargetFileName);
                    if (ShowFileOverwriteDialog(t.TargetFileName) == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }

            RunSettings settings = new RunSettings();
            settings.Transcoders = transcoders;
            // A one-file export of a single clip is written straight to its target without
            // temporary parts.
            settings.Combine = WritesOneFile && transcoders.Length > 1;
            settings.UseSourceFileDateStamp = UseSourceFileDateStamp;
            // Codecs are resolved now, so option changes made after Start do not affect the
            // running export.
            SetupEncoding(settings);

            lock (mRunLock)
            {
                // A Stop made while idle, as from Dispose, would otherwise end this export at
                // once.
                mStopRequested = false;
                mRunJob = null;
            }
            // Only a UI thread's context runs the reports in order; elsewhere they are raised on
            // the worker thread.
            mRunContext = SynchronizationContext.Current as WindowsFormsSynchronizationContext;

            // The state is set on the calling thread before the worker starts, so handlers of
            // BeginTranscoding and StatusChanged see Started and clip 1 of the total.
            mCurrentStatus = ProcessStatus.Started;
            mCurrentProcessingType = ProcessingType.Exporting;
            mCurrentTranscodingSourceClip = transcoders[0].SourceClip;
            mCurrentTranscodingTargetClip = transcoders[0].TargetClip;
            mProgressTotal = 0.0f;
            mProgressLocal = 0.0f;
            mProgressCurrentClipNumber = 1;
            mProgressTotalClipCount = transcoders.Length;
            OnBeginTranscoding(EventArgs.Empty);
            OnStatusChanged(EventArgs.Empty);

            Thread worker = new Thread(Run);
            // A background thread does not keep the process alive when the program exits during an
            // export.
            worker.IsBackground = true;
            worker.Name = "MediaTranscodeService";
            // Run takes its options only from settings; it shares with this thread only mRunLock,
            // mStopRequested, mRunJob and mRunContext.
            worker.Start(settings);
            return true;
        }

        // Stops a running export; the status becomes Stopped when the worker has ended.
        public void Stop()
        {
            lock (mRunLock)
            {
                // With no job running, the flag alone stops the export; Run checks it before the
                // next clip and before joining the parts.
                mStopRequested = true;
                // The abort runs under the lock, so Run cannot clear and dispose the job in
                // between.
                if (mRunJob != null) mRunJob.Abort();
            }
        }

        // what the worker needs, taken at Start
        private class RunSettings
        {
            /// <summary>
            /// Filled by Start and SetupEncoding; Run may still replace PixelSize for a combined
            /// export.
            /// </summary>
            public MediaClipTranscoder[] Transcoders;
            public bool Combine;
            public bool UseSourceFileDateStamp;
            public bool AudioEnabled;
            public bool VideoEnabled;
            public Guid Container;
            public Guid VideoCodec;
            public Guid AudioCodec;
            public Guid EncodeProfile;
            /// <summary>
            /// An empty size leaves the frame size open; a combined export fills it from the first
            /// clip.
            /// </summary>
            public Size PixelSize;
        }

        // The codecs come from ExportFileFormat, or else from the first built-in preset of
        // VideoContainerFormat (for ProRes422HQ its ProRes preset) with the quality of Profile.
        private void SetupEncoding(RunSettings settings)
        {
            ExportFileFormat format = ExportFileFormat;
            // Without ExportFileFormat the profile comes from Profile, taken before a preset is
            // chosen, so the preset's own EncodeProfile is not used.
            Guid profile = format != null ? format.EncodeProfile : EncodeProfileOf(Profile);
            if (format == null)
            {
                // Created on the first export without ExportFileFormat and shared by all instances
                // afterwards.
                if (mBuiltInPresets == null) mBuiltInPresets = new MediaExportFileFormatComponentClr();
                string suffix = SuffixOf(VideoContainerFormat);
                foreach (ExportFileFormat preset in mBuiltInPresets.FileFormats)
                {
                    // Only read-only (built-in) presets whose container suffix matches
                    // VideoContainerFormat are considered.
                    if (preset.ReadOnly && preset.Container != null && preset.Container.Suffix == suffix)
                    {
                        // The first matching preset is kept unless a ProRes preset replaces it.
                        if (format == null) format = preset;
                        // For ProRes422HQ the first match whose codec name contains "ProRes"
                        // replaces the first match and ends the search.
                        if (Profile == MediaTranscodeProfile.ProRes422HQ && preset.VideoCodec != null && preset.VideoCodec.Name.Contains("ProRes"))
                        {
                            format = preset;
                            break;
                        }
                    }
                }
            }
            // A part that is missing gives Guid.Empty and, for the codecs, turns that stream off.
            settings.Container = format.Container != null ? format.Container.ID : Guid.Empty;
            settings.VideoEnabled = format.VideoCodec != null;
            settings.VideoCodec = format.VideoCodec != null ? format.VideoCodec.ID : Guid.Empty;
            settings.AudioEnabled = format.AudioCodec != null;
            settings.AudioCodec = format.AudioCodec != null ? format.AudioCodec.ID : Guid.Empty;
            // May be empty; Run fills it for a combined export with video.
            settings.PixelSize = format.VideoSize;
            settings.EncodeProfile = profile;
        }

        private static Guid EncodeProfileOf(MediaTranscodeProfile profile)
        {
            switch (profile)
            {
                case MediaTranscodeProfile.Standard:
                // ProRes422HQ shares the high profile with Standard; its codec comes from the
                // preset choice in SetupEncoding.
                case MediaTranscodeProfile.ProRes422HQ: return MediaParam.MediaObjectValue_EncodeProfile_NormalHigh;
                case MediaTranscodeProfile.HD: return MediaParam.MediaObjectValue_EncodeProfile_NormalLow;
                default: return MediaParam.MediaObjectValue_EncodeProfile_NormalMedium;
            }
        }

        // Worker thread: each clip through the transcoder; combined exports write each clip into a
        // temporary file first and join them into the target at the end.
        private void Run(object state)
        {
            RunSettings settings = (RunSettings)state;
            MediaClipTranscoder[] transcoders = settings.Transcoders;
            // Starts as Finished; any other value ends the loop and skips the join.
            ProcessStatus result = ProcessStatus.Finished;
            string error = null;
            string tempFolder = null;
            List<string> parts = new List<string>();
            try
            {
                if (settings.Combine)
                {
                    // A new folder per export, so parts from different exports do not mix.
                    tempFolder = Path.Combine(Path.GetTempPath(), "MediaTranscodeService_" + Guid.NewGuid().ToString("N"));
                    Directory.CreateDirectory(tempFolder);
                    // the joined parts must have one frame size: that of the first clip
                    if (settings.PixelSize.IsEmpty && settings.VideoEnabled)
                    {
                        // Only the first source is probed, and every part is encoded at its width
                        // and height.
                        MediaProbe probe = Engine.Probe(transcoders[0].SourceFileName);
                        settings.PixelSize = new Size(probe.Width, probe.Height);
                    }
                }

                for (int i = 0; i < transcoders.Length && result == ProcessStatus.Finished; i++)
                {
                    MediaClipTranscoder t = transcoders[i];
                    int number = i + 1;
                    // Share of the export done before this clip; example: clip i = 1 of 4 gives
                    // 0.25.
                    float done = (float)i / transcoders.Length;
                    // Parts are named by index with the target's extension, e.g. 0.mp4, 1.mp4,
                    // which keeps their order.
                    string target = settings.Combine ? Path.Combine(tempFolder, i.ToString() + Path.GetExtension(t.TargetFileName)) : t.TargetFileName;

                    // The delegate captures this iteration's t, number and done, which are
                    // declared inside the loop, so a posted update shows the clip it was made for.
                    Report(delegate
                    {
                        mCurrentTranscodingSourceClip = t.SourceClip;
                        mCurrentTranscodingTargetClip = t.TargetClip;
                        mProgressCurrentClipNumber = number;
                        mProgressLocal = 0.0f;
                        mProgressTotal = done;
                        OnStatusChanged(EventArgs.Empty);
                    });

                    using (MediaSimpleTranscoderClr job = new MediaSimpleTranscoderClr())
                    {
                        job.SourceFileName = t.SourceFileName;
                        job.TargetFileName = target;
                        // The range comes from the target clip set up by CreateTranscoders, so
                        // work area and tryout caps apply.
                        job.CutIn = t.TargetClip.CutInTimeCode;
                        job.CutOut = t.TargetClip.CutOutTimeCode;
                        job.VideoEnabled = settings.VideoEnabled;
                        job.AudioEnabled = settings.AudioEnabled;
                        job.VideoFormat = settings.Container;
                        job.VideoCodec = settings.VideoCodec;
                        job.AudioCodec = settings.AudioCodec;
                        job.EncodeProfile = settings.EncodeProfile;
                        job.PixelSize = settings.PixelSize;
                        // The count is copied into a local for use in the progress callback.
                        int count = transcoders.Length;
                        job.ProgressChanged += delegate(object sender, EventArgs e)
                        {
                            // Progress is read on the worker before posting, since by the time a
                            // posted callback runs the job may have moved on or been disposed.
                            float local = job.Progress;
                            Report(delegate
                            {
                                mProgressLocal = local;
                                // Example: 4 clips, clip index 1 (done 0.25), local 0.5: total
                                // 0.25 + 0.5 / 4 = 0.375.
                                mProgressTotal = done + local / count;
                                OnProgressChanged(EventArgs.Empty);
                            });
                        };

                        // The stop check and publishing the job share one lock, so a Stop either
                        // prevents this clip or can abort it.
                        lock (mRunLock)
                        {
                            if (mStopRequested)
                            {
                                result = ProcessStatus.Stopped;
                                // Leaving the loop here also leaves the using block, which
                                // disposes the unstarted job.
                                break;
                            }
                            mRunJob = job;
                        }
                        // Blocks the worker until the clip is written; the code below treats 0 as
                        // done, 2 as stopped and any other value as failure.
                        int rc = job.Transcode();
                        bool stopped;
                        lock (mRunLock)
                        {
                            // Cleared before anything else can happen, so Stop never aborts a
                            // finished job.
                            mRunJob = null;
                            stopped = mStopRequested;
                        }
                        // stopped after the clip was written: the clip counts as not written
                        if (stopped && rc == 0)
                        {
                            // A clip finished just as Stop came is deleted and counted as stopped,
                            // so a stopped export leaves no completed file from it.
                            File.Delete(target);
                            rc = 2;
                        }
                        if (rc == 2)
                        {
                            result = ProcessStatus.Stopped;
                        }
                        else if (rc != 0)
                        {
                            result = ProcessStatus.Failed;
                            // The message names the source file and the transcoder's error text.
                            error = Localize.Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA + "\n\n" + t.SourceFileName + "\n\n" + job.ErrorText;
                        }
                    }
                    if (result == ProcessStatus.Finished)
                    {
                        // Parts are only used for joining; in a single-file export the list is
                        // filled but not read.
                        parts.Add(target);
                        // Single files get their own source's dates; a combined file gets the
                        // first source's dates after the join.
                        if (!settings.Combine && settings.UseSourceFileDateStamp)
                        {
                            CopyFileDateStamp(t.SourceFileName, target);
                        }
                    }
                }

                if (result == ProcessStatus.Finished && settings.Combine)
                {
                    lock (mRunLock)
                    {
                        // A Stop that came after the last clip still prevents the join.
                        if (mStopRequested) result = ProcessStatus.Stopped;
                    }
                    if (result == ProcessStatus.Finished)
                    {
                        // The parts are joined in list order into the first transcoder's target,
                        // which is the shared target of all of them.
                        if (TranscodeJob.Concat(parts, transcoders[0].TargetFileName) != 0)
                        {
                            result = ProcessStatus.Failed;
                            error = Localize.Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA + "\n\n" + transcoders[0].TargetFileName;
                        }
                        else if (settings.UseSourceFileDateStamp)
                        {
                            CopyFileDateStamp(transcoders[0].SourceFileName, transcoders[0].TargetFileName);
                        }
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                Medulla.DebugException(ex);
                result = ProcessStatus.Failed;
                // The message names the missing file from the exception.
                error = Localize.Dialog_FileNotFound_54003310CBF14D0CB0D70064DB1E3FA8 + "\n\n" + ex.FileName;
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
                result = ProcessStatus.Failed;
                error = Localize.Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA + "\n\n" + ex.Message;
            }
            finally
            {
                // The temporary parts are removed whatever the result; a failure to delete them is
                // only logged.
                if (tempFolder != null)
                {
                    try { Directory.Delete(tempFolder, true); }
                    catch (Exception ex) { Medulla.DebugException(ex); }
                }
            }

            // Every error is logged, whether or not a box is shown.
            if (error != null) Medulla.WarnWriteLine(error);
            // An error box is shown only for an export started from a UI thread; otherwise the
            // error only goes to the log.
            bool showError = mRunContext != null;
            Report(delegate
            {
                // The final status is the loop's result; the clip fields are cleared so no clip is
                // shown as in progress.
                mCurrentStatus = result;
                mCurrentProcessingType = ProcessingType.None;
                mCurrentTranscodingSourceClip = null;
                mCurrentTranscodingTargetClip = null;
                if (result == ProcessStatus.Finished)
                {
                    // Progress is set to 1 only on success; a stopped or failed export keeps the
                    // progress it had reached.
                    mProgressLocal = 1.0f;
                    mProgressTotal = 1.0f;
                }
                OnStatusChanged(EventArgs.Empty);
                if (error != null && showError)
                {
                    MessageBox.Show(error, Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            });
        }

        // Runs a change of the status or progress on the thread that started the export, or at
        // once when that thread has no message loop.
        private void Report(SendOrPostCallback update)
        {
            // The context is copied into a local once per report; Post queues the update without
            // waiting, and the updates run in the order they were posted.
            SynchronizationContext context = mRunContext;
            if (context != null) context.Post(update, null);
            else update(null);
        }

        private static void CopyFileDateStamp(string sourceFileName, string targetFileName)
        {
            // Only the creation and last write times are copied, in that order; the last access
            // time of the target is not changed.
            File.SetCreationTime(targetFileName, File.GetCreationTime(sourceFileName));
            File.SetLastWriteTime(targetFileName, File.GetLastWriteTime(sourceFileName));
        }
    }
}
