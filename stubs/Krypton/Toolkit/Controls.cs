// Stand-in for the Krypton UI toolkit, written for this project: forms, panels, labels and
// buttons, each a plain Windows Forms control with the Krypton members the project sets.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    #region Values objects
    /// <summary>Text of a label or check box; the same as the control's Text.</summary>
    public class LabelValues
    {
        private readonly Control mOwner;

        internal LabelValues(Control owner)
        {
            mOwner = owner;
        }

        public string Text
        {
            get { return mOwner.Text; }
            set { mOwner.Text = value; }
        }
    }

    /// <summary>Text and image of a button; the same as the button's Text and Image.</summary>
    public class ButtonValues
    {
        private readonly ButtonBase mOwner;

        internal ButtonValues(ButtonBase owner)
        {
            mOwner = owner;
        }

        public string Text
        {
            get { return mOwner.Text; }
            set { mOwner.Text = value; }
        }

        public Image Image
        {
            get { return mOwner.Image; }
            set { mOwner.Image = value; }
        }
    }

    public class CheckBoxImages
    {
        /// <summary>Stored check box image (kept, not drawn).</summary>
        public Image Common { get; set; }
    }

    /// <summary>Shared helpers that turn stored palette values into plain control settings.</summary>
    internal static class KryptonApply
    {
        internal static ContentAlignment Align(PaletteRelativeAlign a)
        {
            return a == PaletteRelativeAlign.Near ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
        }

        internal static void ButtonStyle(ButtonBase button, ButtonStyle style)
        {
            if (style == Toolkit.ButtonStyle.LowProfile)
            {
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderSize = 0;
            }
            else
            {
                button.FlatStyle = FlatStyle.Standard;
            }
        }

        internal static void ButtonContent(ButtonBase button, PaletteTriple state)
        {
            PaletteContent content = state.Content;
            button.TextAlign = Align(content.ShortText.TextH);
            button.ImageAlign = Align(content.Image.ImageH);
            button.AutoEllipsis = content.ShortText.Trim == PaletteTextTrim.EllipsisWord;
            button.TextImageRelation = content.Image.ImageH == PaletteRelativeAlign.Near
                ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay;
        }

        /// <summary>Bold for the bold and title label styles, the inherited font otherwise.</summary>
        internal static Font LabelFont(Font baseFont, LabelStyle style, ref Font cache)
        {
            if (style != LabelStyle.BoldControl && style != LabelStyle.TitleControl)
            {
                return baseFont;
            }
            if (cache == null || cache.FontFamily.Name != baseFont.FontFamily.Name
                || cache.Size != baseFont.Size)
            {
                cache = new Font(baseFont, FontStyle.Bold);
            }
            return cache;
        }
    }
    #endregion

    /// <summary>
    /// A Form. StateCommon/StateInactive keep what is set; a border colour, width and Draw=True
    /// are applied as a frame drawn inside the client area (the inactive colour while the form
    /// is not active). Header values are kept only (the title bar is the system's).
    /// </summary>
    public class KryptonForm : Form
    {
        private bool mActive;

        public KryptonForm()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            StateCommon.Changed += (s, e) => ApplyBorder();
            StateInactive.Changed += (s, e) => Invalidate();
        }

        public PaletteForm StateCommon { get; } = new PaletteForm();
        public PaletteForm StateInactive { get; } = new PaletteForm();

        private int BorderWidth
        {
            get
            {
                PaletteBorder b = StateCommon.Border;
                return b.Draw == InheritBool.True && b.Width > 0 ? b.Width : 0;
            }
        }

        private void ApplyBorder()
        {
            Padding = new Padding(BorderWidth);
            Invalidate();
        }

        protected override void OnActivated(EventArgs e)
        {
            mActive = true;
            Invalidate();
            base.OnActivated(e);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            mActive = false;
            Invalidate();
            base.OnDeactivate(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int width = BorderWidth;
            Color color = StateCommon.Border.Color1;
            if (!mActive && !StateInactive.Border.Color1.IsEmpty)
            {
                color = StateInactive.Border.Color1;
            }
            if (width > 0 && !color.IsEmpty)
            {
                using (var pen = new Pen(color, width) { Alignment = System.Drawing.Drawing2D.PenAlignment.Inset })
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The inner panel of a <see cref="KryptonGroup"/>.</summary>
    public class KryptonGroupPanel : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A framed panel; child controls go into <see cref="Panel"/>.</summary>
    public class KryptonGroup : Panel, ISupportInitialize
    {
        public KryptonGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Panel = new KryptonGroupPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
        }

        public KryptonGroupPanel Panel { get; }

        /// <summary>Kept only.</summary>
        public PaletteBackStyle GroupBackStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A Label; sizes itself to its text unless the text is trimmed with an ellipsis.</summary>
    public class KryptonLabel : Label
    {
        private LabelStyle mLabelStyle;
        private Font mStyleFont;

        public KryptonLabel()
        {
            AutoSize = true;
            Values = new LabelValues(this);
            StateCommon.Changed += (s, e) =>
            {
                bool trim = StateCommon.ShortText.Trim == PaletteTextTrim.EllipsisWord;
                AutoEllipsis = trim;
                if (trim)
                {
                    AutoSize = false;
                }
            };
        }

        public LabelValues Values { get; }
        public PaletteLabel StateCommon { get; } = new PaletteLabel();

        public LabelStyle LabelStyle
        {
            get { return mLabelStyle; }
            set
            {
                mLabelStyle = value;
                OnFontChanged(EventArgs.Empty);
            }
        }

        public override Font Font
        {
            get { return KryptonApply.LabelFont(base.Font, mLabelStyle, ref mStyleFont); }
            set { base.Font = value; }
        }
    }

    /// <summary>A CheckBox: a click toggles Checked, then raises Click.</summary>
    public class KryptonCheckBox : CheckBox
    {
        private LabelStyle mLabelStyle;
        private Font mStyleFont;

        public KryptonCheckBox()
        {
            AutoSize = true;
            Values = new LabelValues(this);
        }

        public LabelValues Values { get; }
        public CheckBoxImages Images { get; } = new CheckBoxImages();

        public LabelStyle LabelStyle
        {
            get { return mLabelStyle; }
            set
            {
                mLabelStyle = value;
                OnFontChanged(EventArgs.Empty);
            }
        }

        public override Font Font
        {
            get { return KryptonApply.LabelFont(base.Font, mLabelStyle, ref mStyleFont); }
            set { base.Font = value; }
        }
    }

    public class KryptonButton : Button
    {
        private ButtonStyle mButtonStyle;

        public KryptonButton()
        {
            Values = new ButtonValues(this);
            StateCommon.Changed += (s, e) => KryptonApply.ButtonContent(this, StateCommon);
        }

        public ButtonValues Values { get; }
        public PaletteTriple StateCommon { get; } = new PaletteTriple();

        public ButtonStyle ButtonStyle
        {
            get { return mButtonStyle; }
            set
            {
                mButtonStyle = value;
                KryptonApply.ButtonStyle(this, value);
            }
        }

        /// <summary>False: the button takes no focus (not on click, not by tabbing).</summary>
        public new bool CanFocus
        {
            get { return base.CanFocus; }
            set
            {
                SetStyle(ControlStyles.Selectable, value);
                TabStop = value;
            }
        }
    }

    /// <summary>A toggle button: a click flips Checked (raising CheckedChanged), then Click.</summary>
    public class KryptonCheckButton : CheckBox
    {
        private ButtonStyle mButtonStyle;

        public KryptonCheckButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            ImageAlign = ContentAlignment.MiddleCenter;
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }

        public ButtonStyle ButtonStyle
        {
            get { return mButtonStyle; }
            set
            {
                mButtonStyle = value;
                KryptonApply.ButtonStyle(this, value);
            }
        }

        public new bool CanFocus
        {
            get { return base.CanFocus; }
            set
            {
                SetStyle(ControlStyles.Selectable, value);
                TabStop = value;
            }
        }
    }

    /// <summary>
    /// A button with a drop-down arrow. A click raises Click and opens the KryptonContextMenu
    /// below the button (with Splitter set, only a click on the arrow part opens it).
    /// </summary>
    public class KryptonDropButton : Button
    {
        private const int ArrowWidth = 16;

        public KryptonDropButton()
        {
            Values = new ButtonValues(this);
            Padding = new Padding(0, 0, ArrowWidth, 0);
            StateCommon.Changed += (s, e) => KryptonApply.ButtonContent(this, StateCommon);
        }

        public ButtonValues Values { get; }
        public PaletteTriple StateCommon { get; } = new PaletteTriple();
        public KryptonContextMenu KryptonContextMenu { get; set; }
        public bool Splitter { get; set; } = true;

        protected override void OnClick(EventArgs e)
        {
            bool onArrow = PointToClient(Cursor.Position).X >= Width - ArrowWidth;
            base.OnClick(e);
            if (KryptonContextMenu != null && (!Splitter || onArrow))
            {
                KryptonContextMenu.Show(this, new Point(0, Height));
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - ArrowWidth / 2 - 4;
            int y = Height / 2 - 2;
            using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                pevent.Graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 8, y), new Point(x + 4, y + 4) });
            }
        }
    }
}
