// MediaPropertyComponent: the time model of the caret clip (media, cut and mark ranges, the
// current media time code) and the status-bar texts of the probed clip.
using System;
using System.ComponentModel;

namespace melveLia.MedullaClr.MediaClr.Service
{
    /// <summary>
    /// Holds two TimeLevel values, the clip's own level and a slice level. The private Level
    /// property routes every cut and mark edit to the slice level while Sliced is true, and to the
    /// clip level otherwise. Readers such as the range text, the Goto methods and
    /// MediaPlaybackComponent work on the Clipped copy, so unset or out-of-range points never reach
    /// them. Each setter or edit method raises the matching event below once it has stored its
    /// change.
    /// </summary>
    [ToolboxItem(true)]
    public class MediaPropertyComponent : Component
    {
        // Events
        [Description("Die Medien des MediaService wurden geladen oder geschlossen")]
        public event System.EventHandler MediaChanged = null;
        /// <summary>
        /// Raised only by the MediaTimeCode setter, and only when the clamped tick value really
        /// differs from the stored one.
        /// </summary>
        [Description("Eigenschaft \"MediaTimeCode\" wurde verändert")]
        public event System.EventHandler MediaTimeCodeChanged = null;
        /// <summary>
        /// Raised by CompactSetup, SetTimeLevel and SetCutInOut, so every cut edit ends here
        /// whether or not a slice is selected.
        /// </summary>
        [Description("Der Schnittbereich (Cut In/Out) wurde verändert")]
        public event System.EventHandler MediaRangeChanged = null;
        /// <summary>
        /// Raised by CompactSetup, SetTimeLevel and SetMarkInOut.
        /// </summary>
        [Description("Der Markierungsbereich (Mark In/Out) wurde verändert")]
        public event System.EventHandler MarkRangeChanged = null;
        [Description("Eigenschaft \"Trimming\" wurde verändert")]
        public event System.EventHandler TrimmingChanged = null;

        // Persistent
        private MediaServiceComponent mMediaService = null;
        /// <summary>
        /// Starts as a zero-length media range (0 to 0), so the MediaTimeCode setter clamps every
        /// position to 0 until CompactSetup sets the real range.
        /// </summary>
        private TimeLevel mStdLevel = new TimeLevel(0);
        /// <summary>
        /// Its cut range starts as TimeCode.Disabled, so Sliced is false and edits go to mStdLevel
        /// until SetTimeLevel gets a slice.
        /// </summary>
        private TimeLevel mSliceLevel = new TimeLevel(0);
        private TimeCode mMediaTimeCode = new TimeCode(0);
        /// <summary>
        /// Numerator and denominator stay 0 until CompactSetup gets a video stream; FrameTicks then
        /// falls back to 25 frames per second, and Rated passes the zeros on to TimeCode.
        /// </summary>
        private int mFrameRateNumerator = 0;
        private int mFrameRateDenominator = 0;
        private bool mTrimming = false;

        /// <summary>
        /// The time codes of one level: the media range, the cut range (what is exported) and the
        /// mark range (the work area). A cut or mark point may be TimeCode.Disabled: not set.
        /// </summary>
        public struct TimeLevel
        {
            public TimeCode MediaStartTimeCode;
            public TimeCode MediaEndTimeCode;
            /// <summary>
            /// Cut and mark points are stored exactly as given, possibly outside the media range;
            /// only Clipped brings them inside.
            /// </summary>
            public TimeCode CutInTimeCode;
            public TimeCode CutOutTimeCode;
            public TimeCode MarkInTimeCode;
            public TimeCode MarkOutTimeCode;

            // a level of media from 0 to mediaDuration (ticks) without cut and marks
            public TimeLevel(long mediaDuration)
            {
                MediaStartTimeCode = new TimeCode(0);
                MediaEndTimeCode = new TimeCode(mediaDuration);
                CutInTimeCode = TimeCode.Disabled;
                CutOutTimeCode = TimeCode.Disabled;
                MarkInTimeCode = TimeCode.Disabled;
                MarkOutTimeCode = TimeCode.Disabled;
            }

            /// <summary>
            /// TimeLevel is a struct, so setting CutRange on a copy returned by StdLevel or
            /// SliceLevel leaves the component unchanged; the edit methods write the whole level
            /// back instead.
            /// </summary>
            public TimeBounds CutRange
            {
                get { return new TimeBounds(CutInTimeCode, CutOutTimeCode); }
                set
                {
                    CutInTimeCode = value.Start;
                    CutOutTimeCode = value.End;
                }
            }

