// MediaClip: one source clip of a media bin: its file, the name of its output file, its cut range,
// marks and time slices, what is known about its media, and its state. Each change is reported by
// an event; changes of the clip's data also raise TouchCountChanged.
using System;
using System.Globalization;

namespace melveLia.MedullaClr.MediaClr
{
  public class MediaClip
  {
    public enum StatusType
    {
      Unknown,
      Pending,
      Ready,
      Offline,
      Error,
    }

    private static readonly Guid Key_FileName = new Guid("032ad8d6-40a4-47ae-8032-cde55e68ca32");
    private static readonly Guid Key_OutputFileName = new Guid("8203c7c8-7db7-473d-aa66-f49745f2b685");
    private static readonly Guid Key_Selected = new Guid("e0a9a2b6-82e7-4d38-8e3b-95ac7c64ab17");
    private static readonly Guid Key_CutIn = new Guid("b4cb1cbc-95ed-4b3f-8500-3ba7fe661b0d");
    private static readonly Guid Key_CutOut = new Guid("66108467-5fb5-49b1-b76b-69a392026f49");
    private static readonly Guid Key_MarkIn = new Guid("c4156b49-1536-44c2-a97a-6d4da707844d");
    private static readonly Guid Key_MarkOut = new Guid("2934fbeb-97cc-4e32-8e8a-9ccbb709845c");

    public event EventHandler SelectedChanged;
    public event EventHandler FileNameChanged;
    public event EventHandler TimeRangeChanged;
    public event EventHandler OffsetTimeCodeChanged;
    public event EventHandler MediaFileChanged;
    public event EventHandler VideoStreamChanged;
    public event EventHandler StatusChanged;
    public event EventHandler TouchCountChanged;
    public event EventHandler CryptChanged;
    public event EventHandler PropertiesChanged;
    public event EventHandler PartsChanged;

    private Guid mGID = Guid.NewGuid();
    private String mFileName;
    private String mOutputFileName;
    private bool mSelected;
    private StatusType mStatus = StatusType.Unknown;
    private TimeCode mCutInTimeCode = TimeCode.Disabled;
    private TimeCode mCutOutTimeCode = TimeCode.Disabled;
    private TimeCode mMarkInTimeCode = TimeCode.Disabled;
    private TimeCode mMarkOutTimeCode = TimeCode.Disabled;
    private TimeCode mOffsetTimeCode = new TimeCode(0);
    private MediaFileInfo mMediaFileInf;
    private VideoStreamInfo mVideoStreamInf;
    private Guid mSelectedSlice;
    private MediaTimeSliceCollection mTimeSlices = new MediaTimeSliceCollection();

    // outputFileName: null to write the output under the clip's own file name
    public MediaClip(String fileName, String outputFileName)
    {
      mFileName = fileName;
      mOutputFileName = outputFileName;
    }

    // gets the id of the clip, unique also among copies of the clip
    public Guid GID
    {
      get {return mGID;}
    }

    public bool Selected
    {
      get {return mSelected;}
      set
      {
        if (mSelected != value)
        {
          mSelected = value;
          Raise(SelectedChanged);
        }
      }
    }

    // gets and sets the filename of the source media
    public String FileName
    {
      get {return mFileName;}
      set
      {
        if (mFileName != value)
        {
          mFileName = value;
          Raise(FileNameChanged);
          Touch();
        }
      }
    }

    // gets and sets the filename of the output; while none is set (null) it is the source's filename
    public String OutputFileName
    {
      get {return mOutputFileName ?? mFileName;}
      set
      {
        if (mOutputFileName != value)
        {
          mOutputFileName = value;
          Raise(FileNameChanged);
          Touch();
        }
      }
    }

    public StatusType Status
    {
      get {return mStatus;}
      set
      {
        if (mStatus != value)
        {
          mStatus = value;
          Raise(StatusChanged);
        }
      }
    }

    // gets and sets the start of the cut range (TimeCode.Disabled: the start of the media)
    public TimeCode CutInTimeCode
    {
      get {return mCutInTimeCode;}
      set {SetCutInOut(value, mCutOutTimeCode);}
    }

    // gets and sets the end of the cut range (TimeCode.Disabled: the end of the media)
    public TimeCode CutOutTimeCode
    {
      get {return mCutOutTimeCode;}
      set {SetCutInOut(mCutInTimeCode, value);}
    }

    public TimeCode MarkInTimeCode
    {
      get {return mMarkInTimeCode;}
    }

    public TimeCode MarkOutTimeCode
    {
      get {return mMarkOutTimeCode;}
    }

    // gets the time code of the media's first frame
    public TimeCode OffsetTimeCode
    {
      get {return mOffsetTimeCode;}
    }

    public void SetCutInOut(TimeCode cutIn, TimeCode cutOut)
    {
      if (mCutInTimeCode != cutIn || mCutOutTimeCode != cutOut)
      {
        mCutInTimeCode = cutIn;
        mCutOutTimeCode = cutOut;
        Raise(TimeRangeChanged);
        Touch();
      }
    }

    public void SetMarkInOut(TimeCode markIn, TimeCode markOut)
    {
      if (mMarkInTimeCode != markIn || mMarkOutTimeCode != markOut)
      {
        mMarkInTimeCode = markIn;
        mMarkOutTimeCode = markOut;
        Raise(TimeRangeChanged);
        Touch();
      }
    }

