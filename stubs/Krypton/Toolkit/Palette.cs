// Stand-in for the Krypton UI toolkit, written for this project: KryptonPalette (a component
// whose nested property objects store what is set on them), KryptonManager and the value
// objects shared with the controls' StateCommon/StateInactive properties.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ComponentFactory.Krypton.Toolkit
{
    #region Value objects
    /// <summary>Base of the value objects: tells its owner (a control) when a value changes.</summary>
    public abstract class PaletteValues
    {
        internal event EventHandler Changed;

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises Changed on every assignment, even when the new value equals the old one;
        /// Krypton's own palette setters signal a change only when the value actually differs.
        /// </summary>
        internal void Set<T>(ref T field, T value)
        {
            field = value;
            OnChanged();
        }

        internal void Forward(PaletteValues child)
        {
            child.Changed += (s, e) => OnChanged();
        }
    }

    public class PaletteBack : PaletteValues
    {
        private Color mColor1 = Color.Empty, mColor2 = Color.Empty;
        private PaletteColorStyle mColorStyle;
        public Color Color1 { get { return mColor1; } set { Set(ref mColor1, value); } }
        public Color Color2 { get { return mColor2; } set { Set(ref mColor2, value); } }
        public PaletteColorStyle ColorStyle { get { return mColorStyle; } set { Set(ref mColorStyle, value); } }
    }

    public class PaletteBorder : PaletteValues
    {
        private Color mColor1 = Color.Empty, mColor2 = Color.Empty;
        private InheritBool mDraw;
        private PaletteDrawBorders mDrawBorders;
        private int mWidth = -1;
        public Color Color1 { get { return mColor1; } set { Set(ref mColor1, value); } }
        public Color Color2 { get { return mColor2; } set { Set(ref mColor2, value); } }
        public InheritBool Draw { get { return mDraw; } set { Set(ref mDraw, value); } }
        public PaletteDrawBorders DrawBorders { get { return mDrawBorders; } set { Set(ref mDrawBorders, value); } }
        /// <summary>Border width in pixels; -1 means not set.</summary>
        public int Width { get { return mWidth; } set { Set(ref mWidth, value); } }
    }

    /// <summary>Short text settings (colour, font, alignment, trimming).</summary>
    public class PaletteText : PaletteValues
    {
        private Color mColor1 = Color.Empty;
        private Font mFont;
        private PaletteRelativeAlign mTextH;
        private PaletteTextTrim mTrim;
        public Color Color1 { get { return mColor1; } set { Set(ref mColor1, value); } }
        public Font Font { get { return mFont; } set { Set(ref mFont, value); } }
        public PaletteRelativeAlign TextH { get { return mTextH; } set { Set(ref mTextH, value); } }
        public PaletteTextTrim Trim { get { return mTrim; } set { Set(ref mTrim, value); } }
    }

    public class PaletteContentImage : PaletteValues
    {
        private PaletteRelativeAlign mImageH;
        public PaletteRelativeAlign ImageH { get { return mImageH; } set { Set(ref mImageH, value); } }
    }

    public class PaletteContent : PaletteValues
    {
        private Color mColor1 = Color.Empty;
        private Padding mPadding = new Padding(-1);

        public PaletteContent()
        {
            Forward(ShortText);
            Forward(Image);
        }

        /// <summary>Text colour of an input control.</summary>
        public Color Color1 { get { return mColor1; } set { Set(ref mColor1, value); } }
        public Padding Padding { get { return mPadding; } set { Set(ref mPadding, value); } }
        public PaletteText ShortText { get; } = new PaletteText();
        public PaletteContentImage Image { get; } = new PaletteContentImage();
    }

    /// <summary>Back, border and content of one state.</summary>
    public class PaletteTriple : PaletteValues
    {
        public PaletteTriple()
        {
            Forward(Back);
            Forward(Border);
            Forward(Content);
        }

        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class PaletteHeader : PaletteTriple
    {
        private Padding mButtonPadding = new Padding(-1);
        public Padding ButtonPadding { get { return mButtonPadding; } set { Set(ref mButtonPadding, value); } }
    }

    /// <summary>Form border and header of one state.</summary>
    public class PaletteForm : PaletteValues
    {
        public PaletteForm()
        {
            Forward(Border);
            Forward(Header);
        }

        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteHeader Header { get; } = new PaletteHeader();
    }

    /// <summary>Text-only state (labels, menu item texts).</summary>
    public class PaletteLabel : PaletteValues
    {
        public PaletteLabel()
        {
            Forward(ShortText);
        }

        public PaletteText ShortText { get; } = new PaletteText();
    }
    #endregion

    #region Palette style groups
    public class PaletteFormStyle
    {
        public PaletteForm StateCommon { get; } = new PaletteForm();
        public PaletteForm StateInactive { get; } = new PaletteForm();
    }

    public class PaletteFormStyles
    {
        public PaletteFormStyle FormMain { get; } = new PaletteFormStyle();
        public PaletteFormStyle FormCommon { get; } = new PaletteFormStyle();
    }

    public class PaletteHeaderStyle
    {
        public PaletteHeader StateCommon { get; } = new PaletteHeader();
    }

    public class PaletteHeaderStyles
    {
        public PaletteHeaderStyle HeaderForm { get; } = new PaletteHeaderStyle();
        public PaletteHeaderStyle HeaderPrimary { get; } = new PaletteHeaderStyle();
        public PaletteHeaderStyle HeaderSecondary { get; } = new PaletteHeaderStyle();
    }

    public class PalettePanelStyle
    {
        public PaletteBack StateCommon { get; } = new PaletteBack();
    }

    public class PalettePanelStyles
    {
        public PalettePanelStyle PanelClient { get; } = new PalettePanelStyle();
    }

    /// <summary>Common, normal and disabled states of a button or input control style.</summary>
    public class PaletteTripleStyle
    {
        public PaletteTriple StateCommon { get; } = new PaletteTriple();
        public PaletteTriple StateNormal { get; } = new PaletteTriple();
        public PaletteTriple StateDisabled { get; } = new PaletteTriple();

        /// <summary>Back colour for a state: the state's own value, else the common one.</summary>
        internal Color BackColor1(PaletteState state)
        {
            // Only the Normal and Disabled states have values of their own here, so Tracking,
            // Pressed and every other state read StateCommon directly; Krypton's button and input
            // control styles keep further states of their own, such as tracking and pressed for
            // buttons.
            PaletteTriple t = state == PaletteState.Disabled ? StateDisabled
                : state == PaletteState.Normal ? StateNormal : null;
            if (t != null && !t.Back.Color1.IsEmpty)
            {
                return t.Back.Color1;
            }
            return StateCommon.Back.Color1;
        }

        internal Color TextColor1(PaletteState state)
        {
            PaletteTriple t = state == PaletteState.Disabled ? StateDisabled
                : state == PaletteState.Normal ? StateNormal : null;
            if (t != null && !t.Content.ShortText.Color1.IsEmpty)
            {
                return t.Content.ShortText.Color1;
            }
            return StateCommon.Content.ShortText.Color1;
        }
    }

    public class PaletteButtonStyles
    {
        public PaletteTripleStyle ButtonStandalone { get; } = new PaletteTripleStyle();
    }

    public class PaletteInputControlStyles
    {
        public PaletteTripleStyle InputControlRibbon { get; } = new PaletteTripleStyle();
        public PaletteTripleStyle InputControlStandalone { get; } = new PaletteTripleStyle();
    }

    public class PaletteContextMenuState
    {
        public PaletteTriple ControlInner { get; } = new PaletteTriple();
        public PaletteTriple ControlOuter { get; } = new PaletteTriple();
        public PaletteTriple Heading { get; } = new PaletteTriple();
        public PaletteTriple ItemImageColumn { get; } = new PaletteTriple();
        public PaletteTriple ItemSplit { get; } = new PaletteTriple();
        public PaletteTriple ItemHighlight { get; } = new PaletteTriple();
        public PaletteTriple Separator { get; } = new PaletteTriple();
        public PaletteLabel ItemTextStandard { get; } = new PaletteLabel();
        public PaletteLabel ItemTextAlternate { get; } = new PaletteLabel();
        public PaletteLabel ItemShortcutText { get; } = new PaletteLabel();
    }

    public class PaletteContextMenuStyle
    {
        public PaletteContextMenuState StateCommon { get; } = new PaletteContextMenuState();
        public PaletteContextMenuState StateNormal { get; } = new PaletteContextMenuState();
        public PaletteContextMenuState StateDisabled { get; } = new PaletteContextMenuState();
        public PaletteContextMenuState StateHighlight { get; } = new PaletteContextMenuState();
    }

    public class PaletteLabelStyle
    {
        public PaletteLabel StateCommon { get; } = new PaletteLabel();
        public PaletteLabel StateNormal { get; } = new PaletteLabel();
    }

    public class PaletteLabelStyles
    {
        public PaletteLabelStyle LabelCaptionPanel { get; } = new PaletteLabelStyle();
        public PaletteLabelStyle LabelCustom1 { get; } = new PaletteLabelStyle();
        public PaletteLabelStyle LabelNormalPanel { get; } = new PaletteLabelStyle();
    }

    public class PaletteRibbonBack
    {
        public Color BackColor3 { get; set; } = Color.Empty;
        public Color BackColor4 { get; set; } = Color.Empty;
        public Color BackColor5 { get; set; } = Color.Empty;
    }

    public class PaletteRibbonGroupArea
    {
        public PaletteRibbonBack StateCommon { get; } = new PaletteRibbonBack();
    }

    public class PaletteRibbonStyles
    {
        public PaletteRibbonGroupArea RibbonGroupArea { get; } = new PaletteRibbonGroupArea();
    }

    public class PaletteTabStyle
    {
        public PaletteTriple StateNormal { get; } = new PaletteTriple();
        public PaletteTriple StateSelected { get; } = new PaletteTriple();
    }

    public class PaletteTabStyles
    {
        public PaletteTabStyle TabDockAutoHidden { get; } = new PaletteTabStyle();
    }

    public class PaletteStatusStrip
    {
        public Color StatusStripText { get; set; } = Color.Empty;
    }

    public class PaletteToolMenuStatus
    {
        public PaletteStatusStrip StatusStrip { get; } = new PaletteStatusStrip();
    }

    /// <summary>Check box images of a palette, one per state (null = not set).</summary>
    public class KryptonPaletteCheckboxImages
    {
        public Image Common { get; set; }
        public Image CheckedNormal { get; set; }
        public Image CheckedTracking { get; set; }
        public Image CheckedPressed { get; set; }
        public Image CheckedDisabled { get; set; }
        public Image UncheckedNormal { get; set; }
        public Image UncheckedTracking { get; set; }
        public Image UncheckedPressed { get; set; }
        public Image UncheckedDisabled { get; set; }
        public Image IndeterminateNormal { get; set; }
        public Image IndeterminateTracking { get; set; }
        public Image IndeterminatePressed { get; set; }
        public Image IndeterminateDisabled { get; set; }
    }

    public class PaletteImages
    {
        public KryptonPaletteCheckboxImages CheckBox { get; } = new KryptonPaletteCheckboxImages();
    }
    #endregion

    /// <summary>
    /// A palette: stores every value set on its style trees and answers colour queries from
    /// them, falling back to a light base (or a dark one for Office2010Black).
    /// </summary>
    public class KryptonPalette : Component, IPalette
    {
        private int mSuspendCount;

        public KryptonPalette()
        {
        }

        public KryptonPalette(IContainer container)
        {
            container?.Add(this);
        }

        public PaletteMode BasePaletteMode { get; set; }
        public PaletteFormStyles FormStyles { get; } = new PaletteFormStyles();
        public PaletteHeaderStyles HeaderStyles { get; } = new PaletteHeaderStyles();
        public PalettePanelStyles PanelStyles { get; } = new PalettePanelStyles();
        public PaletteButtonStyles ButtonStyles { get; } = new PaletteButtonStyles();
        public PaletteInputControlStyles InputControlStyles { get; } = new PaletteInputControlStyles();
        public PaletteTripleStyle Common { get; } = new PaletteTripleStyle();
        public PaletteContextMenuStyle ContextMenu { get; } = new PaletteContextMenuStyle();
        public PaletteLabelStyles LabelStyles { get; } = new PaletteLabelStyles();
        public PaletteRibbonStyles Ribbon { get; } = new PaletteRibbonStyles();
        public PaletteTabStyles TabStyles { get; } = new PaletteTabStyles();
        public PaletteToolMenuStatus ToolMenuStatus { get; } = new PaletteToolMenuStatus();
        public PaletteImages Images { get; } = new PaletteImages();

        /// <summary>Counted; pairs with ResumeUpdates.</summary>
        public void SuspendUpdates()
        {
            // This stub only keeps the count: nothing is held back while it is above zero and
            // resuming raises nothing, whereas Krypton holds back the palette's change
            // notifications while updates are suspended.
            mSuspendCount++;
        }

        public void ResumeUpdates()
        {
            if (mSuspendCount > 0)
            {
                mSuspendCount--;
            }
        }

        /// <summary>
        /// Reads palette XML: the root element may carry a BasePaletteMode attribute; each child
        /// element names a property object of this palette (e.g. HeaderStyles, then
        /// HeaderPrimary, StateCommon, Back) and each attribute sets a value on it
        /// (e.g. Color1="Red"). Unknown names are skipped; malformed XML throws.
        /// </summary>
        public void Import(byte[] data)
        {
            var doc = new XmlDocument();
            using (var stream = new MemoryStream(data))
            {
                doc.Load(stream);
            }
            ImportElement(this, doc.DocumentElement);
        }

        private static void ImportElement(object target, XmlElement element)
        {
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(target);
            foreach (XmlAttribute attr in element.Attributes)
            {
                PropertyDescriptor prop = props.Find(attr.Name, false);
                if (prop != null && !prop.IsReadOnly && prop.Converter != null
                    && prop.Converter.CanConvertFrom(typeof(string)))
                {
                    prop.SetValue(target, prop.Converter.ConvertFromInvariantString(attr.Value));
                }
            }
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                PropertyDescriptor prop = child == null ? null : props.Find(child.Name, false);
                object value = prop?.GetValue(target);
                if (value != null && !(value is string) && !value.GetType().IsValueType)
                {
                    ImportElement(value, child);
                }
            }
        }

        private bool Dark
        {
            // Only Office2010Black counts as dark; every other base mode gives the same
            // SystemColors-based light colours, whereas Krypton takes the base colours from the
            // chosen built-in palette of each mode.
            get { return BasePaletteMode == PaletteMode.Office2010Black; }
        }

        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            Color c = Color.Empty;
            // Only these four styles read values stored on the palette; any other style falls to
            // Common.StateDisabled when disabled, else to the base colours, while Krypton looks up
            // every back style in the palette's settings.
            switch (style)
            {
                case PaletteBackStyle.PanelClient:
                    c = PanelStyles.PanelClient.StateCommon.Color1;
                    break;
                case PaletteBackStyle.HeaderPrimary:
                    c = HeaderStyles.HeaderPrimary.StateCommon.Back.Color1;
                    break;
                case PaletteBackStyle.InputControlStandalone:
                    c = InputControlStyles.InputControlStandalone.BackColor1(state);
                    break;
                case PaletteBackStyle.ButtonStandalone:
                    c = ButtonStyles.ButtonStandalone.BackColor1(state);
                    break;
            }
            if (c.IsEmpty && state == PaletteState.Disabled)
            {
                c = Common.StateDisabled.Back.Color1;
            }
            return c.IsEmpty ? BaseBackColor(style, state) : c;
        }

        public Color GetContentShortTextColor1(PaletteContentStyle style, PaletteState state)
        {
            Color c = Color.Empty;
            // Stored text colours are read only for HeaderPrimary and InputControlStandalone, and
            // no common disabled value is consulted; every other content style gets the fixed
            // fallbacks below, unlike Krypton, which looks up each content style in the palette.
            switch (style)
            {
                case PaletteContentStyle.HeaderPrimary:
                    c = HeaderStyles.HeaderPrimary.StateCommon.Content.ShortText.Color1;
                    break;
                case PaletteContentStyle.InputControlStandalone:
                    c = InputControlStyles.InputControlStandalone.TextColor1(state);
                    break;
            }
            if (!c.IsEmpty)
            {
                return c;
            }
            if (state == PaletteState.Disabled)
            {
                return Dark ? Color.Gray : SystemColors.GrayText;
            }
            if (style == PaletteContentStyle.HeaderPrimary)
            {
                return Dark ? Color.Gainsboro : SystemColors.ActiveCaptionText;
            }
            return Dark ? Color.WhiteSmoke : SystemColors.WindowText;
        }

        private Color BaseBackColor(PaletteBackStyle style, PaletteState state)
        {
            bool pressed = state == PaletteState.Pressed || state == PaletteState.CheckedNormal
                || state == PaletteState.CheckedPressed || state == PaletteState.CheckedTracking;
            switch (style)
            {
                case PaletteBackStyle.HeaderPrimary:
                    return Dark ? Color.FromArgb(70, 70, 70) : SystemColors.ActiveCaption;
                case PaletteBackStyle.InputControlStandalone:
                    if (state == PaletteState.Disabled)
                    {
                        return Dark ? Color.FromArgb(60, 60, 60) : SystemColors.Control;
                    }
                    return Dark ? Color.FromArgb(45, 45, 45) : SystemColors.Window;
                case PaletteBackStyle.ButtonStandalone:
                    if (pressed)
                    {
                        return Dark ? Color.FromArgb(150, 150, 150) : SystemColors.ControlDark;
                    }
                    if (state == PaletteState.Tracking)
                    {
                        return Dark ? Color.FromArgb(110, 110, 110) : SystemColors.ControlLight;
                    }
                    return Dark ? Color.FromArgb(90, 90, 90) : SystemColors.Control;
                default:
                    return Dark ? Color.FromArgb(55, 55, 55) : SystemColors.Control;
            }
        }
    }

    /// <summary>
    /// Holds the global palette. With GlobalPaletteMode Custom and a GlobalPalette set, that
    /// palette becomes <see cref="CurrentGlobalPalette"/>; otherwise a built-in light palette.
    /// Every change of the current palette raises <see cref="GlobalPaletteChanged"/>.
    /// </summary>
    public class KryptonManager : Component
    {
        private static readonly KryptonPalette sDefaultPalette = new KryptonPalette();
        private static IPalette sCurrentPalette;

        private KryptonPalette mGlobalPalette;
        private PaletteModeManager mGlobalPaletteMode;

        public KryptonManager(IContainer container)
        {
            container?.Add(this);
        }

        public static event EventHandler GlobalPaletteChanged;

        public static IPalette CurrentGlobalPalette
        {
            get { return sCurrentPalette ?? sDefaultPalette; }
        }

        public KryptonPalette GlobalPalette
        {
            get { return mGlobalPalette; }
            set
            {
                mGlobalPalette = value;
                Apply();
            }
        }

        public PaletteModeManager GlobalPaletteMode
        {
            get { return mGlobalPaletteMode; }
            set
            {
                mGlobalPaletteMode = value;
                Apply();
            }
        }

        private void Apply()
        {
            IPalette next = mGlobalPaletteMode == PaletteModeManager.Custom && mGlobalPalette != null
                ? (IPalette)mGlobalPalette : sDefaultPalette;
            if (!ReferenceEquals(next, CurrentGlobalPalette))
            {
                sCurrentPalette = next;
                GlobalPaletteChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