            public TimeBounds MarkRange
            {
                get { return new TimeBounds(MarkInTimeCode, MarkOutTimeCode); }
                set
                {
                    MarkInTimeCode = value.Start;
                    MarkOutTimeCode = value.End;
                }
            }
        }

        public MediaPropertyComponent()
        {
        }

        public MediaPropertyComponent(IContainer container)
        {
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Going through the property setter unhooks the service's MediaChanged handler
                // and, if a service was linked, raises MediaChanged one last time.
                MediaService = null;
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------------------------
        // Raising

        public void OnMediaChanged(EventArgs e)
        {
            // Public so that other components can raise the event too; the null check skips the
            // call when nobody listens.
            if (MediaChanged != null) MediaChanged(this, e);
        }

        public void OnMediaTimeCodeChanged(EventArgs e)
        {
            if (MediaTimeCodeChanged != null) MediaTimeCodeChanged(this, e);
        }

        public void OnMediaRangeChanged(EventArgs e)
        {
            if (MediaRangeChanged != null) MediaRangeChanged(this, e);
        }

        public void OnMarkRangeChanged(EventArgs e)
        {
            if (MarkRangeChanged != null) MarkRangeChanged(this, e);
        }

        public void OnTrimmingChanged(EventArgs e)
        {
            if (TrimmingChanged != null) TrimmingChanged(this, e);
        }

        //--------------------------------------------------------------------------------------
        // Persistent - Properties

        [DefaultValue(typeof(MediaServiceComponent), "null")]
        [Category("Linking")]
        public MediaServiceComponent MediaService
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMediaService; }
            set
            {
                if (mMediaService != value)
                {
                    // The old service is unhooked first, so it no longer forwards its media
                    // changes here after being replaced.
                    if (mMediaService != null) mMediaService.MediaChanged -= mMediaService_MediaChanged;
                    mMediaService = value;
                    if (mMediaService != null) mMediaService.MediaChanged += mMediaService_MediaChanged;
                    // Raised also when the new value is null, so listeners such as
                    // MediaPlaybackComponent stop playing once no media can be online.
                    OnMediaChanged(EventArgs.Empty);
                }
            }
        }

        void mMediaService_MediaChanged(object sender, EventArgs e)
        {
            // Passes the service's own event arguments through unchanged, with this component as
            // the sender.
            OnMediaChanged(e);
        }

