// IMediaTranscoderClr: the base of the media part's transcoders (e.g. MediaSimpleTranscoderClr).
namespace melveLia.MedullaClr.MediaClr
{
  public abstract class IMediaTranscoderClr
  {
    // asks the transcoder to abort; returns 0 on success
    public abstract int Abort();
  }
}
