/*
 * ButtonSizeType: the size of a button's image, 16 or 32 pixels at 100 % display scaling. The
 * ribbon component reads it for its trimming button (TrimmingCheckButtonSize).
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public enum ButtonSizeType
    {
        S16,
        S32,
    }
}
