// Stand-in for the Krypton UI toolkit, written for this project: KryptonNavigator / KryptonPage
// and the workspace types (a cell is a navigator; a sequence lays its children side by side).
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    /// <summary>
    /// A page of a navigator. Its Visible reads the page's own flag (whether the page is shown
    /// in its navigator), not whether the navigator or form is currently on screen.
    /// </summary>
    public class KryptonPage : Panel
    {
        private bool mPageVisible = true;

        public new bool Visible
        {
            get { return mPageVisible; }
            set { base.Visible = value; }
        }

        protected override void SetVisibleCore(bool value)
        {
            bool changed = mPageVisible != value;
            mPageVisible = value;
            base.SetVisibleCore(value);
            if (changed)
            {
                (Parent as KryptonNavigator)?.UpdateTabs();
            }
        }
    }

    /// <summary>
    /// Shows one page at a time: a row of page buttons (visible pages only) over the selected page.
    /// </summary>
    public class KryptonNavigator : Control
    {
        private readonly ToolStrip mTabs;
        private KryptonPage mSelectedPage;

        public KryptonNavigator()
        {
            mTabs = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            Controls.Add(mTabs);
            Pages = new KryptonCollection<KryptonPage>(UpdatePages);
        }

        public KryptonCollection<KryptonPage> Pages { get; }

        public KryptonPage SelectedPage
        {
            get { return mSelectedPage; }
            set
            {
                if (value != null && !Pages.Contains(value))
                {
                    return;
                }
                mSelectedPage = value;
                UpdateTabs();
            }
        }

        private void UpdatePages()
        {
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] is KryptonPage page && !Pages.Contains(page))
                {
                    Controls.RemoveAt(i);
                }
            }
            foreach (KryptonPage page in Pages)
            {
                if (page.Parent != this)
                {
                    page.Dock = DockStyle.Fill;
                    Controls.Add(page);
                }
            }
            if (mSelectedPage == null || !Pages.Contains(mSelectedPage))
            {
                mSelectedPage = Pages.Count > 0 ? Pages[0] : null;
            }
            UpdateTabs();
        }

        internal void UpdateTabs()
        {
            if (mSelectedPage != null && !mSelectedPage.Visible)
            {
                mSelectedPage = null;
            }
            mTabs.Items.Clear();
            foreach (KryptonPage page in Pages)
            {
                if (!page.Visible)
                {
                    continue;
                }
                if (mSelectedPage == null)
                {
                    mSelectedPage = page;
                }
                KryptonPage target = page;
                var button = new ToolStripButton(page.Text) { Checked = page == mSelectedPage };
                button.Click += (s, e) => SelectedPage = target;
                mTabs.Items.Add(button);
            }
            mSelectedPage?.BringToFront();
            mTabs.SendToBack();
        }
    }
}

namespace ComponentFactory.Krypton.Workspace
{
    /// <summary>A cell of a workspace: a navigator of pages.</summary>
    public class KryptonWorkspaceCell : ComponentFactory.Krypton.Navigator.KryptonNavigator
    {
    }

    /// <summary>
    /// A row of cells and nested sequences; the visible children share the width equally.
    /// </summary>
    public class KryptonWorkspaceSequence : Control
    {
        public KryptonWorkspaceSequence()
        {
            Children = new KryptonCollection<Control>(UpdateChildren);
        }

        public KryptonCollection<Control> Children { get; }

        private void UpdateChildren()
        {
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (!Children.Contains(Controls[i]))
                {
                    Controls.RemoveAt(i);
                }
            }
            foreach (Control child in Children)
            {
                if (child.Parent != this)
                {
                    Controls.Add(child);
                }
            }
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.VisibleChanged += Child_VisibleChanged;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            e.Control.VisibleChanged -= Child_VisibleChanged;
            base.OnControlRemoved(e);
        }

        private void Child_VisibleChanged(object sender, EventArgs e)
        {
            PerformLayout();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            PerformLayout();
        }

        /// <summary>Runs while the sequence is on screen, when a child's Visible is its own flag.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!Visible)
            {
                return;
            }
            int count = 0;
            foreach (Control child in Children)
            {
                if (child.Visible)
                {
                    count++;
                }
            }
            int x = 0;
            int index = 0;
            foreach (Control child in Children)
            {
                if (!child.Visible)
                {
                    continue;
                }
                index++;
                int width = index == count ? ClientSize.Width - x : ClientSize.Width / count;
                child.Bounds = new Rectangle(x, 0, width, ClientSize.Height);
                x += width;
            }
        }
    }
}
