/*
 * Builds a dark Krypton palette on the Office2010Black base, then overrides colors, borders, fonts
 * and padding for buttons, menus, headers, labels, ribbon, dock tabs and status strip; both
 * constructors apply identical styling.
 */
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// The Dark Palette for Medulla
    /// </summary>
    public class KryptonDarkPalette : KryptonPalette
    {

        #region *** Construction Methods ***

        /// <summary>
        /// Constructor.
        /// </summary>
        public KryptonDarkPalette()
        {
            // Any style property not set here falls back to the Office2010Black base palette.
            InitializeComponent();
        }

         /// <summary>
        /// Constructor.
        /// </summary>
        public KryptonDarkPalette(IContainer container) : base(container)
        {
            InitializeComponent();
        }

        #endregion

        #region *** Methods ***

        /// <summary>
        /// Initialize a new instance
        /// </summary>
        private void InitializeComponent()
        {
            // Set base color table mode
            // Common color tables to work with
            BasePaletteMode = PaletteMode.Office2010Black;

            // disable back
            ButtonStyles.ButtonStandalone.StateDisabled.Back.Color1 = Color.Transparent;
            ButtonStyles.ButtonStandalone.StateDisabled.Border.Color1 = Color.DimGray;
            ButtonStyles.ButtonStandalone.StateDisabled.Border.DrawBorders = PaletteDrawBorders.All;

            Common.StateDisabled.Back.Color1 = Color.Silver;
            Common.StateDisabled.Border.Color1 = Color.DarkGray;
            Common.StateDisabled.Border.DrawBorders = PaletteDrawBorders.All;
            ContextMenu.StateCommon.ControlInner.Back.Color1 = Color.FromArgb(64, 64, 64);
            ContextMenu.StateCommon.ControlOuter.Back.Color1 = Color.Gray;
            ContextMenu.StateCommon.ControlOuter.Border.Color1 = Color.Gray;
           ContextMenu.StateCommon.ControlOuter.Border.DrawBorders = PaletteDrawBorders.All;
            ContextMenu.StateCommon.Heading.Back.Color1 = Color.Gainsboro;
            ContextMenu.StateCommon.Heading.Border.Draw = InheritBool.False;
            ContextMenu.StateCommon.Heading.Border.DrawBorders = PaletteDrawBorders.All;
            ContextMenu.StateCommon.Heading.Content.ShortText.Color1 = Color.Black;
            ContextMenu.StateCommon.Heading.Content.ShortText.TextH = PaletteRelativeAlign.Center;
            ContextMenu.StateCommon.ItemImageColumn.Back.Color1 = Color.FromArgb(84, 84, 84);
            ContextMenu.StateCommon.ItemImageColumn.Border.Draw = InheritBool.False;
            ContextMenu.StateCommon.ItemImageColumn.Border.DrawBorders = PaletteDrawBorders.All;
            ContextMenu.StateCommon.ItemSplit.Back.Color1 = Color.Gray;
            ContextMenu.StateCommon.ItemTextStandard.ShortText.Color1 = Color.WhiteSmoke;
            ContextMenu.StateCommon.Separator.Back.Color1 = Color.Gray;
            ContextMenu.StateCommon.Separator.Border.Draw = InheritBool.False;
            ContextMenu.StateCommon.Separator.Border.DrawBorders = PaletteDrawBorders.All;
            ContextMenu.StateDisabled.ItemTextAlternate.ShortText.Color1 = Color.DimGray;
            ContextMenu.StateHighlight.ItemHighlight.Back.Color1 = Color.DarkOrange;
            ContextMenu.StateHighlight.ItemSplit.Border.Color1 = Color.Silver;
            ContextMenu.StateHighlight.ItemSplit.Border.DrawBorders = PaletteDrawBorders.All;
            ContextMenu.StateNormal.ItemShortcutText.ShortText.Color1 = Color.DarkGray;
            ContextMenu.StateNormal.ItemTextAlternate.ShortText.Color1 = Color.DarkGray;
            ContextMenu.StateNormal.ItemTextStandard.ShortText.Color1 = Color.WhiteSmoke;
            FormStyles.FormCommon.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            HeaderStyles.HeaderPrimary.StateCommon.Back.Color1 = Color.FromArgb(48, 48, 48);
            HeaderStyles.HeaderPrimary.StateCommon.Back.ColorStyle = PaletteColorStyle.Linear;
            HeaderStyles.HeaderPrimary.StateCommon.Content.Padding = new Padding(-1, 2, -1, 2);
            HeaderStyles.HeaderPrimary.StateCommon.Content.ShortText.Color1 = Color.Gainsboro;
            HeaderStyles.HeaderPrimary.StateCommon.Content.ShortText.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            HeaderStyles.HeaderSecondary.StateCommon.Back.Color1 = Color.FromArgb(48, 48, 48);
            HeaderStyles.HeaderSecondary.StateCommon.Back.ColorStyle = PaletteColorStyle.Linear;
            HeaderStyles.HeaderSecondary.StateCommon.ButtonPadding = new Padding(12, -1, -1, -1);
            HeaderStyles.HeaderSecondary.StateCommon.Content.ShortText.Color1 = Color.Gainsboro;
            LabelStyles.LabelCaptionPanel.StateCommon.ShortText.Color1 = Color.Silver;
            LabelStyles.LabelCaptionPanel.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            LabelStyles.LabelCustom1.StateNormal.ShortText.Color1 = Color.Gold;
            LabelStyles.LabelNormalPanel.StateCommon.ShortText.Color1 = Color.Gainsboro;
            Ribbon.RibbonGroupArea.StateCommon.BackColor3 = Color.FromArgb(189, 189, 189);
            Ribbon.RibbonGroupArea.StateCommon.BackColor4 = Color.FromArgb(189, 189, 189);
            Ribbon.RibbonGroupArea.StateCommon.BackColor5 = Color.FromArgb(189, 189, 189);
            // transparent auto-hidden pinned pages
            TabStyles.TabDockAutoHidden.StateNormal.Back.Color1 = Color.Transparent;
            TabStyles.TabDockAutoHidden.StateSelected.Back.Color1 = Color.Silver;
            TabStyles.TabDockAutoHidden.StateSelected.Back.Color2 = Color.DarkGray;
            TabStyles.TabDockAutoHidden.StateSelected.Back.ColorStyle = PaletteColorStyle.Vertical90;
            ToolMenuStatus.StatusStrip.StatusStripText = Color.LightGray;

            // Set ribbon disabled consrols
            InputControlStyles.InputControlRibbon.StateDisabled.Back.Color1 = Color.DimGray;
            InputControlStyles.InputControlRibbon.StateDisabled.Border.Color1 = Color.Gray;


        }

        #endregion

    }
}
