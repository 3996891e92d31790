// Stand-in for the Krypton UI toolkit, written for this project: the ribbon's tabs, contexts,
// groups, containers and items. Each item owns one plain Windows Forms control (its view) that
// KryptonRibbon places into the selected tab; property changes update that control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    /// <summary>
    /// Models the ribbon as a tree of tabs, groups, containers and items, whose GetView calls build
    /// each control once, reuse it after that, and refresh it from the top down. Each container and
    /// group places its children's views with KryptonRibbon.SetChildren. The tab, group and
    /// container collections get a callback that asks the owning ribbon to rebuild. Item property
    /// setters refresh only that item's existing control. Shortcut keys pass down through
    /// containers until an enabled item whose ShortcutKeys match performs its click. Krypton's
    /// GroupButtonType also has a DropDown value, which this enum lacks.
    /// </summary>
    public enum GroupButtonType { Push, Check, Split }

    /// <summary>A named context; tabs whose ContextName matches show while it is selected.</summary>
    public class KryptonRibbonContext : Component
    {
        public string ContextName { get; set; } = "";
    }

    public class KryptonRibbonTab : Component
    {
        private string mText = "";
        private string mContextName = "";

        public KryptonRibbonTab()
        {
            Groups = new KryptonCollection<KryptonRibbonGroup>(() => Ribbon?.RequestRebuild());
        }

        internal KryptonRibbon Ribbon { get; set; }

        public string Text
        {
            get { return mText; }
            set
            {
                if (mText != (value ?? ""))
                {
                    mText = value ?? "";
                    Ribbon?.RequestRebuild();
                }
            }
        }

        /// <summary>Empty: always shown. Otherwise shown while the ribbon's SelectedContext
        /// names this context.</summary>
        public string ContextName
        {
            get { return mContextName; }
            set
            {
                if (mContextName != (value ?? ""))
                {
                    mContextName = value ?? "";
                    Ribbon?.RequestRebuild();
                }
            }
        }

        public KryptonCollection<KryptonRibbonGroup> Groups { get; }
    }

    /// <summary>A framed group of containers with its caption (TextLine1) below.</summary>
    public class KryptonRibbonGroup : Component
    {
        private string mTextLine1 = "";
        private FlowLayoutPanel mBody;
        private Label mCaption;
        private RibbonGroupView mView;

        public KryptonRibbonGroup()
        {
            Items = new KryptonCollection<KryptonRibbonGroupContainer>(() => Ribbon?.RequestRebuild());
        }

        internal KryptonRibbon Ribbon { get; set; }

        public string TextLine1
        {
            get { return mTextLine1; }
            set
            {
                mTextLine1 = value ?? "";
                if (mCaption != null)
                {
                    mCaption.Text = mTextLine1;
                }
            }
        }

        /// <summary>Kept only.</summary>
        public bool AllowCollapsed { get; set; } = true;

        /// <summary>Kept only.</summary>
        public bool DialogBoxLauncher { get; set; } = true;

        public KryptonCollection<KryptonRibbonGroupContainer> Items { get; }

        internal Control GetView(KryptonRibbon ribbon)
        {
            Ribbon = ribbon;
            if (mView == null)
            {
                mBody = new FlowLayoutPanel
                {
                    AutoSize = true,
                    AutoSizeMode = AutoSizeMode.GrowAndShrink,
                    FlowDirection = FlowDirection.LeftToRight,
                    WrapContents = false,
                    Margin = Padding.Empty,
                };
                mCaption = new Label
                {
                    TextAlign = ContentAlignment.MiddleCenter,
                    Text = mTextLine1,
                };
                mView = new RibbonGroupView(mBody, mCaption);
            }
            var views = new List<Control>();
            foreach (KryptonRibbonGroupContainer container in Items)
            {
                views.Add(container.GetView(ribbon));
            }
            KryptonRibbon.SetChildren(mBody, views);
            return mView;
        }
    }

    /// <summary>A group's frame: the containers side by side, the caption along the bottom.</summary>
    internal sealed class RibbonGroupView : Panel
    {
        private const int CaptionHeight = 16;
        private readonly Control mBody;
        private readonly Label mCaption;

        internal RibbonGroupView(Control body, Label caption)
        {
            mBody = body;
            mCaption = caption;
            BorderStyle = BorderStyle.FixedSingle;
            Margin = new Padding(2);
            Controls.Add(mBody);
            Controls.Add(mCaption);
            mBody.Layout += (s, e) => PerformLayout();
            mCaption.TextChanged += (s, e) => PerformLayout();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            Size body = mBody.GetPreferredSize(Size.Empty);
            int captionWidth = TextRenderer.MeasureText(mCaption.Text, mCaption.Font).Width + 8;
            int width = Math.Max(body.Width, captionWidth);
            int height = Parent == null ? body.Height + CaptionHeight
                : Math.Max(body.Height + CaptionHeight, Parent.ClientSize.Height - Margin.Vertical - 2);
            mBody.Bounds = new Rectangle(0, 0, body.Width, body.Height);
            mCaption.Bounds = new Rectangle(0, height - CaptionHeight, width, CaptionHeight);
            Size = new Size(width + 2, height + 2);
            base.OnLayout(levent);
        }
    }

    /// <summary>Base of everything a group or container holds.</summary>
    public abstract class KryptonRibbonGroupItem : Component
    {
        private Control mView;

        internal KryptonRibbon Ribbon { get; set; }

        /// <summary>The item's control, made on first use and kept.</summary>
        internal virtual Control GetView(KryptonRibbon ribbon)
        {
            Ribbon = ribbon;
            if (mView == null)
            {
                mView = CreateView();
            }
            UpdateView();
            return mView;
        }

        internal Control View
        {
            get { return mView; }
        }

        internal abstract Control CreateView();

        internal abstract void UpdateView();

        /// <summary>Updates the view if it exists.</summary>
        internal void Refresh()
        {
            if (mView != null)
            {
                UpdateView();
            }
        }

        internal void SetToolTip(Control control, string text)
        {
            Ribbon?.ToolTip.SetToolTip(control, text ?? "");
        }

        /// <summary>Raises the item's Click when its shortcut keys are pressed.</summary>
        internal virtual bool ProcessShortcut(Keys keys)
        {
            return false;
        }
    }

    /// <summary>Base of the containers (triple, lines, cluster): a row or column of items.</summary>
    public abstract class KryptonRibbonGroupContainer : KryptonRibbonGroupItem
    {
        protected KryptonRibbonGroupContainer()
        {
            Items = new KryptonCollection<KryptonRibbonGroupItem>(() => Ribbon?.RequestRebuild());
        }

        public KryptonCollection<KryptonRibbonGroupItem> Items { get; }

        internal abstract FlowDirection Direction { get; }

        internal override Control CreateView()
        {
            return new FlowLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = Direction,
                WrapContents = false,
                Margin = new Padding(1),
            };
        }

        internal override Control GetView(KryptonRibbon ribbon)
        {
            Control view = base.GetView(ribbon);
            var views = new List<Control>();
            foreach (KryptonRibbonGroupItem item in Items)
            {
                views.Add(item.GetView(ribbon));
            }
            KryptonRibbon.SetChildren(view, views);
            return view;
        }

        internal override void UpdateView()
        {
        }

        internal override bool ProcessShortcut(Keys keys)
        {
            foreach (KryptonRibbonGroupItem item in Items)
            {
                if (item.ProcessShortcut(keys))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>Up to three items stacked.</summary>
    public class KryptonRibbonGroupTriple : KryptonRibbonGroupContainer
    {
        /// <summary>
        /// This container always stacks its items top down, whatever their size. Krypton's triple
        /// does this only at medium and small sizes; at large size it lays its items side by side
        /// as large buttons.
        /// </summary>
        internal override FlowDirection Direction { get { return FlowDirection.TopDown; } }
    }

    /// <summary>Items in lines, stacked.</summary>
    public class KryptonRibbonGroupLines : KryptonRibbonGroupContainer
    {
        internal override FlowDirection Direction { get { return FlowDirection.TopDown; } }
    }

    /// <summary>Cluster buttons side by side.</summary>
    public class KryptonRibbonGroupCluster : KryptonRibbonGroupContainer
    {
        internal override FlowDirection Direction { get { return FlowDirection.LeftToRight; } }
    }

    /// <summary>
    /// Shared view of the button items: a push-like check box (showing Checked) and, for a
    /// split button, an arrow that opens the KryptonContextMenu.
    /// </summary>
    internal sealed class RibbonButtonView : FlowLayoutPanel
    {
        internal readonly CheckBox Main;
        internal readonly Button Arrow;

        internal RibbonButtonView(Action click, Action arrowClick)
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            WrapContents = false;
            Margin = new Padding(1);
            Main = new CheckBox
            {
                Appearance = Appearance.Button,
                AutoCheck = false,
                AutoSize = true,
                FlatStyle = FlatStyle.Flat,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Margin = Padding.Empty,
            };
            Main.FlatAppearance.BorderSize = 0;
            Main.Click += (s, e) => click();
            Arrow = new Button
            {
                Text = "\u25BE",
                FlatStyle = FlatStyle.Flat,
                Width = 16,
                Margin = Padding.Empty,
                Visible = false,
            };
            Arrow.FlatAppearance.BorderSize = 0;
            Arrow.Click += (s, e) => arrowClick();
            Controls.Add(Main);
            Controls.Add(Arrow);
        }

        /// <summary>Checked shows as a darker background.</summary>
        internal void ShowChecked(bool value)
        {
            Main.Checked = value;
            Main.BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
        }
    }

    /// <summary>
    /// A ribbon button. Push: a click raises Click. Check: a click flips Checked, then raises
    /// Click. Split: the main part raises Click, the arrow opens the KryptonContextMenu.
    /// </summary>
    public class KryptonRibbonGroupButton : KryptonRibbonGroupItem
    {
        private GroupButtonType mButtonType;
        private bool mChecked;
        private bool mEnabled = true;
        private Image mImageLarge, mImageSmall;
        private string mTextLine1 = "", mTextLine2 = "", mToolTipBody = "";

        public event EventHandler Click;

        public GroupButtonType ButtonType { get { return mButtonType; } set { mButtonType = value; Refresh(); } }
        public bool Checked { get { return mChecked; } set { mChecked = value; Refresh(); } }
        public bool Enabled { get { return mEnabled; } set { mEnabled = value; Refresh(); } }
        public Image ImageLarge { get { return mImageLarge; } set { mImageLarge = value; Refresh(); } }
        public Image ImageSmall { get { return mImageSmall; } set { mImageSmall = value; Refresh(); } }
        public string TextLine1 { get { return mTextLine1; } set { mTextLine1 = value ?? ""; Refresh(); } }
        public string TextLine2 { get { return mTextLine2; } set { mTextLine2 = value ?? ""; Refresh(); } }
        public string ToolTipBody { get { return mToolTipBody; } set { mToolTipBody = value ?? ""; Refresh(); } }
        public Keys ShortcutKeys { get; set; }
        public KryptonContextMenu KryptonContextMenu { get; set; }

        internal void PerformClick()
        {
            if (!mEnabled)
            {
                return;
            }
            if (mButtonType == GroupButtonType.Check)
            {
                Checked = !Checked;
            }
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override Control CreateView()
        {
            return new RibbonButtonView(PerformClick, () =>
            {
                Control view = View;
                KryptonContextMenu?.Show(view, new Point(0, view.Height));
            });
        }

        internal override void UpdateView()
        {
            var view = (RibbonButtonView)View;
            // Both text lines are joined with a space on one line, and the small image is
            // preferred over the large one. Krypton's large button shows ImageLarge, with
            // TextLine1 and TextLine2 on separate lines.
            view.Main.Text = mTextLine2.Length > 0 ? mTextLine1 + " " + mTextLine2 : mTextLine1;
            view.Main.Image = mImageSmall ?? mImageLarge;
            view.ShowChecked(mChecked);
            view.Enabled = mEnabled;
            view.Arrow.Visible = mButtonType == GroupButtonType.Split;
            SetToolTip(view.Main, mToolTipBody);
        }

        internal override bool ProcessShortcut(Keys keys)
        {
            if (ShortcutKeys == Keys.None || keys != ShortcutKeys || !mEnabled)
            {
                return false;
            }
            PerformClick();
            return true;
        }
    }

    /// <summary>A small button of a cluster; a click raises Click, Checked is shown.</summary>
    public class KryptonRibbonGroupClusterButton : KryptonRibbonGroupItem
    {
        private bool mChecked;
        private Image mImageSmall;
        private string mTextLine = "";

        public event EventHandler Click;

        public bool Checked { get { return mChecked; } set { mChecked = value; Refresh(); } }
        public Image ImageSmall { get { return mImageSmall; } set { mImageSmall = value; Refresh(); } }
        public string TextLine { get { return mTextLine; } set { mTextLine = value ?? ""; Refresh(); } }

        /// <summary>
        /// The arrow handler does nothing, and UpdateView never shows the arrow, so this button
        /// always behaves as a push button. It has no Enabled or ButtonType, both of which
        /// Krypton's cluster button offers. A click raises Click, and Checked changes only when
        /// code sets it.
        /// </summary>
        internal override Control CreateView()
        {
            return new RibbonButtonView(() => Click?.Invoke(this, EventArgs.Empty), () => { });
        }

        internal override void UpdateView()
        {
            var view = (RibbonButtonView)View;
            view.Main.Text = mTextLine;
            view.Main.Image = mImageSmall;
            view.ShowChecked(mChecked);
        }
    }

    /// <summary>A ribbon check box: a click flips Checked (raising CheckedChanged), then Click.</summary>
    public class KryptonRibbonGroupCheckBox : KryptonRibbonGroupItem
    {
        private bool mChecked;
        private bool mEnabled = true;
        private string mTextLine1 = "", mToolTipBody = "";

        public event EventHandler Click;
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                if (mChecked != value)
                {
                    mChecked = value;
                    Refresh();
                    CheckedChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public bool Enabled { get { return mEnabled; } set { mEnabled = value; Refresh(); } }
        public string TextLine1 { get { return mTextLine1; } set { mTextLine1 = value ?? ""; Refresh(); } }
        public string ToolTipBody { get { return mToolTipBody; } set { mToolTipBody = value ?? ""; Refresh(); } }
        public Keys ShortcutKeys { get; set; }
        public object Tag { get; set; }

        internal void PerformClick()
        {
            if (!mEnabled)
            {
                return;
            }
            Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override Control CreateView()
        {
            var box = new CheckBox { AutoCheck = false, AutoSize = true, Margin = new Padding(2) };
            box.Click += (s, e) => PerformClick();
            return box;
        }

        internal override void UpdateView()
        {
            var box = (CheckBox)View;
            box.Text = mTextLine1;
            box.Checked = mChecked;
            box.Enabled = mEnabled;
            SetToolTip(box, mToolTipBody);
        }

        internal override bool ProcessShortcut(Keys keys)
        {
            if (ShortcutKeys == Keys.None || keys != ShortcutKeys || !mEnabled)
            {
                return false;
            }
            PerformClick();
            return true;
        }
    }

    /// <summary>A ribbon combo box: the view is the KryptonComboBox in <see cref="ComboBox"/>;
    /// the members here pass through to its inner ComboBox.</summary>
    public class KryptonRibbonGroupComboBox : KryptonRibbonGroupItem
    {
        private readonly KryptonComboBox mComboBox;
        private bool mEnabled = true;

        public KryptonRibbonGroupComboBox()
        {
            mComboBox = new KryptonComboBox { Margin = new Padding(2) };
            ComboBox inner = mComboBox.ComboBox;
            mComboBox.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
            inner.TextUpdate += (s, e) => TextUpdate?.Invoke(this, e);
            inner.GotFocus += (s, e) => GotFocus?.Invoke(this, e);
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler TextUpdate;
        public event EventHandler GotFocus;

        public KryptonComboBox ComboBox
        {
            get { return mComboBox; }
        }

        public KryptonCollection<ButtonSpecAny> ButtonSpecs
        {
            get { return mComboBox.ButtonSpecs; }
        }

        public ComboBox.ObjectCollection Items
        {
            get { return mComboBox.ComboBox.Items; }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set
            {
                mEnabled = value;
                mComboBox.Enabled = value;
            }
        }

        public AutoCompleteSource AutoCompleteSource
        {
            get { return mComboBox.ComboBox.AutoCompleteSource; }
            set { mComboBox.ComboBox.AutoCompleteSource = value; }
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

        public Size MinimumSize
        {
            get { return mComboBox.MinimumSize; }
            set { mComboBox.MinimumSize = value; }
        }

        public Size MaximumSize
        {
            get { return mComboBox.MaximumSize; }
            set { mComboBox.MaximumSize = value; }
        }

        public int SelectedIndex
        {
            get { return mComboBox.ComboBox.SelectedIndex; }
            set { mComboBox.ComboBox.SelectedIndex = value; }
        }

        public int SelectionStart
        {
            get { return mComboBox.ComboBox.SelectionStart; }
            set { mComboBox.ComboBox.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return mComboBox.ComboBox.SelectionLength; }
            set { mComboBox.ComboBox.SelectionLength = value; }
        }

        public string Text
        {
            get { return mComboBox.Text; }
            set { mComboBox.Text = value; }
        }

        internal override Control CreateView()
        {
            return mComboBox;
        }

        internal override void UpdateView()
        {
        }
    }

    /// <summary>A quick access toolbar button, shown beside the application button.</summary>
    public class KryptonRibbonQATButton : Component
    {
        private Image mImage;
        private string mText = "";
        private string mToolTipBody = "";
        private bool mEnabled = true;

        internal event EventHandler Changed;
        public event EventHandler Click;

        public Image Image { get { return mImage; } set { mImage = value; OnChanged(); } }
        public string Text { get { return mText; } set { mText = value ?? ""; OnChanged(); } }
        public string ToolTipBody { get { return mToolTipBody; } set { mToolTipBody = value ?? ""; OnChanged(); } }
        public bool Enabled { get { return mEnabled; } set { mEnabled = value; OnChanged(); } }
        public Keys ShortcutKeys { get; set; }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        internal void PerformClick()
        {
            if (mEnabled)
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
