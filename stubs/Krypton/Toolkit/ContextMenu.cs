// Stand-in for the Krypton UI toolkit, written for this project: KryptonContextMenu and its
// items, shown as a plain ContextMenuStrip built from the items each time the menu opens.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Base of everything a KryptonContextMenu (or the ribbon's application menu) holds.</summary>
    public abstract class KryptonContextMenuItemBase : Component
    {
        /// <summary>Adds this entry's menu strip items to <paramref name="target"/>.</summary>
        internal abstract void AddTo(ToolStripItemCollection target);

        /// <summary>Fills a strip from a list of entries.</summary>
        internal static void Fill(ToolStripItemCollection target, IEnumerable<KryptonContextMenuItemBase> items)
        {
            foreach (KryptonContextMenuItemBase item in items)
            {
                item.AddTo(target);
            }
        }
    }

    /// <summary>A group of items, set off from its neighbours by separators.</summary>
    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItems()
        {
            Items = new KryptonCollection<KryptonContextMenuItemBase>(null);
        }

        public KryptonCollection<KryptonContextMenuItemBase> Items { get; }

        internal override void AddTo(ToolStripItemCollection target)
        {
            if (target.Count > 0 && !(target[target.Count - 1] is ToolStripSeparator))
            {
                target.Add(new ToolStripSeparator());
            }
            Fill(target, Items);
            if (Items.Count > 0)
            {
                target.Add(new ToolStripSeparator());
            }
        }
    }

    /// <summary>A menu entry; a click raises Click with the item as sender. Items are sub-items.</summary>
    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        private string mText = "";

        public KryptonContextMenuItem()
        {
            Items = new KryptonCollection<KryptonContextMenuItemBase>(null);
        }

        public KryptonContextMenuItem(string initialText) : this()
        {
            Text = initialText;
        }

        public event EventHandler Click;

        public string Text { get { return mText; } set { mText = value ?? ""; } }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public bool Checked { get; set; }
        public bool Enabled { get; set; } = true;
        public KryptonCollection<KryptonContextMenuItemBase> Items { get; }

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal override void AddTo(ToolStripItemCollection target)
        {
            var menuItem = new ToolStripMenuItem(Text, Image)
            {
                Enabled = Enabled,
                Checked = Checked,
                Tag = this,
            };
            menuItem.Click += (s, e) => PerformClick();
            Fill(menuItem.DropDownItems, Items);
            TrimSeparators(menuItem.DropDownItems);
            target.Add(menuItem);
        }

        /// <summary>Drops separators at the ends of a strip.</summary>
        internal static void TrimSeparators(ToolStripItemCollection items)
        {
            while (items.Count > 0 && items[items.Count - 1] is ToolStripSeparator)
            {
                items.RemoveAt(items.Count - 1);
            }
            while (items.Count > 0 && items[0] is ToolStripSeparator)
            {
                items.RemoveAt(0);
            }
        }
    }

    /// <summary>A context menu; opened by the control it is attached to.</summary>
    public class KryptonContextMenu : Component
    {
        private ContextMenuStrip mStrip;

        public KryptonContextMenu(IContainer container)
        {
            Items = new KryptonCollection<KryptonContextMenuItemBase>(null);
            container?.Add(this);
        }

        public KryptonCollection<KryptonContextMenuItemBase> Items { get; }

        /// <summary>Builds the strip from the current items and opens it at a point of a control.</summary>
        internal void Show(Control control, Point location)
        {
            mStrip?.Dispose();
            mStrip = CreateStrip(Items);
            mStrip.Show(control, location);
        }

        internal static ContextMenuStrip CreateStrip(IEnumerable<KryptonContextMenuItemBase> items)
        {
            var strip = new ContextMenuStrip();
            KryptonContextMenuItemBase.Fill(strip.Items, items);
            KryptonContextMenuItem.TrimSeparators(strip.Items);
            return strip;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mStrip?.Dispose();
                mStrip = null;
            }
            base.Dispose(disposing);
        }
    }
}
