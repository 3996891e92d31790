// Stand-in for the Krypton UI toolkit, written for this project: KryptonRibbon, a control docked
// at the top made of plain Windows Forms parts: a tool strip with the application button, the
// quick access (QAT) buttons and the button specs; a tool strip of tab buttons; and a panel with
// the selected tab's groups.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Ribbon
{
    /// <summary>The application button: its text and the menu it opens.</summary>
    public class RibbonAppButton
    {
        private readonly Action mChanged;
        private string mAppButtonText = "File";

        internal RibbonAppButton(Action changed)
        {
            mChanged = changed;
            AppButtonMenuItems = new KryptonCollection<KryptonContextMenuItemBase>(null);
        }

        public string AppButtonText
        {
            get { return mAppButtonText; }
            set
            {
                mAppButtonText = value ?? "";
                mChanged();
            }
        }

        /// <summary>Kept only.</summary>
        public Color AppButtonBaseColorLight { get; set; } = Color.Empty;

        /// <summary>Kept only.</summary>
        public Color AppButtonBaseColorDark { get; set; } = Color.Empty;

        public KryptonCollection<KryptonContextMenuItemBase> AppButtonMenuItems { get; }
    }

    /// <summary>Texts of the ribbon (kept only).</summary>
    public class RibbonStrings
    {
        /// <summary>
        /// Empty by default in this stub, while the Krypton class starts with the text "Recent
        /// Documents".
        /// </summary>
        public string RecentDocuments { get; set; } = "";
    }

    public class KryptonRibbon : Control
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_SYSKEYDOWN = 0x104;

        private readonly ToolStrip mTopStrip;
        private readonly ToolStrip mTabStrip;
        private readonly Panel mContent;
        private readonly FlowLayoutPanel mGroupRow;
        private readonly Dictionary<Component, ToolStripButton> mTopItems = new Dictionary<Component, ToolStripButton>();
        private List<object> mTopModel;
        private List<object> mShownTabs;
        private ContextMenuStrip mAppMenu;
        private KryptonRibbonTab mSelectedTab;
        private string mSelectedContext = "";
        private ShortcutFilter mFilter;
        private bool mRebuilding;

        public KryptonRibbon()
        {
            ToolTip = new ToolTip();
            mGroupRow = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = false,
            };
            // Groups take the height of the row, so they are laid out again when it changes.
            mGroupRow.Resize += (s, e) =>
            {
                foreach (Control group in mGroupRow.Controls)
                {
                    group.PerformLayout();
                }
            };
            mContent = new Panel { Dock = DockStyle.Fill };
            mContent.Controls.Add(mGroupRow);
            mTabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            mTopStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            // Docking works from the last added control, so the top strip ends up topmost.
            Controls.Add(mContent);
            Controls.Add(mTabStrip);
            Controls.Add(mTopStrip);
            Dock = DockStyle.Top;
            Height = 150;

            RibbonTabs = new KryptonCollection<KryptonRibbonTab>(RequestRebuild);
            // Nothing in this stub reads the contexts, and changing them does not rebuild the
            // ribbon, so no context title or colour is ever drawn. The Krypton ribbon shows each
            // set of contextual tabs under its context's title and colour. Here a tab shows or
            // hides only by comparing its ContextName with SelectedContext.
            RibbonContexts = new KryptonCollection<KryptonRibbonContext>(null);
            QATButtons = new KryptonCollection<Component>(RequestRebuild);
            ButtonSpecs = new KryptonCollection<ButtonSpecAny>(RequestRebuild);
            RibbonAppButton = new RibbonAppButton(RequestRebuild);
            RibbonStrings = new RibbonStrings();
            RequestRebuild();
        }

        public event EventHandler SelectedTabChanged;

        internal ToolTip ToolTip { get; }

        public KryptonCollection<KryptonRibbonTab> RibbonTabs { get; }
        public KryptonCollection<KryptonRibbonContext> RibbonContexts { get; }

        /// <summary>QAT buttons (KryptonRibbonQATButton); shown after the application button.</summary>
        public KryptonCollection<Component> QATButtons { get; }

        /// <summary>Shown at the right end of the top strip.</summary>
        public KryptonCollection<ButtonSpecAny> ButtonSpecs { get; }

        public RibbonAppButton RibbonAppButton { get; }
        public RibbonStrings RibbonStrings { get; }

        /// <summary>Comma-separated context names whose tabs are shown.</summary>
        public string SelectedContext
        {
            get { return mSelectedContext; }
            set
            {
                if (mSelectedContext != (value ?? ""))
                {
                    mSelectedContext = value ?? "";
                    RequestRebuild();
                }
            }
        }

        /// <summary>The selected tab; only a shown tab can be selected.</summary>
        public KryptonRibbonTab SelectedTab
        {
            get { return mSelectedTab; }
            set
            {
                if (value != null && !IsTabShown(value))
                {
                    return;
                }
                if (value != mSelectedTab)
                {
                    mSelectedTab = value;
                    RequestRebuild();
                    SelectedTabChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        private bool IsTabShown(KryptonRibbonTab tab)
        {
            if (!RibbonTabs.Contains(tab))
            {
                return false;
            }
            if (tab.ContextName.Length == 0)
            {
                return true;
            }
            foreach (string name in mSelectedContext.Split(','))
            {
                if (name.Trim() == tab.ContextName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>Brings everything shown in line with the model.</summary>
        internal void RequestRebuild()
        {
            if (mRebuilding || RibbonTabs == null || RibbonAppButton == null)
            {
                return;
            }
            mRebuilding = true;
            bool selectionChanged = false;
            try
            {
                SuspendLayout();
                if (mSelectedTab != null && !IsTabShown(mSelectedTab))
                {
                    mSelectedTab = null;
                    selectionChanged = true;
                }
                if (mSelectedTab == null)
                {
                    foreach (KryptonRibbonTab tab in RibbonTabs)
                    {
                        if (IsTabShown(tab))
                        {
                            mSelectedTab = tab;
                            selectionChanged = true;
                            break;
                        }
                    }
                }
                RebuildTopStrip();
                RebuildTabStrip();
                RebuildContent();
            }
            finally
            {
                ResumeLayout(true);
                mRebuilding = false;
            }
            if (selectionChanged)
            {
                SelectedTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Remakes the top strip when its list of entries changed; otherwise only
        /// updates the existing buttons (a button may be the one being clicked).</summary>
        private void RebuildTopStrip()
        {
            var model = new List<object> { RibbonAppButton.AppButtonText };
            foreach (Component c in QATButtons)
            {
                if (c is KryptonRibbonQATButton)
                {
                    model.Add(c);
                }
            }
            for (int i = ButtonSpecs.Count - 1; i >= 0; i--)
            {
                model.Add(ButtonSpecs[i]);
            }
            if (SameList(model, mTopModel))
            {
                foreach (KeyValuePair<Component, ToolStripButton> pair in mTopItems)
                {
                    SyncTopItem(pair.Key, pair.Value);
                }
                return;
            }

            foreach (Component c in mTopItems.Keys)
            {
                if (c is KryptonRibbonQATButton q)
                {
                    q.Changed -= Watched_Changed;
                }
                else if (c is ButtonSpecAny spec)
                {
                    spec.Changed -= Watched_Changed;
                }
            }
            mTopItems.Clear();
            mTopModel = model;
            ClearStrip(mTopStrip);

            var app = new ToolStripButton(RibbonAppButton.AppButtonText) { Font = new Font(mTopStrip.Font, FontStyle.Bold) };
            app.Click += (s, e) => ShowAppMenu(app);
            mTopStrip.Items.Add(app);

            foreach (object entry in model)
            {
                if (entry is KryptonRibbonQATButton qat)
                {
                    var button = new ToolStripButton();
                    button.Click += (s, e) => qat.PerformClick();
                    qat.Changed += Watched_Changed;
                    mTopItems.Add(qat, button);
                    SyncTopItem(qat, button);
                    mTopStrip.Items.Add(button);
                }
                else if (entry is ButtonSpecAny spec)
                {
                    var button = new ToolStripButton { Alignment = ToolStripItemAlignment.Right };
                    button.Click += (s, e) => spec.PerformClick(mTopStrip, new Point(button.Bounds.Left, button.Bounds.Bottom));
                    spec.Changed += Watched_Changed;
                    mTopItems.Add(spec, button);
                    SyncTopItem(spec, button);
                    mTopStrip.Items.Add(button);
                }
            }
        }

        private static void SyncTopItem(Component component, ToolStripButton button)
        {
            if (component is KryptonRibbonQATButton qat)
            {
                button.Text = qat.Text;
                button.Image = qat.Image;
                button.DisplayStyle = qat.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                button.ToolTipText = qat.ToolTipBody.Length > 0 ? qat.ToolTipBody : qat.Text;
                button.Enabled = qat.Enabled;
            }
            else if (component is ButtonSpecAny spec)
            {
                button.Text = spec.DisplayText;
                button.Image = spec.Image;
                button.ToolTipText = spec.ToolTipBody.Length > 0 ? spec.ToolTipBody : spec.Text;
                button.Enabled = spec.Enabled != ButtonEnabled.False;
                button.Visible = spec.Visible;
            }
        }

        private void Watched_Changed(object sender, EventArgs e)
        {
            var component = (Component)sender;
            if (mTopItems.TryGetValue(component, out ToolStripButton button))
            {
                SyncTopItem(component, button);
            }
        }

        private void ShowAppMenu(ToolStripItem anchor)
        {
            mAppMenu?.Dispose();
            mAppMenu = KryptonContextMenu.CreateStrip(RibbonAppButton.AppButtonMenuItems);
            mAppMenu.Show(mTopStrip, new Point(anchor.Bounds.Left, anchor.Bounds.Bottom));
        }

        /// <summary>Remakes the tab buttons when the shown tabs changed; otherwise updates them.</summary>
        private void RebuildTabStrip()
        {
            var shown = new List<object>();
            foreach (KryptonRibbonTab tab in RibbonTabs)
            {
                tab.Ribbon = this;
                if (IsTabShown(tab))
                {
                    shown.Add(tab);
                }
            }
            if (!SameList(shown, mShownTabs))
            {
                mShownTabs = shown;
                ClearStrip(mTabStrip);
                foreach (KryptonRibbonTab tab in shown)
                {
                    var button = new ToolStripButton { Tag = tab };
                    button.Click += (s, e) => SelectedTab = (KryptonRibbonTab)button.Tag;
                    mTabStrip.Items.Add(button);
                }
            }
            foreach (ToolStripItem item in mTabStrip.Items)
            {
                var tab = (KryptonRibbonTab)item.Tag;
                item.Text = tab.Text;
                ((ToolStripButton)item).Checked = tab == mSelectedTab;
            }
        }

        private void RebuildContent()
        {
            var views = new List<Control>();
            if (mSelectedTab != null)
            {
                foreach (KryptonRibbonGroup group in mSelectedTab.Groups)
                {
                    views.Add(group.GetView(this));
                }
            }
            SetChildren(mGroupRow, views);
        }

        private static bool SameList(List<object> a, List<object> b)
        {
            if (a == null || b == null || a.Count != b.Count)
            {
                return false;
            }
            for (int i = 0; i < a.Count; i++)
            {
                if (!Equals(a[i], b[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>Makes <paramref name="views"/> the children of <paramref name="parent"/>, in
        /// order, leaving it untouched when they already are (keeps focus and clicks intact).</summary>
        internal static void SetChildren(Control parent, List<Control> views)
        {
            bool same = parent.Controls.Count == views.Count;
            for (int i = 0; same && i < views.Count; i++)
            {
                same = parent.Controls[i] == views[i];
            }
            if (same)
            {
                return;
            }
            parent.SuspendLayout();
            parent.Controls.Clear();
            foreach (Control view in views)
            {
                parent.Controls.Add(view);
            }
            parent.ResumeLayout(true);
        }

        private static void ClearStrip(ToolStrip strip)
        {
            var old = new List<ToolStripItem>();
            foreach (ToolStripItem item in strip.Items)
            {
                old.Add(item);
            }
            strip.Items.Clear();
            foreach (ToolStripItem item in old)
            {
                item.Dispose();
            }
        }

        /// <summary>Runs the Click of the QAT button or shown ribbon item whose ShortcutKeys
        /// match; true when one did.</summary>
        private bool ProcessShortcut(Keys keys)
        {
            foreach (Component c in QATButtons)
            {
                if (c is KryptonRibbonQATButton qat && qat.ShortcutKeys != Keys.None
                    && qat.ShortcutKeys == keys && qat.Enabled)
                {
                    qat.PerformClick();
                    return true;
                }
            }
            foreach (KryptonRibbonTab tab in RibbonTabs)
            {
                if (!IsTabShown(tab))
                {
                    continue;
                }
                foreach (KryptonRibbonGroup group in tab.Groups)
                {
                    foreach (KryptonRibbonGroupContainer container in group.Items)
                    {
                        if (container.ProcessShortcut(keys))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (mFilter == null)
            {
                mFilter = new ShortcutFilter(this);
                Application.AddMessageFilter(mFilter);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (mFilter != null)
                {
                    Application.RemoveMessageFilter(mFilter);
                    mFilter = null;
                }
                mAppMenu?.Dispose();
                ToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Watches key presses sent to the ribbon's form.</summary>
        private sealed class ShortcutFilter : IMessageFilter
        {
            private readonly KryptonRibbon mRibbon;

            internal ShortcutFilter(KryptonRibbon ribbon)
            {
                mRibbon = ribbon;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                {
                    return false;
                }
                // Only keys typed into the ribbon's own form count.
                Form form = mRibbon.FindForm();
                Control target = Control.FromChildHandle(m.HWnd);
                if (form == null || target == null || target.FindForm() != form || !mRibbon.Enabled)
                {
                    return false;
                }
                Keys keys = ((Keys)(int)m.WParam.ToInt64() & Keys.KeyCode) | Control.ModifierKeys;
                return keys != Keys.None && mRibbon.ProcessShortcut(keys);
            }
        }
    }
}
