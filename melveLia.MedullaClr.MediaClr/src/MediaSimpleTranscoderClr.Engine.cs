// MediaSimpleTranscoderClr: the fields of the job and its run through the media engine. The job's
// Guids are turned into ffmpeg names through the export presets: VideoFormat is the container,
// VideoCodec and AudioCodec are the encoders, EncodeProfile gives the crf.
using System;
using System.Runtime.InteropServices;
using melveLia.MediaEngine;
using melveLia.MedullaClr.MediaClr.ExportClr;

namespace melveLia.MedullaClr.MediaClr
{
  public partial class MediaSimpleTranscoderClr
  {
    private String bvm;
    private String bvn;
    private TimeCode bvo;
    private TimeCode bvp;
    private bool bvq;
    private bool bvr;
    private Guid bvs;
    private Guid bvt;
    private Guid bvu;
    private Guid bvv;
    private System.Drawing.Size bvw;
    private Guid bvx;
    private Guid bvy;
    private String bvz;
    private String bwa;

    // handle of the engine job (a GCHandle of it); 0 when there is none
    private nint mTranscoderProcess;
    private readonly object mProcessLock = new object();

    // raised while the job runs, from the engine's reading thread
    public event EventHandler ProgressChanged;

    // gets the part of the job done so far, 0..1
    public float Progress
    {
      get
      {
        TranscodeJob job = CurrentJob();
        return job == null ? 0f : job.Progress;
      }
    }

    // gets what the engine reported when the job failed
    public String ErrorText
    {
      get
      {
        TranscodeJob job = CurrentJob();
        return job == null ? "" : job.ErrorText;
      }
    }

    /// <summary>
    /// Runs the job to its end: returns 0 when the target is written, 1 when the engine failed
    /// (see ErrorText), 2 when it was stopped. Throws FileNotFoundException for a missing source
    /// and InvalidDataException for a source that is no readable media.
    /// </summary>
    public int Transcode()
    {
      TranscodeJob job = new TranscodeJob();
      job.SourceFileName = SourceFileName;
      job.TargetFileName = TargetFileName;
      job.CutIn = CutIn == TimeCode.Disabled ? double.NaN : CutIn.Seconds;
      job.CutOut = CutOut == TimeCode.Disabled ? double.NaN : CutOut.Seconds;
      job.VideoEnabled = VideoEnabled;
      job.AudioEnabled = AudioEnabled;
      ExportContainer container = ExportPresetData.FindContainer(VideoFormat);
      ExportCodec videoCodec = ExportPresetData.FindCodec(VideoCodec);
      ExportCodec audioCodec = ExportPresetData.FindCodec(AudioCodec);
      if (container != null)
        job.Container = container.Muxer;
      if (videoCodec != null)
      {
        job.VideoCodec = videoCodec.Encoder;
        // the quality profile applies only to encoders with a crf
        if (videoCodec.ProfileSupported)
          job.Quality = ExportPresetData.CrfOf(EncodeProfile);
      }
      if (audioCodec != null)
        job.AudioCodec = audioCodec.Encoder;
      job.FrameSize = PixelSize;
      job.ProgressChanged += delegate(object sender, EventArgs e)
      {
        if (ProgressChanged != null) ProgressChanged(this, EventArgs.Empty);
      };

      // a job of an earlier run is released first
      ReleaseJob();
      lock (mProcessLock)
      {
        mTranscoderProcess = GCHandle.ToIntPtr(GCHandle.Alloc(job));
      }
      return job.Run();
    }

    // Stops a running job (its partial target is deleted); Transcode then returns 2. Abort calls it.
    private void Stop()
    {
      TranscodeJob job = CurrentJob();
      if (job != null) job.Abort();
    }

    // the engine job, or null
    private TranscodeJob CurrentJob()
    {
      lock (mProcessLock)
      {
        if (mTranscoderProcess == 0) return null;
        return (TranscodeJob)GCHandle.FromIntPtr(mTranscoderProcess).Target;
      }
    }

    // Releases the engine job (a running one is stopped). Safe to call more than once and from the
    // finalizer: the handle keeps the job alive until it is freed here.
    private void ReleaseJob()
    {
      TranscodeJob job = null;
      lock (mProcessLock)
      {
        if (mTranscoderProcess != 0)
        {
          GCHandle handle = GCHandle.FromIntPtr(mTranscoderProcess);
          job = (TranscodeJob)handle.Target;
          handle.Free();
          mTranscoderProcess = 0;
        }
      }
      if (job != null) job.Dispose();
    }
  }
}
