// MedullaMedia: global helpers of the media part (the media files that can be opened, the state
// of the media engine, texts of time codes and durations), and the small globals the main window
// sets up: the registry path of export specifications and the open-media progress service.
using System;
using melveLia.MediaEngine;

namespace melveLia.MedullaClr.MediaClr
{
  public static class MedullaMedia
  {
    // gets the file patterns of the media the engine (ffmpeg) reads, separated by ';'
    public static string MediaSuffixPattern
    {
      get {return "*.mp4;*.m4v;*.mov;*.qt;*.avi;*.mkv;*.webm;*.wmv;*.asf;*.mpg;*.mpeg;*.m2v;*.ts;*.mts;*.m2ts;*.mxf;*.dv;*.flv;*.3gp;*.3g2;*.ogv;*.vob";}
    }

    // true when the media engine can be started
    public static bool HasInstalledMediaTranscoder()
    {
      return Engine.IsAvailable;
    }

    // The viewer draws a plain picture and needs no OpenGL, so the GPU is always sufficient.
    public static bool OglGPUAvailable
    {
      get {return true;}
    }

    // The engine opens each file only for the time of one call and keeps no media or caches
    // between calls, so there is nothing to release here.
    public static void FlushMedia()
    {
    }

    public static void CallLowMemoryFlusher()
    {
    }

    // "HH:MM:SS:FF" with the frames at the time code's frame rate; "HH:MM:SS.cc" (hundredths)
    // when the rate is unknown; "--:--:--:--" for TimeCode.Disabled.
    public static string SmpteTimeCodeTextFrom(TimeCode timeCode)
    {
      if (timeCode == TimeCode.Disabled)
        return "--:--:--:--";
      long ticks = timeCode.Value;
      string sign = ticks < 0 ? "-" : "";
      ticks = Math.Abs(ticks);
      if (timeCode.FrameRateNumerator <= 0 || timeCode.FrameRateDenominator <= 0)
      {
        long hundredths = ticks / (TimeCode.TicksPerSecond / 100);
        long s = hundredths / 100;
        return string.Format("{0}{1:00}:{2:00}:{3:00}.{4:00}", sign, s / 3600, (s / 60) % 60, s % 60, hundredths % 100);
      }
      // frames are counted at the nominal rate, e.g. 30 for 30000/1001 (non-drop-frame)
      long fps = Math.Max(1, (long)Math.Round((double)timeCode.FrameRateNumerator / timeCode.FrameRateDenominator));
      long frames = (long)Math.Floor(ticks * (double)timeCode.FrameRateNumerator / timeCode.FrameRateDenominator / TimeCode.TicksPerSecond + 1e-6);
      long seconds = frames / fps;
      return string.Format("{0}{1:00}:{2:00}:{3:00}:{4:00}", sign, seconds / 3600, (seconds / 60) % 60, seconds % 60, frames % fps);
    }

    // A duration in words with its two largest units, e.g. "2 Minutes 5 Seconds". Each unit
    // has a singular and a plural name; a null singular takes the plural.
    public static string HumanDurationTimeText(double seconds, string second, string secondsName, string minute, string minutesName, string hour, string hoursName)
    {
      long total = (long)Math.Round(seconds);
      long h = total / 3600;
      long m = (total / 60) % 60;
      long s = total % 60;
      if (h > 0)
        return UnitText(h, hour, hoursName) + " " + UnitText(m, minute, minutesName);
      if (m > 0)
        return UnitText(m, minute, minutesName) + " " + UnitText(s, second, secondsName);
      return UnitText(s, second, secondsName);
    }

    private static string UnitText(long count, string singular, string plural)
    {
      return count + " " + (count == 1 && singular != null ? singular : plural);
    }
  }

  public static class MediaExportSpecification
  {
    // gets and sets the registry key of the program's export specifications, e.g.
    // SOFTWARE\melveLia\<app>\<major>.<minor>
    public static string RegistrySpecPath
    {
      get {return mRegistrySpecPath;}
      set {mRegistrySpecPath = value;}
    }
    private static string mRegistrySpecPath;
  }

  // The progress service of opening media: the main window creates it, connects it with the
  // command that shows the progress, and releases it at the end.
  public class AsyncTaskProgress
  {
    private object mCommand;

    private AsyncTaskProgress()
    {
    }

    public static AsyncTaskProgress CreateTaskProgressService()
    {
      return new AsyncTaskProgress();
    }

    // connects the service with the command object that shows its progress
    public void SetCommand(object command)
    {
      mCommand = command;
    }

    public void Release()
    {
      mCommand = null;
    }
  }
}

namespace melveLia.MedullaClr.MediaClr.SuperMedia
{
  public static class SuperMedia
  {
    // gets and sets the progress service that code opening media reports to (null when none)
    public static AsyncTaskProgress OpenMediaProgress
    {
      get {return mOpenMediaProgress;}
      set {mOpenMediaProgress = value;}
    }
    private static AsyncTaskProgress mOpenMediaProgress;
  }
}
