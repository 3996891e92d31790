/*
 * Hides a Krypton workspace cell when none of its pages is visible, and shows it again when a page
 * becomes visible. SetPageVisible finds the cell that holds the page by searching depth-first
 * through nested sequences, then sets the page and the cell in an order that depends on the
 * direction of the change.
 */
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Workspace;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public static class WorkspaceUtils
    {
        /// <summary>
        /// A null cell is ignored, and a cell with no pages ends up hidden because found stays
        /// false.
        /// </summary>
        public static void UpdateWorkspaceCellVisibility(KryptonWorkspaceCell cell)
        {
            if(cell != null)
            {
                bool found = false;
                foreach(var page in cell.Pages)
                {
                    if(page.Visible)
                    {
                        found = true;
                        break;
                    }
                }
                cell.Visible = found;
            }
        }

        /// <summary>
        /// Pages are matched by reference. The method returns the first match, or null when seq is
        /// null or no cell holds ctrl.
        /// </summary>
        public static KryptonWorkspaceCell FindControlParentWorkspaceCell(KryptonWorkspaceSequence seq, System.Windows.Forms.Control ctrl)
        {
            KryptonWorkspaceCell cell = null;

            if(seq != null)
            {
                foreach(var child in seq.Children)
                {
                    var c = child as KryptonWorkspaceCell;
                    if(c != null)
                    {
                        foreach(var page in c.Pages)
                        {
                            if(ctrl == page)
                            {
                                cell = c;
                                break;
                            }
                        }
                        // The break above only leaves the page loop, so this check also stops the
                        // scan of sibling cells.
                        if(cell != null)
                            break;
                    }
                    else
                    {
                        var s = child as KryptonWorkspaceSequence;
                        if(s != null)
                        {
                            cell = FindControlParentWorkspaceCell(s, ctrl);
                            if (cell != null)
                                break;
                        }
                    }
                }
            }

            return cell;
        }

        public static void SetPageVisible(KryptonWorkspaceSequence seq, System.Windows.Forms.Control page, bool set)
        {
            if(page != null)
            {
                // When the page already has the requested state, nothing changes, including the
                // cell's visibility.
                if(page.Visible != set)
                {
                    var cell = FindControlParentWorkspaceCell(seq, page);
                    if(!set)
                    {
                        // The page is hidden before the recomputation so the loop over pages sees
                        // it as hidden. A null cell is handled by the callee.
                        page.Visible = false;
                        UpdateWorkspaceCellVisibility(cell);
                    }
                    else
                    {
                        if(cell != null)
                        {
                            cell.Visible = true;
                        }
                        page.Visible = true;
                    }
                }
            }
        }
    }
}
