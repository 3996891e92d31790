/*
 * Shows the export file formats of a linked MediaExportFileFormatComponentClr in a virtual details
 * list with a filter box above it, and keeps the list selection and the component's
 * SelectedFileFormat in step in both directions. Rows are built on demand from
 * Service.FileFormats: read-only formats are bold, disabled ones grey, and rows whose text
 * contains the filter text are highlighted. Assigning Service, or a Modified event from it, runs
 * UpdateLV to resize the list and resync the selection, while DisableNotifyCount stops the two
 * selection paths from feeding back into each other. Between BeginInit and EndInit, service
 * changes do not refresh the list; EndInit styles the list, refreshes it once and links the filter
 * box. Label editing renames formats through the component, except read-only ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.ExportClr;
using melveLia.pSystemClr.ContainerClr;

namespace melveLia.MedullaClr.MediaClr.Krypton
    {
    //**********************************************************************
    // ExportFileFormatListViewControl - Liste aller Export File Formate
    //**********************************************************************
    public class ExportFileFormatListViewControl : UserControl, ISupportInitialize, IFilterText
        {
        /// <summary>
        /// Re-entrancy counter: while it is above zero, list selection events are not pushed to
        /// Service, and UpdateLV resyncs the selection only when it is the outermost call.
        /// </summary>
        private int DisableNotifyCount;
        private string mFilterText;
        /// <summary>
        /// Upper-cased copy of FilterText, so Match(string) can test substrings without regard to
        /// case.
        /// </summary>
        private string UpperFilterText;
        /// <summary>
        /// Bold variant of the control font, created on first use by GetFont and disposed in
        /// PrvDispose.
        /// </summary>
        private Font BoldFont;
        /// <summary>
        /// Backing field; the Service setter moves the Modified subscription whenever this changes.
        /// </summary>
        private MediaExportFileFormatComponentClr mService;
        private IContainer components;
        private ListView listView;
        private ColumnHeader columnNameHeader;
        private ColumnHeader columnContainerHeader;
        private ColumnHeader columnVideoHeader;
        private ColumnHeader columnAudioHeader;
        private KryptonCustomPalette kryptonCustomPalette;
        private ColumnHeader columnVideoExtrasHeader;
        private ColumnHeader columnAudioExtrasHeader;
        private FilterTextBox filterTextBox;

        //----------------------------------------------------------------------
        private enum LVColumn
            {
            /// <summary>
            /// Stored in each ColumnHeader.Tag so MakeLVI can choose sub-item text by column
            /// identity; Name is the first column and comes from the item's own text.
            /// </summary>
            Name,
            Container,
            VideoCodec,
            AudioCodec,
            VideoExtras,
            AudioExtras,
            }
        /// <summary>
        /// Starts true, so a Service assigned outside a BeginInit/EndInit pair refreshes the list
        /// at once.
        /// </summary>
        private bool Initialized = true;

        //------------------------------------------------------------------------
        public ExportFileFormatListViewControl()
            {
            InitializeComponent();
            // MakeLVI casts each header's Tag back to LVColumn, so every column needs one of these
            // tags or the cast throws.
            columnNameHeader.Tag = LVColumn.Name;
            columnContainerHeader.Tag = LVColumn.Container;
            columnVideoHeader.Tag = LVColumn.VideoCodec;
            columnAudioHeader.Tag = LVColumn.AudioCodec;
            columnVideoExtrasHeader.Tag = LVColumn.VideoExtras;
            columnAudioExtrasHeader.Tag = LVColumn.AudioExtras;

            // In design mode the plain header texts from InitializeComponent stay; otherwise they
            // are replaced, each codec and extras header joining two localized strings with ": ".
            if (!DesignMode)
                {
                columnNameHeader.Text = Localize.Standard_Name_BE7F93AB276A459B884F5EA84A03EE24;
                columnContainerHeader.Text = Localize.Standard_MediaContainer_8FDC1CFEB2C440DC841562695C4EB21D;
                columnVideoHeader.Text = Localize.Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC + ": " + Localize.Standard_Codec_FED4EB6661904D8290B299CCCFC0ED64;
                columnAudioHeader.Text = Localize.Standard_Audio_3215B42A4B394893996EB8F9B702220E + ": " + Localize.Standard_Codec_FED4EB6661904D8290B299CCCFC0ED64;
                columnVideoExtrasHeader.Text = Localize.Standard_Video_E9C76B6CD0434423ACA2B80B98C529CC + ": " + Localize.Standard_Format_811477533C114B37A6180E2048D997B6;
                columnAudioExtrasHeader.Text = Localize.Standard_Audio_3215B42A4B394893996EB8F9B702220E + ": " + Localize.Standard_Format_811477533C114B37A6180E2048D997B6;
                }
            }
        //----------------------------------------------------------------------
        private void PrvDispose()
            {
            // Clearing Initialized first keeps the Service setter from refreshing a list that is
            // being torn down, while setting Service to null still unhooks Modified.
            Initialized = false;
            Service = null;
            filterTextBox.FilterTextService = null;
            if (BoldFont != null)
                {
                BoldFont.Dispose();
                BoldFont = null;
                }
            }
        //------------------------------------------------------------------------
        public void BeginInit()
            {
            // Service assignments made during initialization then skip UpdateLV; EndInit does a
            // single refresh instead.
            Initialized = false;
            }
        //------------------------------------------------------------------------
        public void EndInit()
            {
            // Palette styling, the first refresh and the filter link are skipped in design mode,
            // but Initialized is restored in both cases.
            if (!DesignMode)
                {
                kryptonCustomPalette.AddStyleControl(listView);
                UpdateLV();
                filterTextBox.FilterTextService = this;
                }
            Initialized = true;
            }
        //---------------------------------------------------------------------- 
        [Category("Linking")]
        public MediaExportFileFormatComponentClr Service
            {
            get { return mService; }
            set
                {
                // Assigning the same instance again does nothing, so Modified is never subscribed
                // twice.
                if (mService != value)
                    {
                    // The old component is unhooked before the new one is stored, so stale
                    // components no longer trigger refreshes.
                    if (mService != null)
                        mService.Modified -= new EventHandler(Service_Modified);
                    mService = value;
                    if (mService != null)
                        mService.Modified += new EventHandler(Service_Modified);
                    if (Initialized)
                        UpdateLV();
                    }
                }
            }
        //----------------------------------------------------------------------
        private void Service_Modified(Object sender, EventArgs e)
            {
            // Ignored during initialization and whenever Medulla.IsInDesigner is true.
            if (Initialized && !Medulla.IsInDesigner)
                UpdateLV();
            }
        //----------------------------------------------------------------------
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string FilterText
            {
            get { return mFilterText; }
            set
                {
                // Only a changed value repaints; the rows MakeLVI rebuilds for the repaint pick up
                // the new highlight.
                if (mFilterText != value)
                    {
                    mFilterText = value;
                    UpperFilterText = value.ToUpper();
                    listView.Invalidate();
                    }
                }
            }
        //----------------------------------------------------------------------
        private void UpdateLV()
            {
            try
                {
                // Raised before the selection is touched, so the SelectedIndexChanged that Clear
                // and Add trigger is not sent back to Service.
                DisableNotifyCount++;
                // Reading listView.Handle creates the native window if it does not exist yet.
                Medulla.EnableDoubleBuffer(listView.Handle);
                // No service gives an empty list; otherwise one virtual row per file format.
                listView.VirtualListSize = Service == null ? 0 : Service.FileFormats.Count;
                // same SelectedIndex?
                if (Service != null)
                    {
                    // If setting SelectedFileFormat from listView_SelectedIndexChanged leads back
                    // here, the count is 2 and the list selection is left as the user made it.
                    if (DisableNotifyCount == 1 && GetLVSelectedItem() != Service.SelectedFileFormat)
                        {
                        listView.SelectedIndices.Clear();
                        if (Service.SelectedFileFormat != null)
                            listView.SelectedIndices.Add(Service.FileFormats.IndexOf(Service.SelectedFileFormat));
                        }
                    }
                listView.Invalidate();
                }
            finally
                {
                // In finally, so the counter is restored even when the refresh throws and
                // selection events are not blocked for good.
                DisableNotifyCount--;
                }
            }
        //----------------------------------------------------------------------
        private ExportFileFormat GetLVSelectedItem()
            {
            // Null unless exactly one row is selected and its index is still inside FileFormats,
            // as after the list has shrunk.
            ExportFileFormat Item = null;
            if (Service != null && listView.SelectedIndices.Count == 1)
                {
                int ItemIndex = listView.SelectedIndices[0];
                if (ItemIndex >= 0 && ItemIndex < Service.FileFormats.Count)
                    Item = Service.FileFormats[ItemIndex];
                }
            return Item;
            }
        //----------------------------------------------------------------------
        private Font GetFont(bool bold)
            {
            if (bold)
                {
                // Built once from the control font and reused for every read-only row.
                if (BoldFont == null)
                    BoldFont = new Font(Font, FontStyle.Bold);
                return BoldFont;
                }
            else
                return Font;
            }
        //----------------------------------------------------------------------
        private string MakeLVColumnText(LVColumn lvc, ExportFileFormat item)
            {
            // Starts empty, so a column whose container, codec or format is null stays blank.
            string Text = "";
            switch (lvc)
                {
                case LVColumn.Name:         Text = item.Name; break;
                case LVColumn.Container:    if (item.Container != null)
                                                {
                                                Text = item.Container.Name;
                                                // A container with an empty name is shown by its
                                                // Suffix instead.
                                                if(string.IsNullOrEmpty(Text))
                                                    Text = item.Container.Suffix;
                                                }
                                            break;
                case LVColumn.VideoCodec:   if (item.VideoCodec != null)
                                                Text = item.VideoCodec.Name;
                                            break;
                case LVColumn.AudioCodec:   if (item.AudioCodec != null)
                                                Text = item.AudioCodec.Name;
                                            break;
                case LVColumn.VideoExtras:  if (item.VideoFormat != null)
                                                {
                                                Text = item.VideoFormat.Name;
                                                // A format named H with VideoSize 640 by 480 shows
                                                // "H (640; 480)"; with Size.Empty only "H" is shown.
                                                if(item.VideoSize != Size.Empty)
                                                    Text += " (" +
                                                        item.VideoSize.Width + "; " +
                                                        item.VideoSize.Height + ")";
                                                }
                                            break;
                case LVColumn.AudioExtras:  if (item.AudioFormat != null)
                                                Text = item.AudioFormat.Name;
                                            break;
                }
            return Text;
            }
        //----------------------------------------------------------------------
        private bool Match(string text)
            {
            // Both sides are upper-cased; a filter "mp" becomes "MP" and matches the text "Video
            // mp4".
            return text.ToUpper().Contains(UpperFilterText);
            }
        //----------------------------------------------------------------------
        private bool Match(ListViewItem item)
            {
            // A null or empty filter matches no row, so nothing is highlighted.
            if (!string.IsNullOrEmpty(FilterText))
                {
                // Match Name?
                if (Match(item.Text))
                    return true;
                // Match Other Cols?
                foreach (ListViewItem.ListViewSubItem SubItem in item.SubItems)
                    if (Match(SubItem.Text))
                        return true;
                }
            return false;
            }
        //----------------------------------------------------------------------
        private ListViewItem MakeLVI(int itemIndex)
            {
            // An index outside FileFormats yields an empty item rather than an exception.
            ListViewItem Lvi = new ListViewItem();
            if (itemIndex >= 0 && itemIndex < Service.FileFormats.Count)
                {
                ExportFileFormat Item = Service.FileFormats[itemIndex];
                Lvi.Text = Item.Name;
                // The format's ID travels with the row in Tag.
                Lvi.Tag = Item.ID;
                // Read-only formats are drawn bold.
                Lvi.Font = GetFont(Item.ReadOnly);
                if (!Item.Enabled)
                    Lvi.ForeColor = Color.DimGray;
                // Starts at 1 because column 0 is the item's own text; sub-items are added in
                // column order so each sits under its header.
                for (int Col = 1; Col < listView.Columns.Count; Col++)
                    {
                    LVColumn lvc = (LVColumn)listView.Columns[Col].Tag;
                    string Text = MakeLVColumnText(lvc, Item);
                    ListViewItem.ListViewSubItem Lvsi = new ListViewItem.ListViewSubItem();
                    Lvsi.Text = Text;
                    Lvi.SubItems.Add(Lvsi);
                    }
                // Tested only after all sub-items exist, so a hit in any column highlights the
                // whole row.
                if (Match(Lvi))
                    {
                    // Filter-Match
                    Lvi.BackColor = Color.DarkGoldenrod;
                    // Disabled rows keep their DimGray text on the highlight, so they still stand
                    // apart from enabled ones.
                    if (Item.Enabled)
                        Lvi.ForeColor = Color.White;
                    }
                }
            return Lvi;
            }
        //----------------------------------------------------------------------
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
            {
            // Skipped while UpdateLV or this handler is changing the selection, which breaks the
            // loop between list and service.
            if (Service != null && DisableNotifyCount == 0)
                {
                try
                    {
                    DisableNotifyCount++;
                    ExportFileFormat SelectedVd = GetLVSelectedItem();
                    // No selection, or more than one selected row, sends null to the service.
                    Service.SelectedFileFormat = SelectedVd;
                    }
                finally
                    {
                    DisableNotifyCount--;
                    }
                }
            }
        //----------------------------------------------------------------------
        private void listView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
            {
            // Each request builds a fresh item; nothing is cached, so filter and state changes
            // show on the next repaint.
            e.Item = MakeLVI(e.ItemIndex);
            }
        //----------------------------------------------------------------------
        private void listView_DrawItem(object sender, DrawListViewItemEventArgs e)
            {
            // Both draw handlers leave painting to the list's default rendering.
            e.DrawDefault = true;
            }
        //----------------------------------------------------------------------
        private void listView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
            {
            e.DrawDefault = true;
            }
        //----------------------------------------------------------------------
        private void listView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
            {
            // Editing applies to the format of the edited row, or to the selected format where the
            // list gives no row (Mono's virtual list passes -1 here). Read-only formats and a
            // missing format cannot be renamed.
            ExportFileFormat Item = e.Item >= 0 && e.Item < Service.FileFormats.Count ? Service.FileFormats[e.Item] : Service.SelectedFileFormat;
            if (Item == null || Item.ReadOnly)
                e.CancelEdit = true;
            }
        //----------------------------------------------------------------------
        private void listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
            {
            // A null or empty label is refused, so a format is never given a blank name.
            if (string.IsNullOrEmpty(e.Label))
                {
                e.CancelEdit = true;
                return;
                }
            // The rename goes through the component's collection rather than the row, so the next
            // rebuilt row shows the new name.
            Service.FileFormats.SetItemName(Service.FileFormats[e.Item], e.Label);
            }
        //----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
            {
            // PrvDispose runs only on explicit disposal and before components, which owns the
            // palette, is released.
            if (disposing)
                PrvDispose();
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
            }
        //----------------------------------------------------------------------
        private void InitializeComponent()
            {
            components = new Container();
            listView = new ListView();
            columnNameHeader = new ColumnHeader();
            columnContainerHeader = new ColumnHeader();
            columnVideoHeader = new ColumnHeader();
            columnAudioHeader = new ColumnHeader();
            columnVideoExtrasHeader = new ColumnHeader();
            columnAudioExtrasHeader = new ColumnHeader();
            kryptonCustomPalette = new KryptonCustomPalette(components);
            filterTextBox = new FilterTextBox();
            ((ISupportInitialize)filterTextBox).BeginInit();
            SuspendLayout();
            // 
            // listView
            // 
            listView.BorderStyle = BorderStyle.FixedSingle;
            listView.Columns.AddRange(new ColumnHeader[] {
                columnNameHeader,
                columnContainerHeader,
                columnVideoHeader,
                columnAudioHeader,
                columnVideoExtrasHeader,
                columnAudioExtrasHeader});
            listView.Dock = DockStyle.Fill;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.LabelEdit = true;
            listView.Location = new Point(0, 28);
            listView.Name = "listView";
            listView.ShowItemToolTips = true;
            listView.Size = new Size(946, 220);
            listView.TabIndex = 0;
            listView.UseCompatibleStateImageBehavior = false;
            listView.View = View.Details;
            listView.VirtualMode = true;
            listView.AfterLabelEdit += new LabelEditEventHandler(listView_AfterLabelEdit);
            listView.BeforeLabelEdit += new LabelEditEventHandler(listView_BeforeLabelEdit);
            listView.DrawItem += new DrawListViewItemEventHandler(listView_DrawItem);
            listView.DrawSubItem += new DrawListViewSubItemEventHandler(listView_DrawSubItem);
            listView.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(listView_RetrieveVirtualItem);
            listView.SelectedIndexChanged += new EventHandler(listView_SelectedIndexChanged);
            // 
            // columnNameHeader
            // 
            columnNameHeader.Text = "Name";
            columnNameHeader.Width = 200;
            // 
            // columnContainerHeader
            // 
            columnContainerHeader.Text = "Container";
            // 
            // columnVideoHeader
            // 
            columnVideoHeader.Text = "Video";
            columnVideoHeader.Width = 150;
            // 
            // columnAudioHeader
            // 
            columnAudioHeader.Text = "Audio";
            columnAudioHeader.Width = 150;
            // 
            // columnVideoExtrasHeader
            // 
            columnVideoExtrasHeader.Text = "Video Extras";
            columnVideoExtrasHeader.Width = 120;
            // 
            // columnAudioExtrasHeader
            // 
            columnAudioExtrasHeader.Text = "Audio Extras";
            columnAudioExtrasHeader.Width = 120;
            // 
            // kryptonCustomPalette
            // 
            kryptonCustomPalette.Slave = true;
            // 
            // filterTextBox
            // 
            filterTextBox.Dock = DockStyle.Top;
            filterTextBox.FilterTextService = null;
            filterTextBox.Location = new Point(0, 0);
            filterTextBox.Name = "filterTextBox";
            filterTextBox.Size = new Size(946, 28);
            filterTextBox.TabIndex = 1;
            // 
            // ExportFileFormatListViewControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(listView);
            Controls.Add(filterTextBox);
            Name = "ExportFileFormatListViewControl";
            Size = new Size(946, 248);
            ((ISupportInitialize)filterTextBox).EndInit();
            ResumeLayout(false);
            }
        //----------------------------------------------------------------------
        }
    }