    public bool HasVideoStream
    {
      get {return mVideoStreamInf != null;}
    }

    // gets and sets what is known about the clip's video stream (null: not known yet, or none)
    public VideoStreamInfo VideoStreamInf
    {
      get {return mVideoStreamInf;}
      set
      {
        if (mVideoStreamInf != value)
        {
          mVideoStreamInf = value;
          Raise(VideoStreamChanged);
        }
      }
    }

    // gets and sets what is known about the clip's media file (null: not known yet)
    public MediaFileInfo MediaFileInf
    {
      get {return mMediaFileInf;}
      set
      {
        if (mMediaFileInf != value)
        {
          mMediaFileInf = value;
          Raise(MediaFileChanged);
        }
      }
    }

    // gets and sets the id of the selected time slice (Guid.Empty: the whole clip)
    public Guid SelectedSlice
    {
      get {return mSelectedSlice;}
      set {mSelectedSlice = value;}
    }

    public MediaTimeSliceCollection TimeSlices
    {
      get {return mTimeSlices;}
    }

    /// <summary>
    /// A copy with a new GID and its own time slices. The copy is not selected, and no handler
    /// of this clip's events is taken over.
    /// </summary>
    public MediaClip Clone()
    {
      MediaClip clip = new MediaClip(mFileName, mOutputFileName);
      clip.mStatus = mStatus;
      clip.mCutInTimeCode = mCutInTimeCode;
      clip.mCutOutTimeCode = mCutOutTimeCode;
      clip.mMarkInTimeCode = mMarkInTimeCode;
      clip.mMarkOutTimeCode = mMarkOutTimeCode;
      clip.mOffsetTimeCode = mOffsetTimeCode;
      clip.mMediaFileInf = mMediaFileInf;
      clip.mVideoStreamInf = mVideoStreamInf;
      clip.mSelectedSlice = mSelectedSlice;
      foreach (MediaTimeSlice slice in mTimeSlices)
        clip.mTimeSlices.Add(slice.Clone());
      return clip;
    }

    /// <summary>
    /// The clip's data (file names, selection, cut range and marks) as a new value set;
    /// MediaClipCollection.DeserializeCollection makes clips of such sets again. Null may be
    /// passed for info; none of its options concerns a single clip.
    /// </summary>
    public ValueSet CreateAsValueSet(ExportMediaClipCollectionInfo info)
    {
      ValueSetObject set = new ValueSetObject();
      set.Create();
      set.SetString(Key_FileName, mFileName);
      if (mOutputFileName != null) set.SetString(Key_OutputFileName, mOutputFileName);
      set.SetBool(Key_Selected, mSelected);
      SetTimeCode(set, Key_CutIn, mCutInTimeCode);
      SetTimeCode(set, Key_CutOut, mCutOutTimeCode);
      SetTimeCode(set, Key_MarkIn, mMarkInTimeCode);
      SetTimeCode(set, Key_MarkOut, mMarkOutTimeCode);
      return set;
    }

    // a clip with this GID made of a set that CreateAsValueSet wrote
    internal static MediaClip FromValueSet(ValueSet set, Guid gid)
    {
      MediaClip clip = new MediaClip(set.GetString(Key_FileName), set.Contains(Key_OutputFileName) ? set.GetString(Key_OutputFileName) : null);
      clip.mGID = gid;
      clip.mSelected = set.GetBool(Key_Selected);
      clip.mCutInTimeCode = GetTimeCode(set, Key_CutIn);
      clip.mCutOutTimeCode = GetTimeCode(set, Key_CutOut);
      clip.mMarkInTimeCode = GetTimeCode(set, Key_MarkIn);
      clip.mMarkOutTimeCode = GetTimeCode(set, Key_MarkOut);
      return clip;
    }

    // a time code is kept as the text "ticks/rate numerator/rate denominator"
    private static void SetTimeCode(ValueSet set, Guid key, TimeCode timeCode)
    {
      set.SetString(key, String.Format(CultureInfo.InvariantCulture, "{0}/{1}/{2}", timeCode.Value, timeCode.FrameRateNumerator, timeCode.FrameRateDenominator));
    }

    private static TimeCode GetTimeCode(ValueSet set, Guid key)
    {
      String[] parts = set.GetString(key).Split('/');
      return new TimeCode(long.Parse(parts[0], CultureInfo.InvariantCulture), int.Parse(parts[1], CultureInfo.InvariantCulture), int.Parse(parts[2], CultureInfo.InvariantCulture));
    }

    private void Touch()
    {
      Raise(TouchCountChanged);
    }

    private void Raise(EventHandler handler)
    {
      if (handler != null) handler(this, EventArgs.Empty);
    }
  }

  public class MediaClipEventArgs : EventArgs
  {
    public MediaClipEventArgs(MediaClip clip)
    {
      Clip = clip;
    }

    // propertyName: the clip's property that changed, e.g. "VideoStream"
    public MediaClipEventArgs(MediaClip clip, String propertyName)
    {
      Clip = clip;
      PropertyName = propertyName;
    }

    public MediaClip Clip { get; private set; }
    public String PropertyName { get; private set; }
  }
}
