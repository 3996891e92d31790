// TimeCode and TimeBounds: a point (or a length) of media time and a range between two of them.
// A time code counts ticks of 100 ns (TicksPerSecond per second) and carries the frame rate of its
// media, which is only used to show it as SMPTE text.
using System;

namespace melveLia.MedullaClr.MediaClr
{
  public struct TimeCode
  {
    public const long TicksPerSecond = 10000000;

    /// <summary>
    /// "Not set": no cut point, no mark. It lies before every other time code.
    /// </summary>
    public static readonly TimeCode Disabled = new TimeCode(long.MinValue);

    private readonly long mValue;
    private readonly int mFrameRateNumerator;
    private readonly int mFrameRateDenominator;

    public TimeCode(long value)
    {
      mValue = value;
      mFrameRateNumerator = 0;
      mFrameRateDenominator = 0;
    }

    // frameRateNumerator / frameRateDenominator: frames per second of the media, e.g. 30000/1001
    public TimeCode(long value, int frameRateNumerator, int frameRateDenominator)
    {
      mValue = value;
      mFrameRateNumerator = frameRateNumerator;
      mFrameRateDenominator = frameRateDenominator;
    }

    // gets the time in ticks of 100 ns
    public long Value
    {
      get {return mValue;}
    }

    // gets the frame rate of the media (0 when unknown)
    public int FrameRateNumerator
    {
      get {return mFrameRateNumerator;}
    }
    public int FrameRateDenominator
    {
      get {return mFrameRateDenominator;}
    }

    // gets the time in seconds
    public double Seconds
    {
      get {return (double)mValue / TicksPerSecond;}
    }

    public static TimeCode FromSeconds(double seconds)
    {
      return new TimeCode((long)Math.Round(seconds * TicksPerSecond));
    }

    // The difference keeps the frame rate of the left side (of the right one when the left has
    // none).
    public static TimeCode operator -(TimeCode a, TimeCode b)
    {
      if (a.mFrameRateDenominator != 0)
        return new TimeCode(a.mValue - b.mValue, a.mFrameRateNumerator, a.mFrameRateDenominator);
      return new TimeCode(a.mValue - b.mValue, b.mFrameRateNumerator, b.mFrameRateDenominator);
    }

    // Comparisons look at the time only, not at the frame rate.
    public static bool operator ==(TimeCode a, TimeCode b) {return a.mValue == b.mValue;}
    public static bool operator !=(TimeCode a, TimeCode b) {return a.mValue != b.mValue;}
    public static bool operator <(TimeCode a, TimeCode b) {return a.mValue < b.mValue;}
    public static bool operator >(TimeCode a, TimeCode b) {return a.mValue > b.mValue;}
    public static bool operator <=(TimeCode a, TimeCode b) {return a.mValue <= b.mValue;}
    public static bool operator >=(TimeCode a, TimeCode b) {return a.mValue >= b.mValue;}

    public override bool Equals(object obj)
    {
      return obj is TimeCode && ((TimeCode)obj).mValue == mValue;
    }

    public override int GetHashCode()
    {
      return mValue.GetHashCode();
    }
  }

  public struct TimeBounds
  {
    /// <summary>
    /// No range: both ends are TimeCode.Disabled.
    /// </summary>
    public static readonly TimeBounds Disabled = new TimeBounds(TimeCode.Disabled, TimeCode.Disabled);

    private readonly TimeCode mStart;
    private readonly TimeCode mEnd;

    public TimeBounds(TimeCode start, TimeCode end)
    {
      mStart = start;
      mEnd = end;
    }

    public TimeCode Start
    {
      get {return mStart;}
    }
    public TimeCode End
    {
      get {return mEnd;}
    }

    // the range between two absolute time codes of the media, e.g. a cut in and a cut out point
    public static TimeBounds FromFromAbsValue(TimeCode start, TimeCode end)
    {
      return new TimeBounds(start, end);
    }

    // true when an end is not set or the range is empty or reversed
    public static bool IsDisabledOrInvalid(TimeBounds bounds)
    {
      return bounds.mStart == TimeCode.Disabled || bounds.mEnd == TimeCode.Disabled || bounds.mEnd <= bounds.mStart;
    }
  }
}
