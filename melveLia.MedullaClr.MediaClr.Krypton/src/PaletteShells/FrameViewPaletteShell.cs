/*
 * Applies the current global Krypton palette's panel-client background color to a
 * FrameViewControl, with the style given at construction deciding which properties receive it.
 */
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr.MediaClr.FormControls;

namespace melveLia.MedullaClr.MediaClr.Krypton.PaletteShells
{
    public class FrameViewPaletteShell : ICustomPaletteShell
    {
        public enum StyleType
        {
            Std,
            Alt
        }

        FrameViewControl Ctrl;
        StyleType Style;

        public FrameViewPaletteShell(FrameViewControl ctrl, StyleType style)
        {
            Ctrl = ctrl;
            Style = style;
        }

        public void UpdateStyle()
        {
            // Read afresh on every call, so calling again after a palette change picks up the new
            // color.
            var c = KryptonManager.CurrentGlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);

            switch (Style)
            {
                case StyleType.Alt:
                    Ctrl.BackColor = c;
                    Ctrl.EmptyBackgroundColor = c;
                    break;
                // Std and any unnamed enum value set only the empty-area color, leaving BackColor
                // unchanged.
                case StyleType.Std:
                default:
                    Ctrl.EmptyBackgroundColor = c;
                    break;
            }
        }
    }
}
