// MediaBinListViewControl: the list of a media bin's clips. A row's check box is the clip's
// selection for export, the selected row is the caret clip; both work either way (a click changes
// the bin, a change of the bin changes the list).
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    /// <summary>
    /// The list never edits rows in place: every change in the bin clears it and builds it again
    /// from BinClips.
    /// </summary>
    public class MediaBinListViewControl : UserControl
    {
        /// <summary>
        /// Above zero while the list is filled from the bin, so that the list's own events are not
        /// sent back to the bin.
        /// </summary>
        private int DisableNotifyCount;
        private MediaBinComponent mMediaBin;
        private ListView listView;
        private ColumnHeader columnNameHeader;
        private ColumnHeader columnDurationHeader;
        private ColumnHeader columnPathHeader;

        public MediaBinListViewControl()
        {
            InitializeComponent();
            // At run time the designer texts set in InitializeComponent are replaced with
            // localized captions.
            if (!DesignMode)
            {
                columnNameHeader.Text = Localize.Txt_Status_Name_7422BD323035441BA283237680AD7490;
                columnDurationHeader.Text = Localize.Txt_Status_Duration_C9E927C6141C4D2EAE29EC1E5A431888;
                columnPathHeader.Text = Localize.Txt_Status_Path_A9B5DE7FC4F04387B6610AC00C8741E3;
            }
        }

        /// <summary>
        /// Clearing MediaBin here takes the four handlers off the bin, so the bin no longer refers
        /// to this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                MediaBin = null;
            base.Dispose(disposing);
        }

        [Category("Linking")]
        [DefaultValue(null)]
        public MediaBinComponent MediaBin
        {
            get { return mMediaBin; }
            set
            {
                // Setting the same bin again does nothing. Otherwise the handlers move from the
                // old bin to the new one and the list is rebuilt; null leaves an empty list.
                if (mMediaBin != value)
                {
                    if (mMediaBin != null)
                    {
                        mMediaBin.BinClipsChanged -= MediaBin_Changed;
                        mMediaBin.SelectedClipsChanged -= MediaBin_Changed;
                        mMediaBin.CaretClipChanged -= MediaBin_Changed;
                        mMediaBin.ClipPropertyChanged -= MediaBin_ClipPropertyChanged;
                    }
                    mMediaBin = value;
                    if (mMediaBin != null)
                    {
                        mMediaBin.BinClipsChanged += MediaBin_Changed;
                        mMediaBin.SelectedClipsChanged += MediaBin_Changed;
                        mMediaBin.CaretClipChanged += MediaBin_Changed;
                        mMediaBin.ClipPropertyChanged += MediaBin_ClipPropertyChanged;
                    }
                    UpdateList();
                }
            }
        }

        /// <summary>
        /// Clip list, selection and caret changes are all handled by a full rebuild, since each can
        /// change rows, check boxes or the selected row.
        /// </summary>
        private void MediaBin_Changed(object sender, EventArgs e)
        {
            UpdateList();
        }

        private void MediaBin_ClipPropertyChanged(object sender, MediaClipEventArgs e)
        {
            UpdateList();
        }

        private void UpdateList()
        {
            try
            {
                // The counter goes up before Clear, Checked and Selected, because these raise
                // ItemChecked and SelectedIndexChanged. Without it, filling the list would write
                // each clip's Selected and the caret clip back into the bin. A count rather than a
                // flag stays above zero through nested rebuilds, and finally restores it and ends
                // the update even if a clip throws.
                DisableNotifyCount++;
                listView.BeginUpdate();
                listView.Items.Clear();
                if (MediaBin != null && MediaBin.BinClips != null)
                {
                    foreach (MediaClip clip in MediaBin.BinClips)
                    {
                        ListViewItem item = new ListViewItem(Path.GetFileName(clip.FileName));
                        item.Tag = clip;
                        // A clip without file information shows an empty duration.
                        item.SubItems.Add(clip.MediaFileInf == null ? "" : MedullaMedia.SmpteTimeCodeTextFrom(clip.MediaFileInf.Duration));
                        item.SubItems.Add(Path.GetDirectoryName(clip.FileName));
                        item.Checked = clip.Selected;
                        listView.Items.Add(item);
                        // Compared by reference; with MultiSelect off, at most the caret clip's
                        // row is selected.
                        if (clip == MediaBin.CaretClip)
                        {
                            item.Selected = true;
                            item.Focused = true;
                        }
                    }
                }
            }
            finally
            {
                listView.EndUpdate();
                DisableNotifyCount--;
            }
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a single selected row sets the caret clip, so an event that leaves no row
            // selected never changes it.
            if (DisableNotifyCount == 0 && MediaBin != null && listView.SelectedItems.Count == 1)
                MediaBin.CaretClip = (MediaClip)listView.SelectedItems[0].Tag;
        }

        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The row's Tag, set in UpdateList, is the clip whose Selected follows the check box.
            if (DisableNotifyCount == 0 && MediaBin != null)
                ((MediaClip)e.Item.Tag).Selected = e.Item.Checked;
        }

        /// <summary>
        /// Check boxes, a details view and single selection. HideSelection is off, so the caret
        /// clip's row stays marked when the list has no focus.
        /// </summary>
        private void InitializeComponent()
        {
            listView = new ListView();
            columnNameHeader = new ColumnHeader();
            columnDurationHeader = new ColumnHeader();
            columnPathHeader = new ColumnHeader();
            SuspendLayout();
            // 
            // listView
            // 
            listView.CheckBoxes = true;
            listView.Columns.AddRange(new ColumnHeader[] {
                columnNameHeader,
                columnDurationHeader,
                columnPathHeader});
            listView.Dock = DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.MultiSelect = false;
            listView.Name = "listView";
            listView.TabIndex = 0;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.ItemChecked += new ItemCheckedEventHandler(listView_ItemChecked);
            listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
            // 
            // columnNameHeader
            // 
            columnNameHeader.Text = "Name";
            columnNameHeader.Width = 200;
            // 
            // columnDurationHeader
            // 
            columnDurationHeader.Text = "Duration";
            columnDurationHeader.Width = 90;
            // 
            // columnPathHeader
            // 
            columnPathHeader.Text = "Path";
            columnPathHeader.Width = 300;
            // 
            // MediaBinListViewControl
            // 
            Controls.Add(listView);
            Name = "MediaBinListViewControl";
            Size = new System.Drawing.Size(400, 200);
            ResumeLayout(false);
        }
    }
}
