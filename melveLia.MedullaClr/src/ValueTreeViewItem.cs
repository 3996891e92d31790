// ValueTreeViewItem: a node of a tree view bound to the key of the value it shows.
using System;
using System.Windows.Forms;
namespace melveLia.MedullaClr
{
	public class ValueTreeViewItem
	{
		public TreeNode Node { get; set; }

		public Guid ItemKey { get; set; }
	}
}
