// The export presets and what they are made of: ExportFileFormat (a preset), ExportContainer (a
// media container and the codecs it takes), ExportCodec (an encoder and its formats) and
// ExportFormat (a format of a codec, or an entry of the quality list). Containers, codecs and
// formats come from the preset data (ExportPresets.xml) and are shared by all presets.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace melveLia.MedullaClr.MediaClr.ExportClr
{
  public class ExportFileFormat
  {
    private Guid mID;
    private String mName;
    private bool mEnabled = true;
    private bool mReadOnly;
    private ExportContainer mContainer;
    private ExportCodec mVideoCodec;
    private ExportCodec mAudioCodec;
    private ExportFormat mVideoFormat;
    private ExportFormat mAudioFormat;
    private Size mVideoSize = Size.Empty;
    private Guid mEncodeProfile;

    internal ExportFileFormat(Guid id)
    {
      mID = id;
    }

    public Guid ID
    {
      get {return mID;}
      internal set {mID = value;}
    }

    // gets and sets the name; a preset of the list is renamed through FileFormats.SetItemName
    public String Name
    {
      get {return mName;}
      set {mName = value;}
    }

    // gets whether the preset is offered for export
    public bool Enabled
    {
      get {return mEnabled;}
      internal set {mEnabled = value;}
    }

    // gets whether the preset is built in (it cannot be changed or deleted, only duplicated)
    public bool ReadOnly
    {
      get {return mReadOnly;}
      internal set {mReadOnly = value;}
    }

    public ExportContainer Container
    {
      get {return mContainer;}
      internal set {mContainer = value;}
    }

    // gets the video codec; null: no video
    public ExportCodec VideoCodec
    {
      get {return mVideoCodec;}
      internal set {mVideoCodec = value;}
    }

    // gets the audio codec; null: no audio
    public ExportCodec AudioCodec
    {
      get {return mAudioCodec;}
      internal set {mAudioCodec = value;}
    }

    public ExportFormat VideoFormat
    {
      get {return mVideoFormat;}
      internal set {mVideoFormat = value;}
    }

    public ExportFormat AudioFormat
    {
      get {return mAudioFormat;}
      internal set {mAudioFormat = value;}
    }

    // gets the frame size of the output; Size.Empty: the source's size
    public Size VideoSize
    {
      get {return mVideoSize;}
      internal set {mVideoSize = value;}
    }

    // gets the quality profile (one of MediaParam.MediaObjectValue_EncodeProfile_*)
    public Guid EncodeProfile
    {
      get {return mEncodeProfile;}
      internal set {mEncodeProfile = value;}
    }

    // gets whether the quality profile applies: the video codec has a crf
    public bool SimpleProfileSupported
    {
      get {return mVideoCodec != null && mVideoCodec.ProfileSupported;}
    }

    // a copy with the same ID, sharing container, codecs and formats
    public ExportFileFormat Clone()
    {
      return (ExportFileFormat)MemberwiseClone();
    }

    internal void CopyFrom(ExportFileFormat other)
    {
      mID = other.mID;
      mName = other.mName;
      mEnabled = other.mEnabled;
      mReadOnly = other.mReadOnly;
      mContainer = other.mContainer;
      mVideoCodec = other.mVideoCodec;
      mAudioCodec = other.mAudioCodec;
      mVideoFormat = other.mVideoFormat;
      mAudioFormat = other.mAudioFormat;
      mVideoSize = other.mVideoSize;
      mEncodeProfile = other.mEncodeProfile;
    }
  }

  public class ExportContainer
  {
    internal ExportContainer(Guid id, String name, String suffix, String muxer, IList<ExportCodec> videoCodecs, IList<ExportCodec> audioCodecs)
    {
      ID = id;
      Name = name;
      Suffix = suffix;
      Muxer = muxer;
      VideoCodecs = new ReadOnlyCollection<ExportCodec>(videoCodecs);
      AudioCodecs = new ReadOnlyCollection<ExportCodec>(audioCodecs);
    }

    // gets the id; a transcoder takes it as its VideoFormat
    public Guid ID { get; private set; }
    public String Name { get; private set; }

    // gets the suffix of the files, e.g. ".mp4"
    public String Suffix { get; private set; }

    public ExportCodec PreferedVideoCodec
    {
      get {return VideoCodecs.Count == 0 ? null : VideoCodecs[0];}
    }

    public ExportCodec PreferedAudioCodec
    {
      get {return AudioCodecs.Count == 0 ? null : AudioCodecs[0];}
    }

    // ffmpeg's muxer
    internal String Muxer { get; private set; }

    // the codecs the container takes, the preferred one first
    internal ReadOnlyCollection<ExportCodec> VideoCodecs { get; private set; }
    internal ReadOnlyCollection<ExportCodec> AudioCodecs { get; private set; }
  }

  public class ExportCodec
  {
    internal ExportCodec(Guid id, String name, bool isVideo, String encoder, bool profileSupported, IList<ExportFormat> formats)
    {
      ID = id;
      Name = name;
      IsVideo = isVideo;
      Encoder = encoder;
      ProfileSupported = profileSupported;
      Formats = new ReadOnlyCollection<ExportFormat>(formats);
    }

    // gets the id; a transcoder takes it as its VideoCodec or AudioCodec
    public Guid ID { get; private set; }
    public String Name { get; private set; }

    public ExportFormat PreferedFormat
    {
      get {return Formats.Count == 0 ? null : Formats[0];}
    }

    internal bool IsVideo { get; private set; }

    // ffmpeg's encoder
    internal String Encoder { get; private set; }

    // whether the quality profiles (crf) apply
    internal bool ProfileSupported { get; private set; }

    // the formats of the codec, the preferred one first
    internal ReadOnlyCollection<ExportFormat> Formats { get; private set; }
  }

  public class ExportFormat
  {
    // ownerID: the codec the format belongs to (Guid.Empty for none)
    public ExportFormat(Guid id, Guid ownerID, String name)
    {
      ID = id;
      OwnerID = ownerID;
      Name = name;
    }

    public Guid ID { get; private set; }
    public String Name { get; private set; }

    internal Guid OwnerID { get; private set; }
  }
}
