/*
 * Applies one fixed style to a Krypton form: a 4-pixel yellow border on every side and a yellow
 * header with black title text, with border and header turning gray when the form is inactive.
 */
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public static class FormUtils
    {
        public static void SubFormStyle(KryptonForm form)
        {
            var melveLiaYellow = Color.FromArgb(210, 180, 0);
            var melveLiaGray = Color.Gray;

            form.StateCommon.Border.Color1 = melveLiaYellow;
            form.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            form.StateCommon.Border.Width = 4;
            form.StateCommon.Border.Draw = InheritBool.True;
            form.StateCommon.Header.Back.Color1 = melveLiaYellow;
            form.StateCommon.Header.Content.ShortText.Color1 = Color.Black;

            // Only the two colors are set for the inactive state; width, drawn edges and title
            // color come from the StateCommon settings above.
            form.StateInactive.Border.Color1 = melveLiaGray;
            form.StateInactive.Header.Back.Color1 = melveLiaGray;
        }
    }
}
