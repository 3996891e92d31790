using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
	partial class ExportFileFormatSmartControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.PrvDispose();
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.rootPanel = new KryptonPanel();
			this.contentTableLayoutPanel = new TableLayoutPanel();
			this.formatLabel = new KryptonLabel();
			this.editFormatButton = new KryptonButton();
			this.targetLabel = new KryptonLabel();
			this.targetDropButton = new KryptonDropButton();
			this.targetContextMenu = new KryptonContextMenu(this.components);
			this.kryptonContextMenuItems1 = new KryptonContextMenuItems();
			this.OnlyCaretContextMenuItem = new KryptonContextMenuItem();
			this.CollectFilesContextMenuItem = new KryptonContextMenuItem();
			this.ToNewFolderContextMenuItem = new KryptonContextMenuItem();
			this.ToSourceFolderContextMenuItem = new KryptonContextMenuItem();
			this.targetLocationButton = new KryptonButton();
			this.keepDateStampCheckBox = new KryptonCheckBox();
			this.workareCheckBox = new KryptonCheckBox();
			this.filesLabel = new KryptonLabel();
			this.folderBrowserDialog = new FolderBrowserDialog();
			this.saveFileDialog = new SaveFileDialog();
			this.toolTip = new ToolTip(this.components);
			this.exportFileFormatCombobox = new ExportFileFormatComboboxControl();
			((ISupportInitialize)(this.rootPanel)).BeginInit();
			this.rootPanel.SuspendLayout();
			this.contentTableLayoutPanel.SuspendLayout();
			((ISupportInitialize)(this.exportFileFormatCombobox)).BeginInit();
			this.SuspendLayout();
			// 
			// rootPanel
			// 
			this.rootPanel.AutoSize = true;
			this.rootPanel.Controls.Add(this.contentTableLayoutPanel);
			this.rootPanel.Dock = DockStyle.Fill;
			this.rootPanel.Location = new Point(0, 0);
			this.rootPanel.Name = "rootPanel";
			this.rootPanel.Size = new Size(598, 235);
			this.rootPanel.TabIndex = 0;
			// 
			// contentTableLayoutPanel
			// 
			this.contentTableLayoutPanel.BackColor = Color.Transparent;
			this.contentTableLayoutPanel.ColumnCount = 3;
			this.contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.contentTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.contentTableLayoutPanel.Controls.Add(this.formatLabel, 0, 0);
			this.contentTableLayoutPanel.Controls.Add(this.exportFileFormatCombobox, 1, 0);
			this.contentTableLayoutPanel.Controls.Add(this.editFormatButton, 2, 0);
			this.contentTableLayoutPanel.Controls.Add(this.targetLabel, 0, 1);
			this.contentTableLayoutPanel.Controls.Add(this.targetDropButton, 1, 1);
			this.contentTableLayoutPanel.Controls.Add(this.targetLocationButton, 1, 2);
			this.contentTableLayoutPanel.Controls.Add(this.keepDateStampCheckBox, 1, 4);
			this.contentTableLayoutPanel.Controls.Add(this.workareCheckBox, 1, 5);
			this.contentTableLayoutPanel.Controls.Add(this.filesLabel, 2, 1);
			this.contentTableLayoutPanel.Dock = DockStyle.Fill;
			this.contentTableLayoutPanel.Location = new Point(0, 0);
			this.contentTableLayoutPanel.Name = "contentTableLayoutPanel";
			this.contentTableLayoutPanel.Padding = new Padding(30);
			this.contentTableLayoutPanel.RowCount = 5;
			this.contentTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.contentTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.contentTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.contentTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.contentTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.contentTableLayoutPanel.RowStyles.Add(new RowStyle());
			this.contentTableLayoutPanel.Size = new Size(598, 235);
			this.contentTableLayoutPanel.TabIndex = 0;
			// 
			// formatLabel
			// 
			this.formatLabel.Location = new Point(33, 33);
			this.formatLabel.Name = "formatLabel";
			this.formatLabel.Size = new Size(56, 21);
			this.formatLabel.TabIndex = 5;
			this.formatLabel.Values.Text = "Format:";
			// 
			// editFormatButton
			// 
			this.editFormatButton.CanFocus = false;
			this.editFormatButton.Dock = DockStyle.Fill;
			this.editFormatButton.Location = new Point(520, 33);
			this.editFormatButton.Name = "editFormatButton";
			this.editFormatButton.Size = new Size(45, 24);
			this.editFormatButton.TabIndex = 7;
			this.editFormatButton.Values.Image = Properties.Resources.Flat_Edit_s16;
			this.editFormatButton.Values.Text = "";
			this.editFormatButton.Click += this.editFormatButton_Click;
			// 
			// targetLabel
			// 
			this.targetLabel.Location = new Point(33, 63);
			this.targetLabel.Name = "targetLabel";
			this.targetLabel.Size = new Size(42, 21);
			this.targetLabel.TabIndex = 0;
			this.targetLabel.Values.Text = "Type:";
			// 
			// targetDropButton
			// 
			this.targetDropButton.AutoSize = true;
			this.targetDropButton.Dock = DockStyle.Fill;
			this.targetDropButton.KryptonContextMenu = this.targetContextMenu;
			this.targetDropButton.Location = new Point(95, 63);
			this.targetDropButton.Name = "targetDropButton";
			this.targetDropButton.Size = new Size(419, 25);
			this.targetDropButton.Splitter = false;
			this.targetDropButton.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
			this.targetDropButton.TabIndex = 9;
			this.targetDropButton.Values.Text = "Type";
			// 
			// targetContextMenu
			// 
			this.targetContextMenu.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems1});
			// 
			// kryptonContextMenuItems1
			// 
			this.kryptonContextMenuItems1.Items.AddRange(new KryptonContextMenuItemBase[] {
            this.OnlyCaretContextMenuItem,
            this.CollectFilesContextMenuItem,
            this.ToNewFolderContextMenuItem,
            this.ToSourceFolderContextMenuItem});
			// 
			// OnlyCaretContextMenuItem
			// 
			this.OnlyCaretContextMenuItem.Text = "Menu Item";
			// 
			// CollectFilesContextMenuItem
			// 
			this.CollectFilesContextMenuItem.Text = "Menu Item";
			// 
			// ToNewFolderContextMenuItem
			// 
			this.ToNewFolderContextMenuItem.Text = "Menu Item";
			// 
			// ToSourceFolderContextMenuItem
			// 
			this.ToSourceFolderContextMenuItem.Text = "Menu Item";
			// 
			// targetLocationButton
			// 
			this.targetLocationButton.AutoSize = true;
			this.targetLocationButton.CanFocus = false;
			this.contentTableLayoutPanel.SetColumnSpan(this.targetLocationButton, 2);
			this.targetLocationButton.Dock = DockStyle.Fill;
			this.targetLocationButton.Location = new Point(95, 94);
			this.targetLocationButton.Name = "targetLocationButton";
			this.targetLocationButton.Size = new Size(470, 25);
			this.targetLocationButton.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
			this.targetLocationButton.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
			this.targetLocationButton.StateCommon.Content.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.EllipsisWord;
			this.targetLocationButton.TabIndex = 4;
			this.targetLocationButton.Values.Text = "Mode";
			this.targetLocationButton.Click += this.targetLocationButton_Click;
			// 
			// keepDateStampCheckBox
			// 
			this.keepDateStampCheckBox.Dock = DockStyle.Fill;
			this.keepDateStampCheckBox.Location = new Point(95, 145);
			this.keepDateStampCheckBox.Name = "keepDateStampCheckBox";
			this.keepDateStampCheckBox.Size = new Size(419, 21);
			this.keepDateStampCheckBox.TabIndex = 3;
			this.keepDateStampCheckBox.Values.Text = "Keep date-stamp";
			// 
			// workareCheckBox
			// 
			this.workareCheckBox.Dock = DockStyle.Fill;
			this.workareCheckBox.Location = new Point(95, 172);
			this.workareCheckBox.Name = "workareCheckBox";
			this.workareCheckBox.Size = new Size(419, 30);
			this.workareCheckBox.TabIndex = 8;
			this.workareCheckBox.Values.Text = "Only work are";
			// 
			// filesLabel
			// 
			this.filesLabel.Location = new Point(520, 63);
			this.filesLabel.Name = "filesLabel";
			this.filesLabel.Size = new Size(45, 21);
			this.filesLabel.TabIndex = 10;
			this.filesLabel.Values.Text = "2 files";
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 15000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.ReshowDelay = 100;
			// 
			// exportFileFormatCombobox
			// 
			this.exportFileFormatCombobox.AutoSize = true;
			this.exportFileFormatCombobox.BackColor = Color.Transparent;
			this.exportFileFormatCombobox.Dock = DockStyle.Fill;
			this.exportFileFormatCombobox.Location = new Point(95, 33);
			this.exportFileFormatCombobox.Name = "exportFileFormatCombobox";
			this.exportFileFormatCombobox.Service = null;
			this.exportFileFormatCombobox.Size = new Size(419, 24);
			this.exportFileFormatCombobox.TabIndex = 6;
			// 
			// ExportFileFormatSmartControl
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.rootPanel);
			this.Name = "ExportFileFormatSmartControl";
			this.Size = new Size(598, 235);
			((ISupportInitialize)(this.rootPanel)).EndInit();
			this.rootPanel.ResumeLayout(false);
			this.contentTableLayoutPanel.ResumeLayout(false);
			this.contentTableLayoutPanel.PerformLayout();
			((ISupportInitialize)(this.exportFileFormatCombobox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private KryptonPanel rootPanel;
		private TableLayoutPanel contentTableLayoutPanel;
		private KryptonLabel targetLabel;
		private FolderBrowserDialog folderBrowserDialog;
		private SaveFileDialog saveFileDialog;
		private KryptonCheckBox keepDateStampCheckBox;
		private KryptonButton targetLocationButton;
		private KryptonLabel formatLabel;
		private ExportFileFormatComboboxControl exportFileFormatCombobox;
		private KryptonButton editFormatButton;
		private ToolTip toolTip;
		private KryptonCheckBox workareCheckBox;
		private KryptonDropButton targetDropButton;
		private KryptonContextMenu targetContextMenu;
		private KryptonContextMenuItems kryptonContextMenuItems1;
		private KryptonContextMenuItem ToSourceFolderContextMenuItem;
		private KryptonContextMenuItem ToNewFolderContextMenuItem;
		private KryptonContextMenuItem CollectFilesContextMenuItem;
		private KryptonContextMenuItem OnlyCaretContextMenuItem;
		private KryptonLabel filesLabel;
	}
}
