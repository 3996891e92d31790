// Stand-in for the Krypton UI toolkit, written for this project: ButtonSpecAny (small buttons
// shown on a text box, combo box or ribbon) and the text box / combo box controls that host
// them around a plain TextBox / ComboBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>
    /// A small extra button. A click raises Click and then opens the KryptonContextMenu, if any.
    /// </summary>
    public class ButtonSpecAny : Component
    {
        private PaletteButtonSpecStyle mType;
        private PaletteRelativeEdgeAlign mEdge;
        private ButtonEnabled mEnabled;
        private Image mImage;
        private bool mVisible = true;
        private string mText = "";
        private string mToolTipBody = "";

        internal event EventHandler Changed;
        public event EventHandler Click;

        public PaletteButtonSpecStyle Type { get { return mType; } set { mType = value; OnChanged(); } }
        public PaletteRelativeEdgeAlign Edge { get { return mEdge; } set { mEdge = value; OnChanged(); } }
        public ButtonEnabled Enabled { get { return mEnabled; } set { mEnabled = value; OnChanged(); } }
        public Image Image { get { return mImage; } set { mImage = value; OnChanged(); } }
        public bool Visible { get { return mVisible; } set { mVisible = value; OnChanged(); } }
        public string Text { get { return mText; } set { mText = value ?? ""; OnChanged(); } }
        public string ToolTipBody { get { return mToolTipBody; } set { mToolTipBody = value ?? ""; OnChanged(); } }
        public string UniqueName { get; set; }
        /// <summary>Kept only.</summary>
        public bool AllowInheritToolTipTitle { get; set; }
        /// <summary>Kept only.</summary>
        public Color ColorMap { get; set; } = Color.Empty;
        /// <summary>Kept only.</summary>
        public PaletteButtonStyle Style { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }

        /// <summary>Text shown on the button: the Text, or a sign for the Close/ArrowDown types
        /// when there is neither text nor image.</summary>
        internal string DisplayText
        {
            get
            {
                if (mText.Length > 0 || mImage != null)
                {
                    return mText;
                }
                return mType == PaletteButtonSpecStyle.Close ? "\u00D7"
                    : mType == PaletteButtonSpecStyle.ArrowDown ? "\u25BE" : "";
            }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raises Click, then opens the menu at <paramref name="location"/> of
        /// <paramref name="anchor"/>.</summary>
        internal void PerformClick(Control anchor, Point location)
        {
            Click?.Invoke(this, EventArgs.Empty);
            if (KryptonContextMenu != null && anchor != null)
            {
                KryptonContextMenu.Show(anchor, location);
            }
        }
    }

    /// <summary>Shows a collection of button specs as small clickable labels docked at the edges
    /// of a host control, around its inner control (which fills the rest).</summary>
    internal sealed class ButtonSpecStrip
    {
        private readonly Control mHost;
        private readonly Control mInner;
        private readonly ToolTip mToolTip = new ToolTip();

        internal ButtonSpecStrip(Control host, Control inner)
        {
            mHost = host;
            mInner = inner;
            Specs = new KryptonCollection<ButtonSpecAny>(Rebuild);
        }

        internal KryptonCollection<ButtonSpecAny> Specs { get; }

        private void Rebuild()
        {
            foreach (Control c in mHost.Controls.Find("ButtonSpec", false))
            {
                ((ButtonSpecAny)c.Tag).Changed -= Spec_Changed;
                mHost.Controls.Remove(c);
                c.Dispose();
            }
            foreach (ButtonSpecAny spec in Specs)
            {
                // A label, not a Button: a Button lower than 23 pixels shows no text under Mono.
                var button = new Label
                {
                    Name = "ButtonSpec",
                    Tag = spec,
                    TextAlign = ContentAlignment.MiddleCenter,
                    ImageAlign = ContentAlignment.MiddleCenter,
                    Width = 20,
                    Dock = spec.Edge == PaletteRelativeEdgeAlign.Near ? DockStyle.Left : DockStyle.Right,
                    Margin = Padding.Empty,
                    Cursor = Cursors.Hand,
                };
                button.Click += (s, e) => spec.PerformClick(mHost, new Point(0, mHost.Height));
                spec.Changed += Spec_Changed;
                mHost.Controls.Add(button);
                Sync(button);
            }
            mInner.BringToFront();
        }

        private void Spec_Changed(object sender, EventArgs e)
        {
            foreach (Control c in mHost.Controls.Find("ButtonSpec", false))
            {
                if (c.Tag == sender)
                {
                    Sync((Label)c);
                }
            }
        }

        private void Sync(Label button)
        {
            var spec = (ButtonSpecAny)button.Tag;
            button.Image = spec.Image;
            button.Text = spec.DisplayText;
            button.Enabled = spec.Enabled != ButtonEnabled.False;
            button.Visible = spec.Visible;
            button.Dock = spec.Edge == PaletteRelativeEdgeAlign.Near ? DockStyle.Left : DockStyle.Right;
            mToolTip.SetToolTip(button, spec.ToolTipBody);
        }
    }

    /// <summary>A TextBox inside a frame that also shows the ButtonSpecs.</summary>
    public class KryptonTextBox : Control
    {
        private readonly TextBox mTextBox;
        private readonly ButtonSpecStrip mSpecs;

        public KryptonTextBox()
        {
            // Focus and tabbing go to the inner text box only.
            SetStyle(ControlStyles.Selectable, false);
            mTextBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.Fixed3D };
            mTextBox.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(mTextBox);
            mSpecs = new ButtonSpecStrip(this, mTextBox);
            Size = new Size(100, mTextBox.PreferredHeight);
            StateCommon.Changed += (s, e) =>
            {
                mTextBox.BackColor = StateCommon.Back.Color1;
                mTextBox.ForeColor = StateCommon.Content.Color1;
            };
        }

        public KryptonCollection<ButtonSpecAny> ButtonSpecs
        {
            get { return mSpecs.Specs; }
        }

        /// <summary>Back.Color1 and Content.Color1 colour the text box (Empty = default).</summary>
        public PaletteTriple StateCommon { get; } = new PaletteTriple();

        /// <summary>Kept only.</summary>
        public bool AlwaysActive { get; set; }

        /// <summary>Kept only.</summary>
        public InputControlStyle InputControlStyle { get; set; }

        public override string Text
        {
            get { return mTextBox.Text; }
            set { mTextBox.Text = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return mTextBox.TextAlign; }
            set { mTextBox.TextAlign = value; }
        }

        /// <summary>Focuses the inner text box.</summary>
        public new bool Focus()
        {
            return mTextBox.Focus();
        }
    }

    /// <summary>A ComboBox (reachable as <see cref="ComboBox"/>) inside a frame.</summary>
    public class KryptonComboBox : Control, ISupportInitialize
    {
        private readonly ComboBox mComboBox;
        private readonly ButtonSpecStrip mSpecs;

        public KryptonComboBox()
        {
            SetStyle(ControlStyles.Selectable, false);
            mComboBox = new ComboBox { Dock = DockStyle.Fill };
            mComboBox.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            mComboBox.TextChanged += (s, e) => OnTextChanged(e);
            Controls.Add(mComboBox);
            mSpecs = new ButtonSpecStrip(this, mComboBox);
            Size = new Size(121, mComboBox.Height);
        }

        public event EventHandler SelectedIndexChanged;

        /// <summary>The inner Windows Forms combo box.</summary>
        public ComboBox ComboBox
        {
            get { return mComboBox; }
        }

        /// <summary>Button specs shown beside the list (used by the ribbon combo box).</summary>
        internal KryptonCollection<ButtonSpecAny> ButtonSpecs
        {
            get { return mSpecs.Specs; }
        }

        /// <summary>Kept only.</summary>
        public bool AlwaysActive { get; set; }

        /// <summary>Kept only.</summary>
        public InputControlStyle InputControlStyle { get; set; }

        public object DataSource
        {
            get { return mComboBox.DataSource; }
            set { mComboBox.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return mComboBox.DisplayMember; }
            set { mComboBox.DisplayMember = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return mComboBox.DropDownStyle; }
            set { mComboBox.DropDownStyle = value; }
        }

        public int DropDownWidth
        {
            get { return mComboBox.DropDownWidth; }
            set { mComboBox.DropDownWidth = value; }
        }

        public object SelectedItem
        {
            get { return mComboBox.SelectedItem; }
            set { mComboBox.SelectedItem = value; }
        }

        public override string Text
        {
            get { return mComboBox.Text; }
            set { mComboBox.Text = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
