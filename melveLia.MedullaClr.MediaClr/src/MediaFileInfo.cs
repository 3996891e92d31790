// MediaFileInfo and VideoStreamInfo: what the media engine found in a file (container, duration,
// streams) and in its first video stream (frame size, frame rate, field order, duration).
using System;
using melveLia.MediaEngine;

namespace melveLia.MedullaClr.MediaClr
{
  public class MediaFileInfo
  {
    private readonly string mFileName;
    private readonly string mContainer;
    private readonly TimeCode mDuration;
    private readonly bool mHasAudio;
    private readonly VideoStreamInfo mVideoStreamInf;

    private MediaFileInfo(string fileName, MediaProbe probe)
    {
      mFileName = fileName;
      mContainer = probe.Container;
      // an unknown duration stays Disabled
      mDuration = double.IsNaN(probe.Duration) ? TimeCode.Disabled : new TimeCode((long)Math.Round(probe.Duration * TimeCode.TicksPerSecond), probe.FrameRateNumerator, probe.FrameRateDenominator);
      mHasAudio = probe.HasAudio;
      if (probe.HasVideo)
        mVideoStreamInf = new VideoStreamInfo(probe, mDuration);
    }

    // Probes a media file. Throws FileNotFoundException for a missing file and
    // InvalidDataException for a file that is no readable media.
    public static MediaFileInfo FromFile(string fileName)
    {
      return new MediaFileInfo(fileName, Engine.Probe(fileName));
    }

    public string FileName
    {
      get {return mFileName;}
    }

    // gets the container as the engine names it, e.g. "mov,mp4,m4a,3gp,3g2,mj2"
    public string Container
    {
      get {return mContainer;}
    }

    public TimeCode Duration
    {
      get {return mDuration;}
    }

    public bool HasAudio
    {
      get {return mHasAudio;}
    }

    // gets the first video stream; null when the file has none
    public VideoStreamInfo VideoStreamInf
    {
      get {return mVideoStreamInf;}
    }
  }

  public class VideoStreamInfo
  {
    private readonly int mWidth;
    private readonly int mHeight;
    private readonly int mFrameRateNumerator;
    private readonly int mFrameRateDenominator;
    private readonly string mFieldOrder;
    private readonly TimeCode mDuration;

    internal VideoStreamInfo(MediaProbe probe, TimeCode duration)
    {
      mWidth = probe.Width;
      mHeight = probe.Height;
      mFrameRateNumerator = probe.FrameRateNumerator;
      mFrameRateDenominator = probe.FrameRateDenominator;
      mFieldOrder = probe.FieldOrder;
      mDuration = duration;
    }

    public int Width
    {
      get {return mWidth;}
    }
    public int Height
    {
      get {return mHeight;}
    }

    // gets the frame rate as a fraction, e.g. 30000/1001
    public int FrameRateNumerator
    {
      get {return mFrameRateNumerator;}
    }
    public int FrameRateDenominator
    {
      get {return mFrameRateDenominator;}
    }

    // gets the frames per second; 0 when unknown
    public double FrameRate
    {
      get {return mFrameRateDenominator == 0 ? 0.0 : (double)mFrameRateNumerator / mFrameRateDenominator;}
    }

    // gets the engine's field order: "progressive", "tt", "bb", "tb", "bt", or "" when unknown
    public string FieldOrder
    {
      get {return mFieldOrder;}
    }

    public TimeCode Duration
    {
      get {return mDuration;}
    }
  }
}
