/*
 * Holds the settings for one transcoding job in plain properties and releases native resources
 * through the standard dispose pattern. Each property getter and setter passes its value straight
 * through to its field with no checks, so null file names or keys are stored as given. Both
 * Dispose() and the finalizer go through Dispose(bool), which in either case ends in ReleaseJob.
 * Dispose() also suppresses finalization, so the finalizer does not run again after an explicit
 * disposal.
 */
using System;

namespace melveLia.MedullaClr.MediaClr
{
  public partial class MediaSimpleTranscoderClr : IMediaTranscoderClr, IDisposable
  {
    public MediaSimpleTranscoderClr()
    {
      unsafe
      {
        // mTranscoderProcess is set to zero before any of the settings below are assigned.
        mTranscoderProcess = 0;
      }
      // Both cut points start as TimeCode.Disabled, and both streams start enabled. A job that
      // sets only file names therefore keeps video and audio.
      CutIn = TimeCode.Disabled;
      CutOut = TimeCode.Disabled;
      VideoEnabled = true;
      AudioEnabled = true;
    }

    // implements the default finalizer for classes having unmanaged resources.
    // it disposes the unmanaged ressources. after calling this, the object is in an invalid state!
    ~MediaSimpleTranscoderClr() {Dispose(false);}

    private void mCleanUp()
    {
      ReleaseJob();
    }

    // gets and sets the filename of the source file
    public String SourceFileName
    {
      get {return bvm;}
      set {bvm = value;}
    }

    // gets and sets the filename of the target file
    public String TargetFileName
    {
      get {return bvn;}
      set {bvn = value;}
    }

    // gets and sets the start of the cut range 
    public TimeCode CutIn
    {
      get {return bvo;}
      set {bvo = value;}
    }
    // gets and sets the end of the cut range 
    public TimeCode CutOut
    {
      get {return bvp;}
      set {bvp = value;}
    }
    // gets and sets whether the video should be transcoded
    public bool VideoEnabled
    {
      // MarshalAs U1 makes this bool cross to native code as a single byte instead of the default
      // four-byte value; the same holds for the setter parameter and for AudioEnabled.
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return bvq; }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set { bvq = value; }
    }

    // gets and sets whether the audio should be transcoded
    public bool AudioEnabled
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get { return bvr; }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set { bvr = value; }
    }
    // gets and sets the uuid of the transcoding profile
    public Guid EncodeProfile
    {
      get {return bvs;} 
      set {bvs = value;}
    }
    // gets and sets the guid of the requested output format
    public Guid VideoFormat
    {
      get {return bvt;}
      set {bvt = value;}
    }
    // gets and sets the guid of the requested video codec
    public Guid VideoCodec
    {
      get {return bvu;}
      set {bvu = value;}
    }
    // gets and sets the guid of the requested audio codec
    public Guid AudioCodec
    {
      get {return bvv;}
      set {bvv = value;}
    }
    // gets and sets the requested frame size
    public System.Drawing.Size PixelSize
    {
      get {return bvw;}
      set {bvw = value;}
    }
    // gets and sets the encryption method of the source media
    public Guid SourceCryptType
    {
      get {return bvx;}
      set {bvx = value;}
    }
    // gets and sets the encryption method of the target media file
    public Guid TargetCryptType
    {
      get {return bvy;}
      set {bvy = value;}
    }
    // gets and sets the encryption key of the source file
    public String SourceCryptKey
    {
      get {return bvz;}
      set {bvz = value;}
    }
    // gets and sets the encryption key of the target file
    public String TargetCryptKey
    {
      get {return bwa;}
      set {bwa = value;}
    }

    public override int Abort()
    {
      int ReturnValue = 0;
      Stop();
      return ReturnValue;
    }

    /// <summary>
    /// Both branches end in ReleaseJob, the disposing one through mCleanUp, so explicit disposal and
    /// finalization run the same cleanup. Within this class, e is true only when the call comes
    /// from Dispose().
    /// </summary>
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool e)
    {
      if (e) mCleanUp();
      else 
      {
        ReleaseJob();
      }
    }

    public void Dispose()
    {
      Dispose(true); // this is the managed path, the GC shall not call the finalizer
      // This runs only after Dispose(true) returns. If cleanup throws, the finalizer stays
      // registered and will call ReleaseJob again later.
      GC.SuppressFinalize(this);
    }
  }
}