        /// <summary>
        /// In trimming mode In and Out are the cut range; otherwise they are the marks (the work
        /// area).
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [Category("Customize")]
        public bool Trimming
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mTrimming; }
            set
            {
                if (mTrimming != value)
                {
                    mTrimming = value;
                    OnTrimmingChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The media service holds loaded media.
        /// </summary>
        [Browsable(false)]
        public bool Online
        {
            get { return (MediaService != null) && (MediaService.Media != null); }
        }

        [Browsable(false)]
        public MediaFileInfo MediaFileInf
        {
            get { return Online ? MediaService.Media.MediaFileInf : null; }
        }

        [Browsable(false)]
        public VideoStreamInfo VideoStreamInf
        {
            get { return Online ? MediaService.Media.VideoStreamInf : null; }
        }

        /// <summary>
        /// The clip's level as it was set up, with unset points left TimeCode.Disabled.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeLevel StdLevel
        {
            get { return mStdLevel; }
        }

        /// <summary>
        /// The clip's level with every point set and inside the media: unset cut points are the
        /// media ends, unset marks the cut points.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeLevel ClippedStdLevel
        {
            get { return Clipped(mStdLevel); }
        }

        /// <summary>
        /// The level of the selected time slice; with no valid cut range no slice is selected.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeLevel SliceLevel
        {
            get { return mSliceLevel; }
            set { mSliceLevel = value; }
        }

        /// <summary>
        /// A time slice is selected: the cut and mark edits go to the slice level.
        /// </summary>
        [Browsable(false)]
        public bool Sliced
        {
            // With no slice selected the slice cut range is TimeCode.Disabled, so this stays false
            // and Level falls back to mStdLevel.
            get { return !TimeBounds.IsDisabledOrInvalid(mSliceLevel.CutRange); }
        }

        /// <summary>
        /// The current position in the media, kept inside the media range.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeCode MediaTimeCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMediaTimeCode; }
            set
            {
                // Clamps to the media range of mStdLevel, not to the cut range. For example, with
                // media from 0 to 1000 ticks, 1200 becomes 1000 and -5 becomes 0.
                long ticks = Math.Max(mStdLevel.MediaStartTimeCode.Value, Math.Min(mStdLevel.MediaEndTimeCode.Value, value.Value));
                // The comparison uses raw ticks, so storing the same position again raises no
                // event, even after the frame rate changed.
                if (mMediaTimeCode.Value != ticks)
                {
                    // Rated attaches the current frame rate, so SMPTE text made from this value
                    // counts frames in the clip's rate.
                    mMediaTimeCode = Rated(ticks);
                    OnMediaTimeCodeChanged(EventArgs.Empty);
                }
            }
        }

        //--------------------------------------------------------------------------------------
        // Status texts

        // e.g. "1920 x 1080"
        [Browsable(false)]
        public string VideoFormatText
        {
            get
            {
                VideoStreamInfo vsi = VideoStreamInf;
                // Empty while offline, and also when the loaded file has no video stream.
                if (vsi == null) return "";
                return vsi.Width + " x " + vsi.Height;
            }
        }

        // e.g. "29.97 f/s"
        [Browsable(false)]
        public string VideoRateText
        {
            get
            {
                VideoStreamInfo vsi = VideoStreamInf;
                // A rate of 0 or below counts as unknown and gives empty text; "0.##" prints 25 as
                // "25" and 29.97 as "29.97".
                if ((vsi == null) || (vsi.FrameRate <= 0)) return "";
                return vsi.FrameRate.ToString("0.##") + " " + Localize.Unit_ShortFps_230AB11961204AB98A3C794A47E61755;
            }
        }

        [Browsable(false)]
        public string VideoFieldOrderText
        {
            get
            {
                VideoStreamInfo vsi = VideoStreamInf;
                if (vsi == null) return "";
                // The codes "tt" and "tb" both read as top field first, and "bb" and "bt" as
                // bottom field first; any other code, including an empty one, gives empty text.
                switch (vsi.FieldOrder)
                {
                    case "progressive": return Localize.Status_ProgressiveVideo_CB5664A6E21A41CAAED27442F5E5CB3A;
                    case "tt":
                    case "tb": return Localize.Status_TopFieldFirst_06D3FEA5D7F24C57928B2C8F0CEA3B85;
                    case "bb":
                    case "bt": return Localize.Status_BottomFieldFirst_2C24933BDAE1448BB684DC1000253C0C;
                    default: return "";
                }
            }
        }

        // the length of the media, e.g. "00:01:10:05"
        [Browsable(false)]
        public string MediaDurationText
        {
            get
            {
                if (!Online) return "";
                // The media length is end minus start, so an offset of 10 s with media from 10 s
                // to 70 s shows 60 s.
                return MedullaMedia.SmpteTimeCodeTextFrom(Rated(mStdLevel.MediaEndTimeCode.Value - mStdLevel.MediaStartTimeCode.Value));
            }
        }

        // In to Out, e.g. "Range: 00:00:01:00 to 00:00:05:00"
        [Browsable(false)]
        public string MediaRangeText
        {
            get
            {
                if (!Online) return "";
                // Uses the clipped edit level, so unset points show up as the media or cut ends
                // instead of as TimeCode.Disabled.
                TimeLevel tlev = Clipped(Level);
                TimeBounds range = Trimming ? tlev.CutRange : tlev.MarkRange;
                return Localize.Status_Range_2B65AA649A0C40B78336AC0E73AB6C3E + ": " + MedullaMedia.SmpteTimeCodeTextFrom(range.Start)
                    + " " + Localize.Status_RangeTo_4428D15E872441BD98C6464393C761F9 + " " + MedullaMedia.SmpteTimeCodeTextFrom(range.End);
            }
        }

        //--------------------------------------------------------------------------------------
        // Setup

        /// <summary>
        /// Takes over a clip: its media (the duration and frame rate), its offset (the time code
        /// of the first frame) and its cut and mark points. A selected slice keeps its ranges.
        /// </summary>
        public void CompactSetup(MediaFileInfo mfi, VideoStreamInfo vsi, TimeCode offset, TimeCode cutIn, TimeCode cutOut, TimeCode markIn, TimeCode markOut)
        {
            // The video stream's duration is taken first, then the file's; with neither, the media
            // end equals its start, which makes the range zero-length.
            TimeCode duration = (vsi != null) ? vsi.Duration : ((mfi != null) ? mfi.Duration : TimeCode.Disabled);
            mFrameRateNumerator = (vsi != null) ? vsi.FrameRateNumerator : 0;
            mFrameRateDenominator = (vsi != null) ? vsi.FrameRateDenominator : 0;

            mStdLevel.MediaStartTimeCode = Rated(offset.Value);
            // Example: an offset of 10 s and a duration of 60 s give a media range from 10 s to 70
            // s.
            mStdLevel.MediaEndTimeCode = Rated(offset.Value + ((duration == TimeCode.Disabled) ? 0 : duration.Value));
            mStdLevel.CutInTimeCode = cutIn;
            mStdLevel.CutOutTimeCode = cutOut;
            mStdLevel.MarkInTimeCode = markIn;
            mStdLevel.MarkOutTimeCode = markOut;
            // Only the media bounds are copied to the slice level; its cut and mark ranges are
            // kept, so a selected slice stays selected.
            mSliceLevel.MediaStartTimeCode = mStdLevel.MediaStartTimeCode;
            mSliceLevel.MediaEndTimeCode = mStdLevel.MediaEndTimeCode;

            // Assigning the position to itself runs the setter's clamp against the new media
            // range; MediaTimeCodeChanged fires only if that moved it.
            MediaTimeCode = mMediaTimeCode;
            OnMediaRangeChanged(EventArgs.Empty);
            OnMarkRangeChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Moves the media time code to the cut in point when it lies outside the cut range.
        /// </summary>
        public void GotoInnerCutRange()
        {
            // Works on the clipped edit level, so with no cut points set the test is against the
            // whole media range.
            TimeLevel tlev = Clipped(Level);
            // Example: with a cut range of 2 s to 5 s, a position of 7 s moves to 2 s; a position
            // of 5 s stays, since both ends count as inside.
            if ((MediaTimeCode < tlev.CutInTimeCode) || (MediaTimeCode > tlev.CutOutTimeCode))
            {
                MediaTimeCode = tlev.CutInTimeCode;
            }
        }

        /// <summary>
        /// Selects the level of a time slice; null selects the whole clip.
        /// </summary>
        public void SetTimeLevel(MediaTimeSlice slice)
        {
            // A fresh level has a disabled cut range, so passing null makes Sliced false and the
            // edits go back to mStdLevel.
            TimeLevel tlev = new TimeLevel(0);
            tlev.MediaStartTimeCode = mStdLevel.MediaStartTimeCode;
            tlev.MediaEndTimeCode = mStdLevel.MediaEndTimeCode;
            if (slice != null)
            {
                tlev.CutRange = slice.SliceTimeRange;
                tlev.MarkRange = slice.MarkTimeRange;
            }
            mSliceLevel = tlev;
            // Runs after mSliceLevel is replaced, so the position is checked against the newly
            // selected range.
            GotoInnerCutRange();
            OnMediaRangeChanged(EventArgs.Empty);
            OnMarkRangeChanged(EventArgs.Empty);
        }

        //--------------------------------------------------------------------------------------
        // Edit

        public void SetInOut(TimeCode inTC, TimeCode outTC)
        {
            if (Trimming) SetCutInOut(inTC, outTC);
            else SetMarkInOut(inTC, outTC);
        }

        public void SetCutInOut(TimeCode cutIn, TimeCode cutOut)
        {
            // Read, change, write back: Level returns a copy of the struct, and the setter picks
            // its target by Sliced at the time of writing.
            TimeLevel tlev = Level;
            tlev.CutInTimeCode = cutIn;
            tlev.CutOutTimeCode = cutOut;
            Level = tlev;
            OnMediaRangeChanged(EventArgs.Empty);
        }

        private void SetMarkInOut(TimeCode markIn, TimeCode markOut)
        {
            TimeLevel tlev = Level;
            tlev.MarkInTimeCode = markIn;
            tlev.MarkOutTimeCode = markOut;
            Level = tlev;
            OnMarkRangeChanged(EventArgs.Empty);
        }

        public void SetInAtCurrent()
        {
            if (Trimming) SetCutInAtCurrent();
            else SetMarkInAtCurrent();
        }

        public void SetOutAtCurrent()
        {
            if (Trimming) SetCutOutAtCurrent();
            else SetMarkOutAtCurrent();
        }

        // An in point at or behind the out point drops the out point (back to the end), and an
        // out point at or before the in point drops the in point.
        public void SetCutInAtCurrent()
        {
            TimeLevel tlev = Clipped(Level);
            // The test uses the clipped out point, but the stored raw one is kept, so an unset out
            // point stays unset. Example: with a clipped out point of 5 s, a position of 3 s keeps
            // the out point, and 6 s sets it to TimeCode.Disabled, which Clipped then reads as the
            // media end.
            SetCutInOut(MediaTimeCode, (MediaTimeCode < tlev.CutOutTimeCode) ? Level.CutOutTimeCode : TimeCode.Disabled);
        }

        public void SetCutOutAtCurrent()
        {
            TimeLevel tlev = Clipped(Level);
            // The mirror case: an in point at or after the new out point becomes
            // TimeCode.Disabled, which Clipped reads as the media start.
            SetCutInOut((MediaTimeCode > tlev.CutInTimeCode) ? Level.CutInTimeCode : TimeCode.Disabled, MediaTimeCode);
        }

        public void SetMarkInAtCurrent()
        {
            TimeLevel tlev = Clipped(Level);
            // An unset mark out point reads as the clipped cut out point here, so an in point
            // behind the cut range drops the mark out point.
            SetMarkInOut(MediaTimeCode, (MediaTimeCode < tlev.MarkOutTimeCode) ? Level.MarkOutTimeCode : TimeCode.Disabled);
        }

        public void SetMarkOutAtCurrent()
        {
            TimeLevel tlev = Clipped(Level);
            SetMarkInOut((MediaTimeCode > tlev.MarkInTimeCode) ? Level.MarkInTimeCode : TimeCode.Disabled, MediaTimeCode);
        }

        //--------------------------------------------------------------------------------------
        // Navigation

        public void FrameBackward()
        {
            // The setter clamps at the media start, so stepping back from the first frame leaves
            // the position unchanged and raises no event.
            MediaTimeCode = new TimeCode(MediaTimeCode.Value - FrameTicks);
        }

        public void FrameForward()
        {
            MediaTimeCode = new TimeCode(MediaTimeCode.Value + FrameTicks);
        }

        public void GotoIn()
        {
            TimeLevel tlev = Clipped(Level);
            // Clipped fills unset points, so with no marks this goes to the cut in point, or to
            // the media start when that is unset too.
            MediaTimeCode = Trimming ? tlev.CutInTimeCode : tlev.MarkInTimeCode;
        }

        public void GotoOut()
        {
            TimeLevel tlev = Clipped(Level);
            MediaTimeCode = Trimming ? tlev.CutOutTimeCode : tlev.MarkOutTimeCode;
        }

        //--------------------------------------------------------------------------------------
        // Internal

        // the level the edits go to
        private TimeLevel Level
        {
            get { return Sliced ? mSliceLevel : mStdLevel; }
            set
            {
                if (Sliced) mSliceLevel = value;
                else mStdLevel = value;
            }
        }

        // the length of one frame in ticks (of 1/25 s when the rate is unknown)
        private long FrameTicks
        {
            get
            {
                // The 25 frames per second fallback steps the position also when no video stream
                // is known.
                if ((mFrameRateNumerator <= 0) || (mFrameRateDenominator <= 0)) return TimeCode.TicksPerSecond / 25;
                // Multiplying before dividing keeps the precision of rates such as 30000/1001,
                // which gives TicksPerSecond × 1001 / 30000 ticks per frame.
                return TimeCode.TicksPerSecond * mFrameRateDenominator / mFrameRateNumerator;
            }
        }

        private TimeCode Rated(long ticks)
        {
            return new TimeCode(ticks, mFrameRateNumerator, mFrameRateDenominator);
        }

        private TimeLevel Clipped(TimeLevel tlev)
        {
            long start = tlev.MediaStartTimeCode.Value;
            long end = tlev.MediaEndTimeCode.Value;
            // Each point is clamped inside the one before it: cut in within the media, cut out
            // within cut in and the end, mark in within the cut range, and mark out within mark in
            // and cut out.
            long cin = (tlev.CutInTimeCode == TimeCode.Disabled) ? start : Math.Max(start, Math.Min(end, tlev.CutInTimeCode.Value));
            // Example: with media from 0 to 100, a cut in of 120 becomes 100, and a cut out of 50
            // becomes max(100, 50) = 100, so an inverted range collapses to zero length at the in
            // point.
            long cout = (tlev.CutOutTimeCode == TimeCode.Disabled) ? end : Math.Max(cin, Math.Min(end, tlev.CutOutTimeCode.Value));
            long min = (tlev.MarkInTimeCode == TimeCode.Disabled) ? cin : Math.Max(cin, Math.Min(cout, tlev.MarkInTimeCode.Value));
            long mout = (tlev.MarkOutTimeCode == TimeCode.Disabled) ? cout : Math.Max(min, Math.Min(cout, tlev.MarkOutTimeCode.Value));

            // All six fields of the new level are overwritten and rated, so the result carries no
            // TimeCode.Disabled, as long as the media start is not after its end.
            TimeLevel result = new TimeLevel(0);
            result.MediaStartTimeCode = Rated(start);
            result.MediaEndTimeCode = Rated(end);
            result.CutInTimeCode = Rated(cin);
            result.CutOutTimeCode = Rated(cout);
            result.MarkInTimeCode = Rated(min);
            result.MarkOutTimeCode = Rated(mout);
            return result;
        }
    }
}
