/*
 * A Krypton palette on the Office 2010 Black base that recolors headers, panels and inputs dark
 * gray.
 */
using System.Drawing;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;

namespace melveLia.MedullaClr.MediaClr.Krypton {
    public class KryptonBlackPalette : KryptonPalette {
        public KryptonBlackPalette() {
            InitializeComponent();
        }
        public KryptonBlackPalette(IContainer container)
            : base(container) {
            InitializeComponent();
        }

        /// <summary>
        /// Both constructors run this, so each gets the same overrides.
        /// </summary>
        private void InitializeComponent() {
            var b = Color.FromArgb(32, 32, 32);
            FormStyles.FormMain.StateInactive.Border.Color1 = Color.Black;
            BasePaletteMode = PaletteMode.Office2010Black;
            HeaderStyles.HeaderForm.StateCommon.Back.Color1 = b;
            HeaderStyles.HeaderForm.StateCommon.Back.Color2 = b;
            HeaderStyles.HeaderForm.StateCommon.Border.Color1 = b;
            HeaderStyles.HeaderForm.StateCommon.Border.Color2 = b;
            PanelStyles.PanelClient.StateCommon.Color1 = b;
            PanelStyles.PanelClient.StateCommon.Color2 = b;
            ButtonStyles.ButtonStandalone.StateNormal.Back.Color2 = Color.Gray;
            InputControlStyles.InputControlRibbon.StateDisabled.Back.Color1 = Color.DimGray;
            InputControlStyles.InputControlRibbon.StateDisabled.Border.Color1 = Color.Gray;
            InputControlStyles.InputControlStandalone.StateCommon.Border.Draw = InheritBool.False;
            InputControlStyles.InputControlStandalone.StateCommon.Back.Color1 = b;
            InputControlStyles.InputControlStandalone.StateCommon.Content.ShortText.Color1 = Color.Silver;
            InputControlStyles.InputControlRibbon.StateNormal.Back.Color1 = Color.Gray;
        }
    }
}
