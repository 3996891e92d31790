/*
 * Declares a single UpdateStyle method for implementers to refresh their styling.
 */
namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public interface ICustomPaletteShell
    {
        void UpdateStyle();
    }
}
