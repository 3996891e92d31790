/*
 * Looks up tree items in the collection by their tree node or by their Guid key, and turns the
 * collection into arrays of nodes or of keys. Each lookup walks the items in order and returns the
 * first match, or null if nothing matches.
 */
using melveLia.pSystemClr.ContainerClr;
using System;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public class ValueTreeViewItemCollection : ContainerCollection<ValueTreeViewItem>
    {
        public ValueTreeViewItem FindByNode(System.Windows.Forms.TreeNode n)
        {
            foreach (var i in this)
            {
                if (i.Node == n)
                    return i;
            }
            return null;
        }

        public ValueTreeViewItem FindByKey(Guid n)
        {
            foreach (var i in this)
            {
                if (i.ItemKey == n)
                    return i;
            }
            return null;
        }
        /// <summary>
        /// Uses the same key scan as FindByKey but returns the matched item's Node, so a null
        /// result can mean either no match or a match whose Node is null.
        /// </summary>
        public System.Windows.Forms.TreeNode FindNodeByKey(Guid n)
        {
            foreach (var i in this)
            {
                if (i.ItemKey == n)
                    return i.Node;
            }
            return null;
        }

        public System.Windows.Forms.TreeNode[] ToTreeNodes()
        {
            var res = new System.Windows.Forms.TreeNode[this.Count];
            for (int i = 0; i < this.Count; i++)
            {
                res[i] = this[i].Node;
            }
            return res;
        }
        /// <summary>
        /// Keys are filled in index order, the same order ToTreeNodes uses, so entry i of both
        /// arrays comes from the same item.
        /// </summary>
        public Guid[] ToKeys()
        {
            var res = new Guid[this.Count];
            for (int i = 0; i < this.Count; i++)
            {
                res[i] = this[i].ItemKey;
            }
            return res;
        }
    }
}
