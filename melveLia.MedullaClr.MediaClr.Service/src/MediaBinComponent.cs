/*
 * Keeps a bin of media clips, a selected subset that mirrors each clip's Selected flag, and one
 * caret clip that drives a linked media service and media property component. Events from the bin,
 * the selection and each clip flow into private handlers. These keep SelectedClips in bin order,
 * forward clip changes as ClipPropertyChanged, and raise the touch count. The nesting counter
 * DisableNotifyCount mutes most of these handlers during bulk work, and the caller then raises the
 * combined events once. Add, remove, rename, reorder, duplicate and paste record undo sections
 * through nested UndoMementoClip objects when an undo service is linked, and serialization writes
 * the bin with caret metadata plus per-clip extra data taken from project units or the
 * Serialize/DeserializeMediaClip events.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;

using melveLia.MedullaClr;
using melveLia.pSystemClr.ContainerClr;
using melveLia.pSystemClr;
using melveLia.pProject;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// Initialized is true from construction on and false only between BeginInit and EndInit. While
    /// it is false, the property setters store values without raising events and every collection
    /// and clip handler returns without acting.
    /// </summary>
    [ToolboxItem(true)]
    public class MediaBinComponent : Component, ISupportInitialize, IMediaClipBin
    {
        // Internal
        private bool Initialized = true;
        /// <summary>
        /// Set only by PrvDispose and never reset. It stops the BinClips and SelectedClips setters
        /// from rebuilding the selection or raising events while teardown nulls them.
        /// </summary>
        private bool Disposing = false;
        /// <summary>
        /// Nesting counter where zero means notifications are on. Every increment in this class is
        /// paired with a decrement, mostly in finally blocks, and DisableNotify and EnableNotify
        /// let outside code join the same count. Nothing clamps it, so an unmatched EnableNotify
        /// drives it negative and notifications stay off until the count is back at zero.
        /// </summary>
        private int DisableNotifyCount = 0;
        /// <summary>
        /// Raised only inside PerformBinClipRemoving. It lets PerformSelectedClipRemoved leave
        /// clip.Selected untouched while a clip is leaving the bin.
        /// </summary>
        private int DisableNotifyCount_SelectedClipProperty = 0;

        // Events
        [Description("Anzahl bzw. Reihenfolge der Clips in \"BinClips\" wurden verändert")]
        public event System.EventHandler BinClipsChanged = null;
        [Description("Anzahl bzw. Reihenfolge der Clips in \"SelectedClips\" wurden verändert")]
        public event System.EventHandler SelectedClipsChanged = null;
        [Description("Eigenschaft \"CaretClip\" wurden verändert")]
        public event System.EventHandler CaretClipChanged = null;
        [Description("Eine Clip-Eigenschaft wurde verändert: z.B.: \"VideoStream\". Die Eigenschaft \"MediaClip.Selected\" wird nicht beachtet.")]
        public event System.EventHandler<MediaClipEventArgs> ClipPropertyChanged = null;
        [Description("Ein Clip wurde zu \"BinClips\" hinzugefügt")]
        public event System.EventHandler<MediaClipEventArgs> BinClipAdded = null;
        [Description("Ein Clip wurde aus \"BinClips\" entfernt")]
        public event System.EventHandler<MediaClipEventArgs> BinClipRemoved = null;
        /// <summary>
        /// Raised by the CaretMediaProperty setter when the reference changes and Initialized is
        /// true; CaretMediaServiceChanged works the same way for CaretMediaService.
        /// </summary>
        public event System.EventHandler CaretMediaPropertyChanged = null;
        public event System.EventHandler CaretMediaServiceChanged = null;
        public event System.EventHandler TouchCountChanged = null; // changes whenever data has been modified

        // Serialize
        public event System.EventHandler<SerializeMediaClipEventArgs> SerializeMediaClip = null; // serializes external data per clip
        public event System.EventHandler<SerializeMediaClipEventArgs> DeserializeMediaClip = null; // deserializes external data per clip

        // Persistent
        private MediaServiceComponent mCaretMediaService = null;
        /// <summary>
        /// Property component whose range events write back into the caret clip, and which
        /// PerformUpdateCaretMedia fills from the caret clip.
        /// </summary>
        private MediaPropertyComponent mCaretMediaProperty = null;
        /// <summary>
        /// Only read through CurrentProject, to reach project units for per-clip extra data.
        /// </summary>
        private ProjectManagerComponent mProjectManager = null;
        private MedullaUndoServiceComponentClr mUndoService = null;
        private IMediaClipCollection mBinClips = null;
        private IMediaClipCollection mSelectedClips = null;
        private IMediaClipCollection mBinCaretClips = null; // internal caret clips - special mult-selection support
        /// <summary>
        /// The caret clip is normally a member of BinClips. Removing it from the bin resets this to
        /// null through PerformBinClipRemoved.
        /// </summary>
        private MediaClip mCaretClip = null;
        private bool mMultiSelectEnabled = false;
        private bool mAllowIdenticalFileNames = false;
        private bool mEditTimeRangeForAllClips = false;
        /// <summary>
        /// Changed only through the TouchCount setter, whose only writer is Touch.
        /// </summary>
        private int mTouchCount = 0;

        // dispose
        protected override void Dispose(bool disposing)
        {
            // PrvDispose runs only on explicit disposal; a finalizer call with disposing false
            // touches no managed state here.
            if (disposing)
            {
                PrvDispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Container created by InitializeComponent and disposed with this component.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Defaults runs inside the constructor with Initialized true, so its change events fire
        /// before any outside code could subscribe.
        /// </summary>
        public MediaBinComponent()
        {
            InitializeComponent();
            PrvInit();
        }

        /// <summary>
        /// The container adds the component before Defaults runs. If that gives it a designer site,
        /// DesignMode is true and Defaults raises no events.
        /// </summary>
        public MediaBinComponent(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            PrvInit();
        }

        /// <summary>
        /// Shared by both constructors so that each one starts with fresh, empty, hooked
        /// collections.
        /// </summary>
        private void PrvInit()
        {
            Defaults();
        }

        private void PrvDispose()
        {
            // Disposing blocks the setter events while the properties below are nulled, since
            // clearing them would otherwise notify.
            Disposing = true;
            // All events are cleared first, so the property resets below reach no outside
            // subscriber.
            BinClipsChanged = null;
            // BinCaretClips is dropped before CaretClip is cleared, so the CaretClip setter has no
            // caret set left to clear.
            BinCaretClips = null;
            SelectedClipsChanged = null;
            CaretClipChanged = null;
            ClipPropertyChanged = null;
            BinClipAdded = null;
            BinClipRemoved = null;
            CaretMediaPropertyChanged = null;
            CaretMediaServiceChanged = null;
            TouchCountChanged = null;
            SerializeMediaClip = null;
            DeserializeMediaClip = null;
            // With notifications on, clearing the caret runs PerformUpdateCaretMedia, which closes
            // the still-linked CaretMediaService. That is why CaretMediaService is nulled only
            // afterwards.
            CaretClip = null;
            // The BinClips setter unhooks the bin and every clip in it, clears the old selection
            // collection, and then re-attaches that same collection. The next line therefore
            // detaches the selection again.
            BinClips = null;
            SelectedClips = null;
            CaretMediaService = null;
            ProjectManager = null;
            UndoService = null;
        }

        /// <summary>
        /// Runs the same teardown as Dispose(true), but leaves the internal container and the base
        /// Component undisposed.
        /// </summary>
        public void ObjectDispose()
        {
            PrvDispose();
        }

        //--------------------------------------------------------------------------------------
        // BeginInit and EndInit Workaround

        public void BeginInit()
        {
            // EndInit does not replay what happened in between: changes made while Initialized was
            // false raise no events afterwards, and selection and caret are not rebuilt.
            Initialized = false;
        }

        public void EndInit()
        {
            // Only the flag is restored; a caller that needs the usual events after initialization
            // must raise them itself, for example through RaiseEventsAfterDeserializeClips.
            Initialized = true;
        }


        //--------------------------------------------------------------------------------------
        // Events


        //--------------------------------------------------------------------------------------        
        // Raising

        public void OnCaretMediaServiceChanged(EventArgs e)
        {
            // Each raiser invokes its event only when a handler is attached. The raisers are
            // public so code that suppressed notifications can raise the events by hand
            // afterwards.
            if (CaretMediaServiceChanged != null) CaretMediaServiceChanged(this, e);
        }

        public void OnCaretMediaPropertyChanged(EventArgs e)
        {
            if (CaretMediaPropertyChanged != null) CaretMediaPropertyChanged(this, e);
        }

        public void OnBinClipsChanged(EventArgs e)
        {
            if (BinClipsChanged != null) BinClipsChanged(this, e);
        }

        public void OnSelectedClipsChanged(EventArgs e)
        {
            if (SelectedClipsChanged != null) SelectedClipsChanged(this, e);
        }

        public void OnCaretClipChanged(EventArgs e)
        {
            if (CaretClipChanged != null) CaretClipChanged(this, e);
        }

        /// <summary>
        /// ClipPropertyChanged is raised first, and the bin collection's OnModifiled is called
        /// afterwards with the same arguments. The clip change thus also reaches the collection
        /// side, while this component's own bin handler stays quiet.
        /// </summary>
        public void OnClipPropertyChanged(MediaClipEventArgs e)
        {
            if (ClipPropertyChanged != null) ClipPropertyChanged(this, e);
            if (mBinClips != null)
            {
                try
                {
                    DisableNotifyCount++;
                    // The DisableNotifyCount increment around the collection's modified
                    // notification stops mBinClips_Modifiled from raising BinClipsChanged and
                    // touching again for a change that is only a clip property change.
                    mBinClips.OnModifiled(e);
                }
                finally
                {
                    DisableNotifyCount--;
                }
            }
        }

        /// <summary>
        /// This overload adds one more level to the counter around the raise. ClipPropertyChanged
        /// subscribers therefore run with AreEventsDisabled true, and clip events caused by their
        /// changes are ignored. For example, the counter goes from 0 to 1 here and from 1 to 2 in
        /// the inner call, and both levels are undone in finally blocks.
        /// </summary>
        public void OnClipPropertyChanged(MediaClip clip, string propertyName)
        {
            try
            {
                DisableNotifyCount++;
                OnClipPropertyChanged(new MediaClipEventArgs(clip, propertyName));
            }
            finally
            {
                DisableNotifyCount--;
            }
        }

        /// <summary>
        /// BinClipAdded and BinClipRemoved are raised from the bin's item handlers whenever
        /// Initialized is true, whatever DisableNotifyCount is.
        /// </summary>
        public void OnBinClipAdded(MediaClipEventArgs e)
        {
            if (BinClipAdded != null) BinClipAdded(this, e);
        }

        public void OnBinClipRemoved(MediaClipEventArgs e)
        {
            if (BinClipRemoved != null) BinClipRemoved(this, e);
        }

        public void OnTouchCountChanged(EventArgs e)
        {
            if (TouchCountChanged != null) TouchCountChanged(this, e);
        }

        /// <summary>
        /// Used only when no project units are available, as InternalSerializeMediaClip decides;
        /// the same holds for OnDeserializeMediaClip.
        /// </summary>
        public void OnSerializeMediaClip(SerializeMediaClipEventArgs e)
        {
            if (SerializeMediaClip != null) SerializeMediaClip(this, e);
        }

        public void OnDeserializeMediaClip(SerializeMediaClipEventArgs e)
        {
            if (DeserializeMediaClip != null) DeserializeMediaClip(this, e);
        }


        //--------------------------------------------------------------------------------------
        // Persistent - Properties

        [DefaultValue(typeof(MediaServiceComponent), "null")]
        [Category("Linking")]
        public MediaServiceComponent CaretMediaService
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mCaretMediaService; }
            set
            {
                // Assigning a service neither opens nor closes anything; the caret clip is loaded
                // into it on the next PerformUpdateCaretMedia.
                if (mCaretMediaService != value)
                {
                    mCaretMediaService = value;
                    if (this.Initialized) this.OnCaretMediaServiceChanged(EventArgs.Empty);
                }
            }
        }

        [DefaultValue(typeof(MediaPropertyComponent), "null")]
        [Category("Linking")]
        public MediaPropertyComponent CaretMediaProperty
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mCaretMediaProperty; }
            set
            {
                // The range handlers are moved from the old component to the new one, so only the
                // currently linked property component writes back into the caret clip.
                if (mCaretMediaProperty != value)
                {
                    if (mCaretMediaProperty != null)
                    {
                        mCaretMediaProperty.MediaRangeChanged -= mCaretMediaProperty_MediaRangeChanged;
                        mCaretMediaProperty.MarkRangeChanged -= mCaretMediaProperty_MarkRangeChanged;
                    }
                    mCaretMediaProperty = value;
                    if (mCaretMediaProperty != null)
                    {
                        mCaretMediaProperty.MediaRangeChanged += mCaretMediaProperty_MediaRangeChanged;
                        mCaretMediaProperty.MarkRangeChanged += mCaretMediaProperty_MarkRangeChanged;
                    }
                    if (Initialized) this.OnCaretMediaPropertyChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Copies the standard level's mark range into the caret clip. In sliced mode it also
        /// copies the slice level's mark range into the selected slice. Unlike the media range
        /// handler, this one never spreads to other selected clips.
        /// </summary>
        void mCaretMediaProperty_MarkRangeChanged(object sender, EventArgs e)
        {
            // Handlers skip changes made while notifications are disabled, which includes changes
            // pushed from PerformUpdateCaretMedia's CompactSetup, so values are not written back
            // to the clip in a loop.
            if (Initialized && (DisableNotifyCount == 0) && !DesignMode && CaretClip != null)
            {
                MediaPropertyComponent.TimeLevel tlev = CaretMediaProperty.StdLevel;
                CaretClip.SetMarkInOut(tlev.MarkInTimeCode, tlev.MarkOutTimeCode);
                if (CaretMediaProperty.Sliced)
                {
                    CopyMarkTimeRangeToSlice();
                }
            }
        }

        /// <summary>
        /// Reacts to cut range edits in the property component. The caret clip and, if sliced, its
        /// selected slice take the new range, and with EditTimeRangeForAllClips the other selected
        /// clips receive the same distances from their media edges.
        /// </summary>
        void mCaretMediaProperty_MediaRangeChanged(object sender, EventArgs e)
        {
            if (Initialized && (DisableNotifyCount == 0) && !DesignMode && CaretClip != null)
            {
                MediaPropertyComponent.TimeLevel tlev = CaretMediaProperty.StdLevel;

                // The new cut range is written back to the caret clip first, and the selected
                // slice is updated only when the property is in sliced mode.
                CaretClip.SetCutInOut(tlev.CutInTimeCode, tlev.CutOutTimeCode);
                if (CaretMediaProperty.Sliced)
                {
                    CopyCutTimeRangeToSlice();
                }

                if (EditTimeRangeForAllClips)
                {
                    // The offsets come from ClippedStdLevel, while the caret clip itself received
                    // StdLevel's cut range above.
                    tlev = CaretMediaProperty.ClippedStdLevel;

                    // Offsets are measured from the caret clip's media start and end. For example,
                    // with media 0..100 and a cut of 10..90, cin_off is 10 and cout_off is 10. A
                    // 60-long clip then gets a cut of 10..50.
                    TimeCode cin_off = tlev.CutInTimeCode - tlev.MediaStartTimeCode;
                    TimeCode cout_off = tlev.MediaEndTimeCode - tlev.CutOutTimeCode;

                    // Only selected clips take part, and the caret clip is skipped because it
                    // already holds the new range.
                    foreach (MediaClip clip in SelectedClips)
                    {
                        if (clip != CaretClip)
                        {
                            // Clips whose stream info cannot be obtained are left unchanged,
                            // because their duration is needed for the end offset.
                            if (PerformUpdateClipStreamInfo(clip))
                            {
                                VideoStreamInfo vsi = clip.VideoStreamInf;
                                TimeCode cl_cin = clip.CutInTimeCode;
                                TimeCode cl_cout = clip.CutOutTimeCode;
                                TimeCode msin = cin_off;
                                TimeCode msout = vsi.Duration - cout_off;
                                // The offsets are applied only when they leave a non-empty range,
                                // so a clip shorter than both offsets together keeps its own cut.
                                if (msin < msout)
                                {
                                    // A zero offset means the caret cut sits on the media edge,
                                    // and then the other clip's cut point is left alone.
                                    if ((cin_off.Value != 0) && (msin != cl_cin))
                                    {
                                        clip.CutInTimeCode = msin;
                                    }
                                    if ((cout_off.Value != 0) && (msout != cl_cout))
                                    {
                                        clip.CutOutTimeCode = msout;
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// The setter only stores the manager; no event is raised and nothing is reloaded.
        /// </summary>
        [Category("Linking")]
        [DefaultValue(typeof(ProjectManagerComponent), "null")]
        public ProjectManagerComponent ProjectManager
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mProjectManager; }
            set
            {
                if (mProjectManager != value)
                {
                    mProjectManager = value;
                }
            }
        }

        /// <summary>
        /// When this is null, every add, remove, rename, move, duplicate and paste runs without
        /// opening an undo section. The setter does no equality check and raises no event.
        /// </summary>
        [Category("Linking")]
        [DefaultValue(typeof(MedullaUndoServiceComponentClr), "null")]
        public MedullaUndoServiceComponentClr UndoService
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mUndoService; }
            set
            {
                mUndoService = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMediaClipCollection BinClips
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mBinClips; }
            set
            {
                if (mBinClips != value)
                {
                    // The old SelectedClips instance is kept and reused for the new bin: it is
                    // detached, cleared and re-attached, so subscribers holding that collection
                    // keep a valid reference.
                    IMediaClipCollection selectedClips = this.SelectedClips;
                    try
                    {
                        // Notifications stay suppressed while the old collection is unhooked and
                        // the new one installed, so the caret and selection resets inside this
                        // block raise no events against a half-swapped state.
                        DisableNotifyCount++;

                        // Unhook Old
                        if (mBinClips != null)
                        {
                            // Handlers come off both the collection and every clip in it, so clips
                            // of the old bin stop reporting into this component.
                            mBinClips.Modifiled -= mBinClips_Modifiled;
                            mBinClips.ItemInserted -= mBinClips_ItemInserted;
                            mBinClips.ItemRemoved -= mBinClips_ItemRemoved;
                            mBinClips.ItemRemoving -= mBinClips_ItemRemoving;
                            mBinClips.Reordered -= mBinClips_Reordered;
                            foreach (MediaClip clip in mBinClips) UninstallBinClipHandler(clip);
                        }

                        // Caret Hook
                        if (CaretClip != null)
                        {
                            // While the counter is raised, the CaretClip setter only clears
                            // BinCaretClips. PerformUpdateCaretMedia is therefore called here so
                            // that the caret service closes.
                            CaretClip = null;
                            PerformUpdateCaretMedia();
                        }

                        // SelectedClips must be detached before clearing, otherwise each removal
                        // would reach PerformSelectedClipRemoved, which throws for clips no longer
                        // in BinClips.
                        SelectedClips = null;
                        if (selectedClips != null)
                        {
                            selectedClips.Clear();
                        }

                        // Install New
                        mBinClips = value;
                        // SelectedClips is re-attached only after mBinClips holds the new value,
                        // so its membership checks run against the new bin.
                        SelectedClips = selectedClips;
                        if (mBinClips != null)
                        {
                            // Clips already in the new collection are hooked here the same way
                            // inserted clips are hooked by PerformBinClipAdded.
                            mBinClips.Modifiled += mBinClips_Modifiled;
                            mBinClips.ItemInserted += mBinClips_ItemInserted;
                            mBinClips.ItemRemoved += mBinClips_ItemRemoved;
                            mBinClips.ItemRemoving += mBinClips_ItemRemoving;
                            mBinClips.Reordered += mBinClips_Reordered;
                            foreach (MediaClip clip in mBinClips) InstallBinClipHandler(clip);
                        }
                    }
                    finally
                    {
                        DisableNotifyCount--;
                    }

                    // Change events fire only after the counter is back to zero; a caller that
                    // raised DisableNotifyCount itself gets no events here and must raise them
                    // afterwards.
                    if ((mBinClips != null) && Initialized && !DesignMode && (DisableNotifyCount == 0) && !Disposing)
                    {
                        // The selection is rebuilt from the clips' Selected flags only on this
                        // path. With notifications suppressed, the reused SelectedClips stays
                        // empty until a later SelectedClips assignment rebuilds it with
                        // notifications on.
                        this.OnBinClipsChanged(EventArgs.Empty);
                        UpdateSelectedClipsBySelectedProperty();
                        // The caret falls back to the first selected clip, then to the first bin
                        // clip; on an empty bin only CaretClipChanged is raised.
                        if ((SelectedClips != null) && (SelectedClips.Count > 0)) CaretClip = SelectedClips[0];
                        else if (BinClips.Count > 0) CaretClip = BinClips[0];
                        else this.OnCaretClipChanged(EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the Modifiled and Reordered handlers, the insert and remove handlers ignore
        /// DisableNotifyCount. Clip hooks and selection membership therefore stay in step even
        /// during suppressed bulk changes such as deserialization. This handler works while the
        /// clip is still a member of the bin, so the membership check in PerformSelectedClipRemoved
        /// passes.
        /// </summary>
        void mBinClips_ItemRemoving(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
            {
                PerformBinClipRemoving(e.Item);
            }
        }

        /// <summary>
        /// The clip is unhooked and, if it was the caret, the caret is reset before BinClipRemoved
        /// reaches subscribers.
        /// </summary>
        void mBinClips_ItemRemoved(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
            {
                PerformBinClipRemoved(e.Item);
                OnBinClipRemoved(new MediaClipEventArgs(e.Item));
            }
        }

        /// <summary>
        /// BinClipAdded is raised before PerformBinClipAdded, so subscribers see the new clip
        /// before it has joined SelectedClips and before its handlers are installed.
        /// </summary>
        void mBinClips_ItemInserted(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
            {
                OnBinClipAdded(new MediaClipEventArgs(e.Item));
                PerformBinClipAdded(e.Item);
            }
        }

        /// <summary>
        /// Every unsuppressed bin modification raises BinClipsChanged and then increments
        /// TouchCount.
        /// </summary>
        void mBinClips_Modifiled(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode && (DisableNotifyCount == 0))
            {
                OnBinClipsChanged(e);
                Touch();
            }
        }

        /// <summary>
        /// A reorder changes nothing but the order, so the selection is re-sorted to follow the
        /// bin.
        /// </summary>
        void mBinClips_Reordered(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode && (DisableNotifyCount == 0))
            {
                CorrectSelectedClipOrder();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMediaClipCollection SelectedClips
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mSelectedClips; }
            // With notifications on, assigning a collection replaces its contents with the bin's
            // currently selected clips.
            set
            {
                if (mSelectedClips != value)
                {
                    if (mSelectedClips != null)
                    {
                        mSelectedClips.Modifiled -= mSelectedClips_Modifiled;
                        mSelectedClips.ItemInserted -= mSelectedClips_ItemInserted;
                        mSelectedClips.ItemRemoved -= mSelectedClips_ItemRemoved;
                    }

                    mSelectedClips = value;

                    if (mSelectedClips != null)
                    {
                        mSelectedClips.Modifiled += mSelectedClips_Modifiled;
                        mSelectedClips.ItemInserted += mSelectedClips_ItemInserted;
                        mSelectedClips.ItemRemoved += mSelectedClips_ItemRemoved;
                    }
                    if (Initialized && !DesignMode && (DisableNotifyCount == 0) && !Disposing)
                    {
                        UpdateSelectedClipsBySelectedProperty();
                    }

                }
            }
        }

        /// <summary>
        /// Removing a clip from SelectedClips clears its Selected flag, unless
        /// PerformBinClipRemoving is in progress.
        /// </summary>
        void mSelectedClips_ItemRemoved(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
            {
                PerformSelectedClipRemoved(e.Item);
            }
        }

        /// <summary>
        /// Inserting into SelectedClips sets the clip's Selected flag and may make the clip the
        /// caret.
        /// </summary>
        void mSelectedClips_ItemInserted(object sender, ContainerCollectionItemEventArgs<MediaClip> e)
        {
            if (Initialized)
            {
                PerformSelectedClipAdded(e.Item);
            }
        }

        /// <summary>
        /// The selection is sorted into bin order before SelectedClipsChanged is raised, so
        /// subscribers see it in bin order.
        /// </summary>
        void mSelectedClips_Modifiled(object sender, EventArgs e)
        {
            if (Initialized && !DesignMode && (DisableNotifyCount == 0))
            {
                CorrectSelectedClipOrder();
                OnSelectedClipsChanged(e);
            }
        }

        /// <summary>
        /// Only the CaretClip setter reads this collection. Elsewhere it is only assigned, in
        /// Defaults and PrvDispose.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IMediaClipCollection BinCaretClips
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mBinCaretClips; }
            set
            {
                if (mBinCaretClips != value)
                {
                    // The change is wrapped in the notify counter, which currently has no
                    // observable effect since nothing in the setter raises events.
                    DisableNotifyCount++;
                    mBinCaretClips = value;
                    DisableNotifyCount--;
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MediaClip CaretClip
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mCaretClip; }
            set
            {
                // Assigning the clip that is already the caret does nothing, so reloading the
                // caret media needs an explicit PerformUpdateCaretMedia.
                if (mCaretClip != value)
                {
                    mCaretClip = value;
                    // BinCaretClips mirrors the caret: it is cleared for null, and replaced by the
                    // single clip only when the clip is not already part of a multi-caret set.
                    if (BinCaretClips != null)
                    {
                        if (value == null)
                        {
                            BinCaretClips.Clear();
                        }
                        else if (!BinCaretClips.Contains(value))
                        {
                            BinCaretClips.Exchange(new MediaClip[] { value });
                        }
                    }
                    // With notifications disabled the caret value changes silently; the media
                    // service is not reloaded and no event fires until someone calls
                    // PerformUpdateCaretMedia or RaiseEventsAfterDeserializeClips.
                    if (Initialized && (DisableNotifyCount == 0))
                    {
                        PerformUpdateCaretMedia();
                        this.OnCaretClipChanged(EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// When false, AddMedia and InsertMediaRange clear the bin before adding, so only the newly
        /// added clips remain.
        /// </summary>
        [Description("Mehrere Media-Objekte können verwaltet werden.")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Customize")]
        public bool MultiObjectsEnabled
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMultiObjectsEnabled; }
            set
            {
                mMultiObjectsEnabled = value;
            }
        }
        private bool mMultiObjectsEnabled = true;

        /// <summary>
        /// Read by PerformUpdateCaretMedia after an open attempt on the caret clip.
        /// </summary>
        [Description("Nicht ladbare Medien werden deselektiert: Clip.Media = false")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Customize")]
        public bool DeselectUnloadableMedia
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mDeselectUnloadableMedia; }
            set { mDeselectUnloadableMedia = value; }
        }
        private bool mDeselectUnloadableMedia = true;

        /// <summary>
        /// Used as the selectClip argument by the short AddMedia, InsertMediaRange and
        /// AddMediaRange overloads.
        /// </summary>
        [Description("Neue Clip beim Hinzufügen selektieren festlegen")]
        [DefaultValue(typeof(bool), "true")]
        [Category("Customize")]
        public bool SelectNewClipDefault
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mSelectNewClipDefault; }
            set { mSelectNewClipDefault = value; }
        }
        private bool mSelectNewClipDefault = true;

        /// <summary>
        /// In this class its only effect is in PerformSelectedClipAdded, where the first clip added
        /// to the selection becomes the caret when no caret is set.
        /// </summary>
        [Description("Festlegen, dass mehrere Clips ausgewählt sein können. Dadurch ändert sich das Verhalten.")]
        [DefaultValue(typeof(bool), "false")]
        [Category("Customize")]
        public bool MultiSelectEnabled
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMultiSelectEnabled; }
            set { mMultiSelectEnabled = value; }
        }

        /// <summary>
        /// Read by PrivateAddMedia. When true, adding a file already in the bin creates a second
        /// clip with a unique output name instead of reusing the existing clip.
        /// </summary>
        [Description("Festlegen, dass mehrere gleiche Source-Filenames gelistet werden, indem der Output-Path angepasst wird.")]
        [DefaultValue(typeof(bool), "false")]
        [Category("Customize")]
        public bool AllowIdenticalFileNames
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mAllowIdenticalFileNames; }
            set { mAllowIdenticalFileNames = value; }
        }

        /// <summary>
        /// Read only by the media range handler; mark range edits still affect just the caret clip.
        /// </summary>
        [Description("Trim-Range für alle selektieren Clips relativ zum Start/Ende editieren.")]
        [DefaultValue(typeof(bool), "false")]
        [Category("Customize")]
        public bool EditTimeRangeForAllClips
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mEditTimeRangeForAllClips; }
            set { mEditTimeRangeForAllClips = value; }
        }

        /// <summary>
        /// Written only by DeserializeBinClips. SerializeBinClips writes the value supplied in
        /// ExportMediaClipCollectionInfo, not this field.
        /// </summary>
        private bool mExportMediaEnabled = true;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ExportMediaEnabled
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return mExportMediaEnabled;
            }
            private set
            {
                if (mExportMediaEnabled != value)
                {
                    mExportMediaEnabled = value;
                }
            }
        }

        /// <summary>
        /// The private setter raises TouchCountChanged only when the value actually changes.
        /// </summary>
        public int TouchCount
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mTouchCount; }
            private set
            {
                if (mTouchCount != value)
                {
                    mTouchCount = value;
                    OnTouchCountChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reflects only DisableNotifyCount. It ignores the collections' own
        /// DisableModifyEventCount and the Initialized flag.
        /// </summary>
        public bool AreEventsDisabled
        {
            get { return DisableNotifyCount != 0; }
        }

        private IProject CurrentProject
        {
            get
            {
                if (ProjectManager != null) return ProjectManager.CurrentProject;
                else return null;
            }
        }

        /// <summary>
        /// Null when there is no project manager or current project. In that case per-clip extra
        /// data is exchanged through the Serialize/DeserializeMediaClip events instead.
        /// </summary>
        private IProjectExtensionUnits CurrentUnits
        {
            get
            {
                IProject project = CurrentProject;
                if (project != null)
                {
                    return (IProjectExtensionUnits)project.GetObject(typeof(IProjectExtensionUnits));
                }
                else return null;
            }
        }

        // Partial internal

        private void InstallBinClipHandler(MediaClip clip)
        {
            // This list must match UninstallBinClipHandler one for one; a subscription added here
            // but not removed there keeps a removed clip reporting into this component.
            clip.SelectedChanged += BinClip_SelectedChanged;
            clip.FileNameChanged += BinClip_FileNameChanged;
            clip.TimeRangeChanged += BinClip_TimeRangeChanged;
            clip.OffsetTimeCodeChanged += BinClip_OffsetTimeCodeChanged;
            clip.MediaFileChanged += BinClip_MediaFileChanged;
            clip.VideoStreamChanged += BinClip_VideoStreamChanged;
            clip.StatusChanged += BinClip_StatusChanged;
            clip.TouchCountChanged += BinClip_TouchCountChanged;
            clip.CryptChanged += BinClip_CryptChanged;
            clip.PropertiesChanged += BinClip_PropertiesChanged;
            clip.TimeSlices.Modifiled += BinClipTimeSlices_Modifiled;
            clip.PartsChanged += BinClip_PartsChanged;
        }

        private void UninstallBinClipHandler(MediaClip clip)
        {
            clip.SelectedChanged -= BinClip_SelectedChanged;
            clip.FileNameChanged -= BinClip_FileNameChanged;
            clip.TimeRangeChanged -= BinClip_TimeRangeChanged;
            clip.OffsetTimeCodeChanged -= BinClip_OffsetTimeCodeChanged;
            clip.MediaFileChanged -= BinClip_MediaFileChanged;
            clip.VideoStreamChanged -= BinClip_VideoStreamChanged;
            clip.StatusChanged -= BinClip_StatusChanged;
            clip.TouchCountChanged -= BinClip_TouchCountChanged;
            clip.CryptChanged -= BinClip_CryptChanged;
            clip.PropertiesChanged -= BinClip_PropertiesChanged;
            clip.TimeSlices.Modifiled -= BinClipTimeSlices_Modifiled;
            clip.PartsChanged -= BinClip_PartsChanged;
        }

        /// <summary>
        /// These are the collections' own counters, separate from DisableNotifyCount. Both
        /// collections must be non-null, every call needs a matching EnableModifyEvents, and
        /// callers raise OnModifiled on each collection once afterwards.
        /// </summary>
        private void DisableModifyEvents()
        {
            BinClips.DisableModifyEventCount++;
            SelectedClips.DisableModifyEventCount++;
        }

        private void EnableModifyEvents()
        {
            BinClips.DisableModifyEventCount--;
            SelectedClips.DisableModifyEventCount--;
        }

        /// <summary>
        /// The selection is rebuilt in bin order from the Selected flags. For example, a bin of A,
        /// B, C where B and C are flagged yields a selection of B, C. Without a bin the selection
        /// is just cleared.
        /// </summary>
        private void UpdateSelectedClipsBySelectedProperty()
        {
            if (SelectedClips != null)
            {
                if (BinClips == null) SelectedClips.Clear();
                else
                {
                    List<MediaClip> SClips = new List<MediaClip>();
                    BinClips.ForEach(delegate(MediaClip clip)
                    {
                        if (clip.Selected) SClips.Add(clip);
                    });
                    SelectedClips.Exchange(SClips);
                }
            }
        }

        private void PerformBinClipRemoving(MediaClip clip)
        {
            // While a clip is being removed, the SelectedClips removal must not clear
            // clip.Selected; DisableNotifyCount_SelectedClipProperty blocks that in
            // PerformSelectedClipRemoved, so the clip keeps its flag for undo re-adding.
            DisableNotifyCount++;
            DisableNotifyCount_SelectedClipProperty++;
            if ((SelectedClips != null) && (clip.Selected))
            {
                SelectedClips.Remove(clip);
            }
            DisableNotifyCount_SelectedClipProperty--;
            DisableNotifyCount--;
            // clip.Selected is still true here, so SelectedClipsChanged fires only when a selected
            // clip left the bin.
            if (clip.Selected && Initialized && !DesignMode && (DisableNotifyCount == 0))
            {
                OnSelectedClipsChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Removing the caret clip resets the caret. With notifications on, this closes the caret
        /// media and raises CaretClipChanged.
        /// </summary>
        private void PerformBinClipRemoved(MediaClip clip)
        {
            UninstallBinClipHandler(clip);
            if (clip == CaretClip) CaretClip = null;
        }

        /// <summary>
        /// A clip that arrives already flagged Selected joins SelectedClips. The membership check
        /// in PerformSelectedClipAdded passes because the clip is already in the bin when
        /// ItemInserted is handled.
        /// </summary>
        private void PerformBinClipAdded(MediaClip clip)
        {
            if ((SelectedClips != null) && (clip.Selected))
            {
                SelectedClips.Add(clip);
            }
            InstallBinClipHandler(clip);
        }

        private void PerformSelectedClipRemoved(MediaClip clip)
        {
            // A selected clip must always be a member of BinClips; any insertion into
            // SelectedClips from outside the bin throws.
            if (!BinClips.Contains(clip)) throw new Exception("Clip not Memeber of BinClips");
            // Clearing the flag raises BinClip_SelectedChanged. That handler finds the clip
            // already gone from SelectedClips and removes nothing.
            if ((DisableNotifyCount_SelectedClipProperty == 0) && (clip.Selected)) clip.Selected = false;
        }

        private void PerformSelectedClipAdded(MediaClip clip)
        {
            if (!BinClips.Contains(clip)) throw new Exception("Clip not Memeber of BinClips");
            // Adding to SelectedClips sets clip.Selected, which raises BinClip_SelectedChanged;
            // that handler sees the clip already contained and adds nothing twice.
            if (clip.Selected == false) clip.Selected = true;
            // In multi-select mode the first selected clip becomes the caret when none is set.
            if (MultiSelectEnabled && (CaretClip == null))
            {
                CaretClip = clip;
            }
        }

        /// <summary>
        /// Static helper: it opens the file with a temporary service only when the clip lacks video
        /// stream info. Any failure is swallowed and only reported through the return value.
        /// </summary>
        public static bool PerformUpdateClipStreamInfo(MediaClip clip)
        {
            if (!clip.HasVideoStream)
            {
                // The temporary service is disposed by the using block, and the opened media is
                // closed right after its stream info has been copied.
                using (MediaServiceComponent mediaSv = new MediaServiceComponent())
                {
                    try
                    {
                        if (mediaSv.CanOpenPathExistsCheck(clip))
                        {
                            MediaClip.StatusType stat = mediaSv.OpenFromFileName(clip);
                            if ((stat == MediaClip.StatusType.Ready) && (mediaSv.Media != null))
                            {
                                clip.VideoStreamInf = mediaSv.Media.VideoStreamInf;
                                mediaSv.Media.Close();
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            // The result is whether the clip has stream info after the attempt. A clip that
            // already had it returns true without any file being opened.
            return clip.HasVideoStream;
        }

        public void PerformUpdateCaretMedia()
        {
            // A null caret closes the service, but the property component keeps whatever it last
            // showed.
            if (CaretClip == null)
            {
                if (CaretMediaService != null)
                {
                    CaretMediaService.Close();
                }
            }
            else
            {
                // The service reloads only when another clip is loaded, so repeated calls for the
                // same caret do not reopen the file.
                if ((CaretMediaService != null) && !CaretMediaService.IsClipLoaded(CaretClip))
                {
                    // When the path check fails, the clip is marked Offline, the service records a
                    // media offline error, and the media ID is cleared; no open is attempted.
                    if (!CaretMediaService.CanOpenPathExistsCheck(CaretClip))
                    {
                        Medulla.VerboseWriteLine("File/Dir not exist: " + CaretClip.FileName);
                        CaretClip.Status = MediaClip.StatusType.Offline;
                        CaretMediaService.SetError_MediaOffline(CaretClip.FileName);
                        CaretMediaService.MediaID = Guid.Empty;
                    }
                    else
                    {
                        MediaClip.StatusType OStatus = MediaClip.StatusType.Error;
                        // Unknown becomes Pending during opening; the finally then writes the real
                        // result, and that result is Error if OpenFromFileName throws.
                        if (CaretClip.Status == MediaClip.StatusType.Unknown) CaretClip.Status = MediaClip.StatusType.Pending;
                        try
                        {
                            // Clip events caused by the open are ignored while the counter is
                            // raised, so the open does not raise ClipPropertyChanged.
                            DisableNotifyCount++;
                            OStatus = CaretMediaService.OpenFromFileName(CaretClip);
                        }
                        finally
                        {
                            DisableNotifyCount--;
                            CaretClip.Status = OStatus;

                            // Clips that could not be opened lose their selection when
                            // DeselectUnloadableMedia is set, which also removes them from
                            // SelectedClips.
                            if (DeselectUnloadableMedia && (CaretClip.Selected) && (CaretClip.Status != MediaClip.StatusType.Ready))
                            {
                                CaretClip.Selected = false;
                            }

                        }
                    }
                }

                // This stage runs even when the service did not reload. A repeated call therefore
                // re-synchronizes the property component with the caret clip's ranges.
                if ((CaretMediaProperty != null) && CaretMediaProperty.Online)
                {
                    bool vsinf_updated = false;
                    try
                    {
                        DisableNotifyCount++;

                        // The comparison is taken before the assignment below, because after it
                        // the two would always be equal.
                        if (CaretClip.VideoStreamInf != CaretMediaProperty.VideoStreamInf)
                        {
                            vsinf_updated = true;
                        }

                        CaretClip.MediaFileInf = CaretMediaProperty.MediaFileInf;
                        CaretClip.VideoStreamInf = CaretMediaProperty.VideoStreamInf;


                        // The slice level is reset to an empty level unless the selected slice
                        // exists and is not a folder; a stale slice ID therefore falls back to the
                        // whole clip.
                        MediaPropertyComponent.TimeLevel tlev = new MediaPropertyComponent.TimeLevel(0);

                        if (CaretClip.SelectedSlice != Guid.Empty)
                        {
                            MediaTimeSlice slice = CaretClip.TimeSlices.FindByID(CaretClip.SelectedSlice);
                            if ((slice != null) && !slice.IsFolder)
                            {
                                tlev = CaretMediaProperty.SliceLevel;
                                tlev.MarkRange = slice.MarkTimeRange;
                                tlev.CutRange = slice.SliceTimeRange;
                            }
                        }

                        // The slice level is set before CompactSetup, so the setup sees the
                        // matching slice ranges, or an empty level.
                        CaretMediaProperty.SliceLevel = tlev;
                        CaretMediaProperty.CompactSetup(CaretClip.MediaFileInf, CaretClip.VideoStreamInf,
                            CaretClip.OffsetTimeCode, CaretClip.CutInTimeCode, CaretClip.CutOutTimeCode, CaretClip.MarkInTimeCode, CaretClip.MarkOutTimeCode);
                        // Notifications are disabled while the property is set up, so the
                        // range-changed handlers do not write the same values back into the clip.
                        CaretMediaProperty.GotoInnerCutRange();
                    }
                    finally
                    {
                        DisableNotifyCount--;
                    }

                    // The VideoStream event is raised by hand after the counter drops, because the
                    // assignment above happened with notifications suppressed.
                    if (vsinf_updated) BinClip_VideoStreamChanged(CaretClip, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The three ref flags are only ever set to true, never reset. Repeated calls therefore add
        /// them up, which lets InsertMediaRange raise one event per kind at the end. The method
        /// returns either the existing clip found by file name or the newly created one.
        /// </summary>
        private MediaClip PrivateAddMedia(int insertIndex,
            string fileName, bool select, bool setCaret, TimeCode cutInTC, TimeCode cutOutTC,
            ref bool binModified, ref bool selectedModified, ref bool caretModified)
        {
            MediaClip oldClip = BinClips.FindByFileName(fileName);
            MediaClip oldcaretClip = CaretClip;
            string auto_outputFileName = null;

            // With AllowIdenticalFileNames a second clip for the same source gets a unique output
            // name, rather than the existing clip being reused.
            if ((oldClip != null) && AllowIdenticalFileNames)
            {
                auto_outputFileName = MediaClipCollection.FindUniqueOutputFileName(BinClips, fileName);
                oldClip = null;
            }

            // Undo
            bool performUndo = false;
            bool undoStarted = false;
            bool withHistory = false;

            try
            {
                if (oldClip == null)
                {
                    oldClip = new MediaClip(fileName, auto_outputFileName);
                    // Setting Selected before the insert lets PerformBinClipAdded put a selected
                    // clip straight into SelectedClips.
                    oldClip.Selected = select;

                    // TimeCode.Disabled means "keep the clip's default cut point".
                    if (cutInTC != TimeCode.Disabled) oldClip.CutInTimeCode = cutInTC;
                    if (cutOutTC != TimeCode.Disabled) oldClip.CutOutTimeCode = cutOutTC;

                    // An out-of-range index, including -1, appends at the end.
                    if ((insertIndex < 0) || (insertIndex >= BinClips.Count)) BinClips.Add(oldClip);
                    else BinClips.Insert(insertIndex, oldClip);

                    // Selected is set again after insertion, because it must take effect while the
                    // clip is in the bin, where the handlers sync it into SelectedClips.
                    oldClip.Selected = select;
                    binModified = true;
                    if (select) selectedModified = true;

                    //--------------
                    // Undo History
                    if (UndoService != null)
                    {
                        UndoService.BeginSection("Add Media");
                        undoStarted = true;

                        // The undo text depends on whether the undo service already knows this
                        // file: import text when it does, add text when it does not.
                        withHistory = UndoService.HasMediaHistory(oldClip.FileName);
                        UndoService.AddTextCmd(withHistory ? MediaParam.UndoText_ImportMedia : MediaParam.UndoText_AddMedia, oldClip.OutputFileName);

                        // The memento order matters for undo: the clip, then the bin order, then
                        // the caret. Each one snapshots its state when it is added.
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, oldClip, UndoCmd.AddClip));
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                        performUndo = true;
                        if (withHistory)
                        {
                            UndoService.AddMediaHistory(oldClip.FileName);
                        }
                    }

                }
                else
                {
                    // check if activatable
                    if ((oldClip.Status != MediaClip.StatusType.Ready) && (oldClip.Status != MediaClip.StatusType.Unknown)) select = false;
                    if (oldClip.Selected != select) selectedModified = true;
                    oldClip.Selected = select;
                }

                // The caret is set even when the clip was reused. Inside InsertMediaRange the
                // setter runs with notifications suppressed, so the caret reload is left to that
                // method.
                if (setCaret)
                {
                    if (oldcaretClip != oldClip) caretModified = true;
                    CaretClip = oldClip;
                }
            }
            finally
            {
                // The section is committed once all mementos are recorded. An exception before
                // that point discards it.
                if (UndoService != null)
                {
                    if (undoStarted)
                    {
                        if (performUndo) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }
                }
            }

            return oldClip;
        }

        /// <summary>
        /// The undo section is opened before the try block, so the finally always closes exactly
        /// the section it began.
        /// </summary>
        private void PrivateRemMedia(MediaClip clip)
        {
            bool performUndo = false;

            if (UndoService != null) UndoService.BeginSection("Remove Media");
            try
            {
                if (UndoService == null)
                {
                    // Without an undo service the clip is simply removed.
                    BinClips.Remove(clip);
                }
                else
                {
                    UndoService.AddTextCmd(MediaParam.UndoText_RemMedia, clip.OutputFileName);
                    // The order and caret snapshots are taken before removal so that undo can
                    // restore them. The RemClip memento follows the removal, and during undo it is
                    // replayed first.
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                    BinClips.Remove(clip);
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.RemClip));
                    performUndo = true;
                }
            }
            finally
            {
                if (UndoService != null)
                {
                    if (performUndo) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }
        }

        private void CorrectClipOrder(IMediaClipCollection clips)
        {
            if (clips == null) throw new NullReferenceException("clips");
            if (BinClips == null) throw new NullReferenceException("BinClips");

            // The bin is already in its own order.
            if (clips == BinClips) return;

            // Clips are keyed by their bin index, so duplicates in the collection throw on Add.
            // The result follows the bin order, for example bin indexes 4, 1, 7 become 1, 4, 7.
            SortedList<int, MediaClip> sortMap = new SortedList<int, MediaClip>();
            for (int i = 0; i < clips.Count; i++)
            {
                int idx = BinClips.IndexOf(clips[i]);
                if (idx < 0) throw new Exception("clip not member of BinClips");
                sortMap.Add(idx, clips[i]);
            }

            // OrderedExchange receives the clips sorted by bin index, because SortedList
            // enumerates its values in key order.
            clips.OrderedExchange(sortMap.Values);
        }

        private void CorrectSelectedClipOrder()
        {
            if (SelectedClips != null) CorrectClipOrder(SelectedClips);
        }

        private void InternalSerializeMediaClip(SerializeMediaClipEventArgs e)
        {
            IProjectExtensionUnits Units = CurrentUnits;
            if (Units != null)
            {
                // With a project, per-clip extra data lives in the project units keyed by clip
                // GID. Without one, the Serialize/DeserializeMediaClip events are used instead.
                object Unit = Units.GetUnit(e.Clip.GID, false);
                // A clip without a unit contributes no data entry.
                if (Unit != null)
                {
                    ComObject VObj = ComObject.FromIValue(Unit);
                    VObj = MedullaSerialization.AutoSaveObject(VObj);
                    e.Values.SetValue(Medulla.ValueKey_Data, VObj);
                }
            }
            else
            {
                this.OnSerializeMediaClip(e);
            }
        }

        /// <summary>
        /// The stored data becomes the unit of the clip in e.Clip. For a duplicate or a paste, that
        /// is the new clip's GID, so the extra data ends up on the new clip.
        /// </summary>
        private void InternalDeserializeMediaClip(SerializeMediaClipEventArgs e)
        {
            IProjectExtensionUnits Units = CurrentUnits;
            if (Units != null)
            {
                if (e.Values.Contains(Medulla.ValueKey_Data, Guid.Empty))
                {
                    ComObject VObj = e.Values.GetValue(Medulla.ValueKey_Data);
                    VObj = MedullaSerialization.AutoLoadObject(VObj);
                    Units.SetUnit(e.Clip.GID, VObj);
                }
            }
            else
            {
                this.OnDeserializeMediaClip(e);
            }
        }

        private void InternalDeserializeClips(MedullaSerialization sr, ImportMediaClipCollectionInfo inf)
        {
            try
            {
                // Collection events are suppressed during bulk loading, and a single Modifiled is
                // raised on each collection afterwards.
                DisableModifyEvents();
                BinClips.DeserializeValue(sr, inf);
            }
            finally
            {
                EnableModifyEvents();
            }
            // These explicit Modifiled calls reach this component's collection handlers, which
            // still do nothing while DisableNotifyCount is above zero.
            BinClips.OnModifiled(EventArgs.Empty);
            SelectedClips.OnModifiled(EventArgs.Empty);
        }

        private void InternalDeserializeClips(ValueSet vs, ImportMediaClipCollectionInfo inf)
        {
            try
            {
                DisableModifyEvents();
                BinClips.DeserializeCollection(vs, inf);
            }
            finally
            {
                EnableModifyEvents();
            }
            BinClips.OnModifiled(EventArgs.Empty);
            SelectedClips.OnModifiled(EventArgs.Empty);
        }

        /// <summary>
        /// Serializing and then deserializing with the same arguments, after switching Clip to the
        /// target, copies fromClip's extra data to toClip. The value set is disposed when the copy
        /// ends.
        /// </summary>
        private void CopyExternalClipDataBySerializer(MediaClip fromClip, MediaClip toClip, bool moveExtraData)
        {
            SerializeMediaClipEventArgs sargs = new SerializeMediaClipEventArgs();
            using (ValueSet set = fromClip.CreateAsValueSet(null))
            {
                sargs.Clip = fromClip;
                sargs.Values = set;
                InternalSerializeMediaClip(sargs);
                sargs.Clip = toClip;
                InternalDeserializeMediaClip(sargs);
            }
        }

        /// <summary>
        /// Writes the property's slice-level mark range into the caret clip's selected slice.
        /// Missing slices and folders are skipped.
        /// </summary>
        private void CopyMarkTimeRangeToSlice()
        {
            if ((CaretMediaProperty != null) && (CaretClip != null) && (CaretClip.SelectedSlice != Guid.Empty))
            {
                MediaTimeSlice slice = CaretClip.TimeSlices.FindByID(CaretClip.SelectedSlice);
                if ((slice != null) && !slice.IsFolder)
                {
                    MediaPropertyComponent.TimeLevel tlev = CaretMediaProperty.SliceLevel;
                    CaretClip.TimeSlices.SetMarkTimeRange(CaretClip.SelectedSlice, tlev.MarkRange);
                }
            }
        }

        /// <summary>
        /// Same as CopyMarkTimeRangeToSlice, but for the cut range.
        /// </summary>
        private void CopyCutTimeRangeToSlice()
        {
            if ((CaretMediaProperty != null) && (CaretClip != null) && (CaretClip.SelectedSlice != Guid.Empty))
            {
                MediaTimeSlice slice = CaretClip.TimeSlices.FindByID(CaretClip.SelectedSlice);
                if ((slice != null) && !slice.IsFolder)
                {
                    MediaPropertyComponent.TimeLevel tlev = CaretMediaProperty.SliceLevel;
                    CaretClip.TimeSlices.SetSliceTimeRange(CaretClip.SelectedSlice, tlev.CutRange);
                }
            }
        }

        /// <summary>
        /// Snapshot of the current order as clip GIDs, used by the ClipOrder memento.
        /// </summary>
        private static Guid[] GetClipOrderIds(IMediaClipCollection clips)
        {
            Guid[] ids = new Guid[clips.Count];
            for (int i = 0; i < clips.Count; i++)
            {
                ids[i] = clips[i].GID;
            }
            return ids;
        }

        private static void ApplyClipOrderIDs(IMediaClipCollection clips, Guid[] ids)
        {
            // The collection must hold exactly the stored clips, since any count mismatch or
            // unknown ID throws before the order is changed.
            if (clips.Count != ids.Length) throw new Exception("wrong count");

            List<MediaClip> orderedClips = new List<MediaClip>();
            foreach (Guid clipID in ids)
            {
                MediaClip clip = clips.FindByGID(clipID);
                if (clip == null) throw new Exception("unk. ID");
                orderedClips.Add(clip);
            }

            // Reached only after every ID has been resolved, so a failure leaves the order
            // unchanged.
            clips.OrderedExchange(orderedClips);
        }

        //--------------------------------------------------------------------------------------
        // Call these when IMediaClipCollection's notify is disabled, to call OnBinClipsChanged 
        // etc when it's time If you're using this service component in custom deserialization routine please call these afterwards
        
        // Disable/Enable events
        public void DisableNotify()
        {
            // Must be balanced by EnableNotify; RaiseEventsAfterDeserializeClips can then raise
            // the events that were skipped.
            DisableNotifyCount++;
        }

        public void EnableNotify()
        {
            DisableNotifyCount--;
        }

        /// <summary>
        /// This raises nothing while notifications are still disabled, so the matching EnableNotify
        /// must come first.
        /// </summary>
        public void RaiseEventsAfterDeserializeClips()
        {
            if (DisableNotifyCount == 0)
            {
                this.OnBinClipsChanged(EventArgs.Empty);
                // The caret media is reloaded before CaretClipChanged, so subscribers find the
                // service and property component already updated.
                PerformUpdateCaretMedia();
                this.OnCaretClipChanged(EventArgs.Empty);
            }
        }

        // Misc

        public void Touch()
        {
            // Called for unsuppressed bin modifications and for clip touch changes.
            TouchCount++;
        }

        /// <summary>
        /// Collections are created silently, and the events are then raised once for the empty
        /// state.
        /// </summary>
        public void Defaults()
        {
            try
            {
                DisableNotifyCount++;

                // With the counter raised, the BinClips setter hooks the new collection but skips
                // selection rebuild and caret choice. On a later call, the old selection instance
                // is briefly reused by the BinClips setter and then replaced on the next line.
                BinClips = new MediaClipCollection();
                SelectedClips = new MediaClipCollection();
                BinCaretClips = new MediaClipCollection();
            }
            finally
            {
                DisableNotifyCount--;
            }

            if (Initialized && !DesignMode)
            {
                OnBinClipsChanged(EventArgs.Empty);
                OnSelectedClipsChanged(EventArgs.Empty);
            }
        }

        //--------------------------------------------------------------------------------------
        // Bin Stuff

        // intern
        public enum UndoCmd
        {
            /// <summary>
            /// Chooses which state a memento snapshots in Initialize and what Undo and Redo change.
            /// </summary>
            Unknown = 0,
            AddClip,
            RemClip,
            CaretClip,
            ClipOrder,
            RenameClip,
        }

        // intern
        public class UndoMementoClip : IUndoMementoWrapperClr
        {
            /// <summary>
            /// Only one of Clip and Clips is set by each constructor. The CaretClip memento fills
            /// Clip itself in Initialize, and IDs and Text0 hold the snapshots that the swaps
            /// exchange.
            /// </summary>
            private MediaBinComponent Bin;
            private IMediaClipCollection Clips;
            private MediaClip Clip;
            private Guid[] IDs;
            private string Text0;
            private UndoCmd Cmd;

            public UndoMementoClip(MediaBinComponent bin, MediaClip clip, UndoCmd cmd)
            {
                Bin = bin;
                Clip = clip;
                Cmd = cmd;
            }

            public UndoMementoClip(MediaBinComponent bin, IMediaClipCollection clips, UndoCmd cmd)
            {
                Bin = bin;
                Clips = clips;
                Cmd = cmd;
            }

            public UndoMementoClip(MediaBinComponent bin, UndoCmd cmd)
            {
                Bin = bin;
                Cmd = cmd;
            }

            /// <summary>
            /// Add appends at the end of the bin. The original position is restored by the
            /// ClipOrder memento recorded in the same section.
            /// </summary>
            private void CmdAdd()
            {
                Bin.BinClips.Add(Clip);
                // Redoing an add or undoing a remove always selects the clip, whatever its
                // selection was before.
                Clip.Selected = true;
            }

            private void CmdRem()
            {
                Bin.BinClips.Remove(Clip);
            }

            /// <summary>
            /// On the first call the current order is captured. Each later call applies the stored
            /// order and keeps the one it replaced, so undo and redo both toggle.
            /// </summary>
            private void CmdSwapClipOrder()
            {
                // Initialize calls this too, so the first snapshot is the order before the
                // operation.
                if (IDs == null) IDs = GetClipOrderIds(Clips);
                else
                {
                    Guid[] ids = GetClipOrderIds(Clips);
                    ApplyClipOrderIDs(Clips, IDs);
                    IDs = ids;
                }
            }

            private void CmdInitCaretClip()
            {
                Clip = Bin.CaretClip;
            }

            /// <summary>
            /// Undo and Redo both swap, so each call toggles between the caret before and the caret
            /// after the operation.
            /// </summary>
            private void CmdSwapCaretClip()
            {
                MediaClip clip = Bin.CaretClip;
                Bin.CaretClip = Clip;
                Clip = clip;
            }

            /// <summary>
            /// The old output name is captured here, and each later swap exchanges it with the
            /// current name.
            /// </summary>
            private void CmdInitRenameClip()
            {
                Text0 = Clip.OutputFileName;
            }

            private void CmdSwapRenameClip()
            {
                string txt = Clip.OutputFileName;
                Clip.OutputFileName = Text0;
                Text0 = txt;
            }

            #region IUndoMempt Members

            public void Distroy()
            {
                // not needed
            }

            /// <summary>
            /// Returns 0 in every case. AddClip and RemClip need no snapshot, because they hold the
            /// clip itself.
            /// </summary>
            public int Initialize()
            {
                switch (Cmd)
                {
                    case UndoCmd.CaretClip: CmdInitCaretClip(); break;
                    case UndoCmd.RenameClip: CmdInitRenameClip(); break;
                    case UndoCmd.ClipOrder: CmdSwapClipOrder(); break;
                }
                return 0;
            }

            public int Redo()
            {
                switch (Cmd)
                {
                    case UndoCmd.AddClip: CmdAdd(); break;
                    case UndoCmd.RemClip: CmdRem(); break;
                    case UndoCmd.ClipOrder: CmdSwapClipOrder(); break;
                    case UndoCmd.CaretClip: CmdSwapCaretClip(); break;
                    case UndoCmd.RenameClip: CmdSwapRenameClip(); break;
                }
                return 0;
            }

            /// <summary>
            /// AddClip and RemClip mirror each other: undoing an add removes the clip, and undoing
            /// a remove adds it back.
            /// </summary>
            public int Undo()
            {
                switch (Cmd)
                {
                    case UndoCmd.AddClip: CmdRem(); break;
                    case UndoCmd.RemClip: CmdAdd(); break;
                    case UndoCmd.ClipOrder: CmdSwapClipOrder(); break;
                    case UndoCmd.CaretClip: CmdSwapCaretClip(); break;
                    case UndoCmd.RenameClip: CmdSwapRenameClip(); break;
                }
                return 0;
            }

            #endregion
        }

        public void ClearBin(bool withUndo = true)
        {
            if (BinClips != null)
            {
                // The caret is cleared before any removal, so the caret media closes once up front
                // rather than during a removal.
                CaretClip = null;
                if ((UndoService == null) || !withUndo)
                {
                    BinClips.Clear();
                }
                else
                {
                    // With undo, clips are removed one by one so that each removal gets its own
                    // undoable section.
                    while (BinClips.Count > 0)
                    {
                        PrivateRemMedia(BinClips[0]);
                    }
                }
            }
        }

        /// <summary>
        /// An empty file name throws. The change flags are discarded here, because outside
        /// InsertMediaRange the bin and caret handlers raise their events themselves.
        /// </summary>
        public MediaClip AddMedia(string fileName, bool selectClip, bool setCaret, bool clearFirst, TimeCode cutInTC, TimeCode cutOutTC)
        {
            if (String.IsNullOrEmpty(fileName)) throw new Exception("fileName is empty");
            if (BinClips == null) throw new NullReferenceException("BinClips");

            if (clearFirst || !MultiObjectsEnabled) ClearBin();

            bool binModified = false;
            bool selectedModified = false;
            bool caretModified = false;

            return PrivateAddMedia(-1, fileName, selectClip, setCaret, cutInTC, cutOutTC, ref binModified, ref selectedModified, ref caretModified);
        }

        public MediaClip AddMedia(string fileName, bool selectClip, bool setCaret, bool clearFirst)
        {
            return AddMedia(fileName, selectClip, setCaret, clearFirst, TimeCode.Disabled, TimeCode.Disabled);
        }

        public MediaClip AddMedia(string fileName)
        {
            return AddMedia(fileName, SelectNewClipDefault, true, false);
        }

        public void InsertMediaRange(int insertIndex, IEnumerable<string> fileNames, bool selectClip, bool setCaret, bool clearFirst)
        {
            if (BinClips == null) throw new NullReferenceException("BinClips");
            if (clearFirst || !MultiObjectsEnabled) ClearBin();
            bool binModified = false;
            bool selectedModified = false;
            bool caretModified = false;

            try
            {
                // Per-item events are suppressed, and each kind is raised once after the loop if
                // anything changed.
                DisableNotifyCount++;
                foreach (string s in fileNames)
                {
                    PrivateAddMedia(insertIndex, s, selectClip, setCaret, TimeCode.Disabled, TimeCode.Disabled, ref binModified, ref selectedModified, ref caretModified);
                    // Only the first file of the range may take the caret.
                    setCaret = false;
                    // A non-negative index moves forward so files keep their order. For example,
                    // index 2 with files x and y puts x at 2 and y at 3, while with -1 both are
                    // appended in order.
                    if (insertIndex >= 0) insertIndex++;
                }
            }
            finally
            {
                DisableNotifyCount--;
            }

            // Each event is raised at most once, and only when some file changed that part of the
            // state.
            if (binModified) OnBinClipsChanged(EventArgs.Empty);
            if (selectedModified) OnSelectedClipsChanged(EventArgs.Empty);
            if (caretModified)
            {
                PerformUpdateCaretMedia();
                OnCaretClipChanged(EventArgs.Empty);
            }
        }

        public void AddMediaRange(IEnumerable<string> fileNames, bool selectClip, bool setCaret, bool clearFirst)
        {
            InsertMediaRange(-1, fileNames, selectClip, setCaret, clearFirst);
        }

        public void InsertMediaRange(int insertIndex, IEnumerable<string> fileNames)
        {
            InsertMediaRange(insertIndex, fileNames, SelectNewClipDefault, true, false);
        }

        public void AddMediaRange(IEnumerable<string> fileNames)
        {
            AddMediaRange(fileNames, SelectNewClipDefault, true, false);
        }

        public void RemoveSelectedClips()
        {
            // Without a selection the caret clip is removed.
            if (SelectedClips.Count > 0)
            {
                // The selection is copied to an array first, because each removal also removes the
                // clip from SelectedClips during the loop.
                RemoveMediaRange(SelectedClips.ToArray());
            }
            else if (CaretClip != null)
            {
                RemoveMedia(CaretClip);
            }
            // Once the caret has been removed, the first remaining clip becomes the caret.
            if ((CaretClip == null) && (BinClips.Count != 0))
            {
                CaretClip = BinClips[0];
            }
        }

        /// <summary>
        /// Clips not in the bin are ignored rather than reported.
        /// </summary>
        public void RemoveMedia(MediaClip clip)
        {
            if ((clip != null) && BinClips.Contains(clip))
            {
                PrivateRemMedia(clip);
            }
        }

        public void RemoveMediaRange(MediaClip[] clips)
        {
            foreach (MediaClip clip in clips)
            {
                if (BinClips.Contains(clip))
                {
                    PrivateRemMedia(clip);
                }
            }
        }

        /// <summary>
        /// For example, in a bin of A, B, C a caret on C returns null and a caret not in the bin
        /// returns A.
        /// </summary>
        public MediaClip GetNextOrFirstClip()
        {
            if ((BinClips == null) || (BinClips.Count == 0)) return null;
            if (CaretClip == null) return BinClips[0];
            int idx = BinClips.IndexOf(CaretClip);
            if (idx < 0) return BinClips[0];
            idx++;
            if (idx < BinClips.Count) return BinClips[idx];
            else return null; // not cyclic
        }

        /// <summary>
        /// For example, in a bin of A, B, C a caret on A returns null and a caret not in the bin
        /// returns C.
        /// </summary>
        public MediaClip GetPredOrLastClip()
        {
            if ((BinClips == null) || (BinClips.Count == 0)) return null;
            if (CaretClip == null) return BinClips[BinClips.Count - 1];
            int idx = BinClips.IndexOf(CaretClip);
            if (idx < 0) return BinClips[BinClips.Count - 1];
            idx--;
            if (idx >= 0) return BinClips[idx];
            else return null; // not cyclic            
        }

        /// <summary>
        /// Unknown slice IDs are ignored. ClipPropertyChanged with "SelectedSlice" is raised even
        /// when no property component is linked.
        /// </summary>
        public void SelectTimeSlice(MediaClip clip, Guid sliceID)
        {
            if (clip != null)
            {
                MediaTimeSlice slice = clip.TimeSlices.FindByID(sliceID);

                // Guid.Empty selects the root, and then a null slice is passed to SetTimeLevel.
                if ((slice != null) || (sliceID == Guid.Empty)) // root is Guid.Empty
                {
                    if (clip.SelectedSlice != sliceID)
                    {
                        clip.SelectedSlice = sliceID;

                        if (CaretMediaProperty != null) CaretMediaProperty.SetTimeLevel(slice);

                        OnClipPropertyChanged(clip, "SelectedSlice");
                    }
                }
            }
        }

        public void SelectCaretClipTimeSlice(Guid sliceID)
        {
            SelectTimeSlice(CaretClip, sliceID);
        }

        /// <summary>
        /// Does nothing when the caret has no predecessor slice; SelectNextTimeSlice behaves the
        /// same way at the other end.
        /// </summary>
        public void SelectPredTimeSlice()
        {
            if (CaretClip != null)
            {
                MediaTimeSlice slice = CaretClip.TimeSlices.PredSlice(CaretClip.SelectedSlice);
                if (slice != null)
                {
                    SelectCaretClipTimeSlice(slice.ID);
                }
            }
        }

        public void SelectNextTimeSlice()
        {
            if (CaretClip != null)
            {
                MediaTimeSlice slice = CaretClip.TimeSlices.SuccSlice(CaretClip.SelectedSlice);
                if (slice != null)
                {
                    SelectCaretClipTimeSlice(slice.ID);
                }
            }
        }

        /// <summary>
        /// Returns false at the first clip; there is no wrap-around.
        /// </summary>
        public bool SelectPredOrFirstClip()
        {
            MediaClip clip = GetPredOrLastClip();
            if (clip != null) CaretClip = clip;
            return clip != null;
        }

        public bool SelectNextOrFirstClip()
        {
            MediaClip clip = GetNextOrFirstClip();
            if (clip != null) CaretClip = clip;
            return clip != null;
        }

        /// <summary>
        /// Only fills an empty caret; an existing caret is kept.
        /// </summary>
        public void AutoChooseCaretClip()
        {
            if ((BinClips.Count > 0) && (CaretClip == null)) CaretClip = BinClips[0];
        }

        public bool CanRenameOutputFileName(MediaClip clip, string newFileName)
        {
            if (clip == null) throw new NullReferenceException("clip");
            if (BinClips == null) throw new NullReferenceException("BinClips");
            if (String.IsNullOrEmpty(newFileName)) return false;
            // The second argument of ContainsOutputFileName is passed as true here; its meaning is
            // defined by the collection.
            return !BinClips.ContainsOutputFileName(newFileName, true);
        }

        public bool RenameOutputFileName(MediaClip clip, string newFileName)
        {
            if (clip == null) throw new NullReferenceException("clip");
            if (BinClips == null) throw new NullReferenceException("BinClips");

            if (String.IsNullOrEmpty(newFileName)) return false;

            if (BinClips.ContainsOutputFileName(newFileName, true)) return false;
            // The new name keeps the clip's output directory and the output's extension. For
            // example, an output at d\a.mov with newFileName "b" becomes d\b.mov.
            string fileName = Path.Combine(Path.GetDirectoryName(clip.OutputFileName), newFileName);
            string extension = Path.GetExtension(clip.OutputFileName);
            if (!String.IsNullOrEmpty(extension))
            {
                fileName = Path.ChangeExtension(fileName, extension);
            }

            bool performUndo = false;
            if (UndoService != null) UndoService.BeginSection("Rename Media");
            try
            {
                if (UndoService != null)
                {
                    UndoService.AddTextCmd(MediaParam.UndoText_RenameMedia, newFileName);
                    // The RenameClip memento is registered before OutputFileName changes, and its
                    // swap exchanges the stored name with the current one.
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.RenameClip));
                    performUndo = true;
                }

                // A name equal to the source path clears OutputFileName instead of storing a
                // duplicate.
                if (clip.FileName == fileName)
                {
                    clip.OutputFileName = null;
                }
                else
                {
                    clip.OutputFileName = fileName;
                }
            }
            finally
            {
                if (UndoService != null)
                {
                    if (performUndo) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns null when there is no caret clip. The clone gets a unique output name and, when
        /// valid bounds are given, their start and end as its cut range. It is then placed right
        /// after the original.
        /// </summary>
        public MediaClip DuplicateCaretClip(bool selectNewClip, bool moveExtraData, TimeBounds timeBounds)
        {
            MediaClip clip = CaretClip;
            MediaClip myClip = null;
            if (clip != null)
            {
                bool performUndo = false;
                if (UndoService != null) UndoService.BeginSection("Duplicate Media");
                try
                {
                    // Modify events stay off until the clone is fully set up, added and moved next
                    // to the original; one Modifiled per collection follows.
                    DisableModifyEvents();
                    myClip = clip.Clone();
                    myClip.OutputFileName = MediaClipCollection.FindUniqueOutputFileName(BinClips, myClip.FileName);

                    if (!TimeBounds.IsDisabledOrInvalid(timeBounds))
                    {
                        myClip.CutInTimeCode = timeBounds.Start;
                        myClip.CutOutTimeCode = timeBounds.End;
                    }

                    CopyExternalClipDataBySerializer(clip, myClip, moveExtraData);
                    BinClips.Add(myClip);
                    BinClips.MoveAfter(myClip, clip);
                    if (UndoService != null)
                    {
                        // As in PrivateAddMedia, the mementos follow the add, so the order snapshot
                        // holds the clip when undo replays them in reverse.
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, myClip, UndoCmd.AddClip));
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                        UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                        performUndo = true;
                    }

                    if (selectNewClip)
                    {
                        // Adding to SelectedClips sets the clone's Selected flag through
                        // PerformSelectedClipAdded before it becomes the caret.
                        SelectedClips.Add(myClip);
                        CaretClip = myClip;
                    }
                }
                finally
                {
                    if (UndoService != null)
                    {
                        if (performUndo) UndoService.CommitSection();
                        else UndoService.DiscardSection();
                    }

                    EnableModifyEvents();
                }
                // Modify events are back on here, so these calls deliver the single bin and
                // selection change for the whole duplicate.
                BinClips.OnModifiled(EventArgs.Empty);
                if (selectNewClip) SelectedClips.OnModifiled(EventArgs.Empty);
            }
            return myClip;
        }

        public MediaClip DuplicateCaretClip(bool selectNewClip)
        {
            return DuplicateCaretClip(selectNewClip, false, TimeBounds.Disabled);
        }

        /// <summary>
        /// Nothing is written for an empty bin. The caret GID and the export flag go into the
        /// writer's metadata, and the export flag is written only when there is a caret.
        /// </summary>
        public void SerializeBinClips(MedullaSerialization writer, ExportMediaClipCollectionInfo info)
        {
            if (BinClips.Count > 0)
            {
                using (MedullaSerialization sw = new MedullaSerialization())
                {
                    sw.CreateEnum(writer, MediaParam.ID_BinClips);
                    BinClips.SerializeValue(sw, info);

                    if (CaretClip != null)
                    {
                        ValueSetObject set = writer.ObtainMetas();
                        if (set != null)
                        {
                            set.SetGuid(MediaParam.ID_ClipID, CaretClip.GID);
                            if (info != null && info.ExportMediaEnabled.HasValue) set.SetBool(MediaParam.ID_ExportMediaEnabled, info.ExportMediaEnabled.Value);
                        }
                    }

                    sw.CommitFinished();
                }
            }
        }

        public void SerializeBinClips(MedullaSerialization writer)
        {
            SerializeBinClips(writer, null);
        }

        public void DeserializeBinClips(MedullaSerialization reader, ImportMediaClipCollectionInfo inf)
        {
            using (MedullaSerialization sr = new MedullaSerialization())
            {
                // When the stored data has no bin section, the bin is cleared.
                if (sr.OpenIfExist(reader, MediaParam.ID_BinClips))
                {
                    InternalDeserializeClips(sr, inf);
                    // The caret and the export flag are restored only when the import info asks
                    // for it.
                    if ((inf != null) && (inf.SetCaretClip))
                    {
                        ValueSetObject sr_metas = reader.ObtainMetas();
                        if (sr_metas != null)
                        {
                            if (sr_metas.ContainsGuid(MediaParam.ID_ClipID))
                            {
                                Guid caretGID = sr_metas.GetGuid(MediaParam.ID_ClipID);
                                MediaClip caretClip = BinClips.FindByGID(caretGID);
                                if (caretClip != null)
                                {
                                    CaretClip = caretClip;
                                }
                            }

                            // ExportMediaEnabled defaults to true when the meta value is absent,
                            // and it is only read when the caret is restored.
                            if (!sr_metas.ContainsBool(MediaParam.ID_ExportMediaEnabled))
                                ExportMediaEnabled = true;
                            else
                                ExportMediaEnabled = sr_metas.GetBool(MediaParam.ID_ExportMediaEnabled);
                        }
                    }
                }
                else
                {
                    BinClips.Clear();
                }
            }
        }

        /// <summary>
        /// Each imported clip is matched by its new GID and given its extra data from its own value
        /// set. A missing clip or value set throws after the clips have already been loaded.
        /// </summary>
        public void DeserializeBinClips(ValueSet vs, ImportMediaClipCollectionInfo inf)
        {
            SerializeMediaClipEventArgs sargs = new SerializeMediaClipEventArgs();
            if (vs == null) throw new NullReferenceException("vs");
            if (inf == null) inf = new ImportMediaClipCollectionInfo();
            InternalDeserializeClips(vs, inf);
            // The collection's deserialization fills inf.ClipInfos.
            foreach (ImportMediaClipInfo imi in inf.ClipInfos)
            {
                MediaClip clip = BinClips.FindByGID(imi.CurrentGID);
                if (clip == null) throw new Exception("Couldn't find the Clip");
                ValueSet clipVS = vs.GetValueSet(imi.ContainerItemKey);
                if (clipVS == null) throw new Exception("Fatal - couldn't find ClipVS");
                sargs.Clip = clip;
                sargs.Values = clipVS;
                InternalDeserializeMediaClip(sargs);
            }
        }

        public void DeserializeBinClips(byte[] data, ImportMediaClipCollectionInfo inf)
        {
            using (ValueSet vs = MedullaSerialization.LoadValueSet(data))
            {
                DeserializeBinClips(vs, inf);
            }
        }

        /// <summary>
        /// A missing import info is replaced by a new one, so ClipInfos can be read after
        /// deserializing.
        /// </summary>
        public void DeserializeBinClipFromClipboard(byte[] data, ImportMediaClipCollectionInfo inf)
        {
            ImportMediaClipCollectionInfo myinf = (inf == null) ? new ImportMediaClipCollectionInfo() : inf;

            bool performUndo = false;
            if (UndoService != null) UndoService.BeginSection("Clipboard Paste");
            try
            {
                // Without undo the paste is plain and no caret is changed.
                if (UndoService == null)
                {
                    using (ValueSet vs = MedullaSerialization.LoadValueSet(data))
                    {
                        DeserializeBinClips(vs, myinf);
                    }
                    return;
                }

                UndoService.AddTextCmd(MediaParam.UndoText_AddMedia);
                // The order and caret snapshots are taken before the paste, so undo can restore
                // the bin as it was.
                UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));

                using (ValueSet vs = MedullaSerialization.LoadValueSet(data))
                {
                    DeserializeBinClips(vs, myinf);
                }

                // AddClip mementos are added after deserializing, since the clips only exist by
                // their new GIDs at that point.
                foreach (ImportMediaClipInfo imi in myinf.ClipInfos)
                {
                    MediaClip clip = BinClips.FindByGID(imi.CurrentGID);
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, clip, UndoCmd.AddClip));
                }

                performUndo = true;
                // The first pasted clip becomes the caret.
                if (myinf.ClipInfos.Length > 0)
                    CaretClip = BinClips.FindByGID(myinf.ClipInfos[0].CurrentGID);
            }
            finally
            {
                if (UndoService != null)
                {
                    if (performUndo) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }
        }

        /// <summary>
        /// Keys are clip GIDs. Each clip's value set, including its extra data, is stored under its
        /// GID, and an unknown GID throws.
        /// </summary>
        public ClipboardValueSetData CreateClipboardValueSetData(Guid[] keys, bool cut)
        {
            ClipboardValueSetData valset = null;
            // An empty key array returns null.
            if (keys.Length > 0)
            {
                SerializeMediaClipEventArgs sargs = new SerializeMediaClipEventArgs();
                valset = new ClipboardValueSetData(keys.Length);
                valset.Cutting = cut;
                using (ValueSetObject setObject = new ValueSetObject())
                {
                    setObject.Create();
                    for (int i = 0; i < keys.Length; i++)
                    {
                        MediaClip clip = BinClips.FindByGID(keys[i]);
                        if (clip == null) throw new Exception("Couldn't find the Clip");

                        ValueSet clipVS = clip.CreateAsValueSet(null);
                        if (clipVS == null) throw new Exception("CreateAsValueSet failed");

                        valset.Keys[i] = keys[i];
                        valset.Types[i] = MediaParam.MediaObjectValue_Clip;

                        sargs.Clip = clip;
                        sargs.Values = clipVS;

                        InternalSerializeMediaClip(sargs);

                        setObject.SetValueSet(keys[i], clipVS);
                    }
                    valset.Stream = MedullaSerialization.SaveValueSetAsBytes(setObject);
                }
            }
            return valset;
        }

        /// <summary>
        /// The order and caret are snapshotted before the move. MoveAfter follows the same pattern.
        /// </summary>
        public void MoveBefore(MediaClip source, MediaClip target)
        {
            bool performUndo = false;
            if (UndoService != null) UndoService.BeginSection("Move Media Before");
            try
            {
                if (UndoService != null)
                {
                    UndoService.AddTextCmd(MediaParam.UndoText_OrderMedia, target.OutputFileName);
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                    performUndo = true;
                }
                BinClips.MoveBefore(source, target);
            }
            finally
            {
                if (UndoService != null)
                {
                    if (performUndo) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }

        }

        public void MoveAfter(MediaClip source, MediaClip target)
        {
            bool performUndo = false;
            if (UndoService != null) UndoService.BeginSection("Move Media After");
            try
            {
                if (UndoService != null)
                {
                    UndoService.AddTextCmd(MediaParam.UndoText_OrderMedia, target.OutputFileName);
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, BinClips, UndoCmd.ClipOrder));
                    UndoService.AddMementoWrapper(new UndoMementoClip(this, UndoCmd.CaretClip));
                    performUndo = true;
                }
                BinClips.MoveAfter(source, target);
            }
            finally
            {
                if (UndoService != null)
                {
                    if (performUndo) UndoService.CommitSection();
                    else UndoService.DiscardSection();
                }
            }
        }

        //--------------------------------------------------------------------------------------
        // internal events

        private void BinClip_SelectedChanged(object sender, System.EventArgs e)
        {
            // Keeps SelectedClips in step with each clip's Selected flag, ignoring
            // DisableNotifyCount. The Contains checks stop a clip from being added twice or
            // removed when absent.
            if (Initialized)
            {
                MediaClip clip = (MediaClip)sender;
                if (SelectedClips != null)
                {
                    bool BinClipSelected = SelectedClips.Contains(clip);

                    if (clip.Selected && !BinClipSelected)
                    {
                        SelectedClips.Add(clip);
                    }
                    else if (!clip.Selected)
                    {
                        if (BinClipSelected) SelectedClips.Remove(clip);
                    }
                }
            }
        }
        /// <summary>
        /// These forwarders turn clip events into ClipPropertyChanged with a fixed property name,
        /// and they stay quiet while notifications are suppressed.
        /// </summary>
        private void BinClip_MediaFileChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0) OnClipPropertyChanged((MediaClip)sender, "MediaFile");
        }

        private void BinClip_VideoStreamChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0) OnClipPropertyChanged((MediaClip)sender, "VideoStream");
        }

        private void BinClip_PropertiesChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0) OnClipPropertyChanged((MediaClip)sender, "Properties");
        }

        private void BinClip_TimeRangeChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0) OnClipPropertyChanged((MediaClip)sender, "TimeRange");
        }

        private void BinClip_MarkRangeChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0) OnClipPropertyChanged((MediaClip)sender, "MarkRange");
        }

        private void BinClip_OffsetTimeCodeChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                MediaClip clip = (MediaClip)sender;
                OnClipPropertyChanged(clip, "OffsetTimeCode");
            }
        }

        /// <summary>
        /// The caret media is refreshed before the event. PerformUpdateCaretMedia reloads only when
        /// the service does not already hold the caret clip, and this happens whichever clip raised
        /// the change.
        /// </summary>
        private void BinClip_FileNameChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                PerformUpdateCaretMedia();
                OnClipPropertyChanged((MediaClip)sender, "FileName");
            }
        }

        private void BinClip_CryptChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                PerformUpdateCaretMedia();
                // Crypt changes are reported under the "FileName" property name.
                OnClipPropertyChanged((MediaClip)sender, "FileName");
            }
        }
        private void BinClip_StatusChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                OnClipPropertyChanged((MediaClip)sender, "Status");
            }
        }

        /// <summary>
        /// Clip touches raise the bin's own touch count.
        /// </summary>
        private void BinClip_TouchCountChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0) Touch();
        }

        private void BinClipTimeSlices_Modifiled(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                MediaClip parent = null;
                // The time-slice collection does not name its owner, so the owning clip is found
                // by a linear search of the bin.
                foreach (MediaClip clip in BinClips)
                {
                    if (clip.TimeSlices == sender)
                    {
                        parent = clip;
                        break;
                    }
                }
                if (parent != null) OnClipPropertyChanged(parent, "TimeSlices");
            }
        }

        /// <summary>
        /// Reported under the property name "MediaClipPart".
        /// </summary>
        private void BinClip_PartsChanged(object sender, System.EventArgs e)
        {
            if (Initialized && DisableNotifyCount == 0)
            {
                OnClipPropertyChanged((MediaClip)sender, "MediaClipPart");
            }
        }

        /// <summary>
        /// Values is the clip's value set, in which the serializer stores the clip's extra data
        /// under Medulla.ValueKey_Data.
        /// </summary>
        public class SerializeMediaClipEventArgs : EventArgs
        {
            public MediaClip Clip;
            public ValueSet Values;
        }
    }
}
