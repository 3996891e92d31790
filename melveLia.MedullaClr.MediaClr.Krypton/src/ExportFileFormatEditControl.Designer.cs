namespace melveLia.MedullaClr.MediaClr.Krypton {
  partial class ExportFileFormatEditControl {

    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing)
        PrvDispose();
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent() {
      this.editTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.nameLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.nameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.containerLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.encodeProfileLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.containerText = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.videoEnableCheckbox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
      this.videoCodecLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.videoCodecComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
      this.videoFormatLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.videoFormatComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
      this.encodeProfileComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
      this.videoSizeCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
      this.videoSizeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.videoSizeWidthTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.videoSizeXLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.videoSizeHeightTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
      this.audioEnableCheckbox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
      this.audioCodecComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
      this.audioCodecLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.audioFormatLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
      this.audioFormatComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
      this.panel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
      this.buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.editCheckButton = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
      this.duplicateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.deleteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
      this.editTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.videoCodecComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.videoFormatComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.encodeProfileComboBox)).BeginInit();
      this.videoSizeTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.audioCodecComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.audioFormatComboBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
      this.panel.SuspendLayout();
      this.buttonTableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // editTableLayoutPanel
      // 
      this.editTableLayoutPanel.AutoSize = true;
      this.editTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
      this.editTableLayoutPanel.ColumnCount = 3;
      this.editTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.editTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.editTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.editTableLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
      this.editTableLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
      this.editTableLayoutPanel.Controls.Add(this.containerLabel, 0, 1);
      this.editTableLayoutPanel.Controls.Add(this.encodeProfileLabel, 0, 2);
      this.editTableLayoutPanel.Controls.Add(this.containerText, 1, 1);
      this.editTableLayoutPanel.Controls.Add(this.videoEnableCheckbox, 0, 4);
      this.editTableLayoutPanel.Controls.Add(this.videoCodecLabel, 1, 5);
      this.editTableLayoutPanel.Controls.Add(this.videoCodecComboBox, 2, 5);
      this.editTableLayoutPanel.Controls.Add(this.videoFormatLabel, 1, 6);
      this.editTableLayoutPanel.Controls.Add(this.videoFormatComboBox, 2, 6);
      this.editTableLayoutPanel.Controls.Add(this.encodeProfileComboBox, 1, 2);
      this.editTableLayoutPanel.Controls.Add(this.videoSizeCheckBox, 1, 7);
      this.editTableLayoutPanel.Controls.Add(this.videoSizeTableLayoutPanel, 2, 7);
      this.editTableLayoutPanel.Controls.Add(this.audioEnableCheckbox, 0, 9);
      this.editTableLayoutPanel.Controls.Add(this.audioCodecComboBox, 2, 10);
      this.editTableLayoutPanel.Controls.Add(this.audioCodecLabel, 1, 10);
      this.editTableLayoutPanel.Controls.Add(this.audioFormatLabel, 1, 11);
      this.editTableLayoutPanel.Controls.Add(this.audioFormatComboBox, 2, 11);
      this.editTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.editTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
      this.editTableLayoutPanel.Name = "editTableLayoutPanel";
      this.editTableLayoutPanel.RowCount = 12;
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.editTableLayoutPanel.Size = new System.Drawing.Size(650, 378);
      this.editTableLayoutPanel.TabIndex = 0;
      // 
      // nameLabel
      // 
      this.nameLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
      this.nameLabel.Location = new System.Drawing.Point(3, 3);
      this.nameLabel.Name = "nameLabel";
      this.nameLabel.Size = new System.Drawing.Size(74, 31);
      this.nameLabel.TabIndex = 0;
      this.nameLabel.Values.Text = "Name:";
      // 
      // nameTextBox
      // 
      this.nameTextBox.AlwaysActive = false;
      this.editTableLayoutPanel.SetColumnSpan(this.nameTextBox, 2);
      this.nameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.nameTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.nameTextBox.Location = new System.Drawing.Point(119, 3);
      this.nameTextBox.Name = "nameTextBox";
      this.nameTextBox.Size = new System.Drawing.Size(528, 25);
      this.nameTextBox.TabIndex = 1;
      this.nameTextBox.TextChanged += new System.EventHandler(this.EditControl_Changed);
      // 
      // containerLabel
      // 
      this.containerLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
      this.containerLabel.Location = new System.Drawing.Point(3, 40);
      this.containerLabel.Name = "containerLabel";
      this.containerLabel.Size = new System.Drawing.Size(110, 31);
      this.containerLabel.TabIndex = 2;
      this.containerLabel.Values.Text = "Container:";
      // 
      // encodeProfileLabel
      // 
      this.encodeProfileLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
      this.encodeProfileLabel.Location = new System.Drawing.Point(3, 77);
      this.encodeProfileLabel.Name = "encodeProfileLabel";
      this.encodeProfileLabel.Size = new System.Drawing.Size(86, 31);
      this.encodeProfileLabel.TabIndex = 16;
      this.encodeProfileLabel.Values.Text = "Quality:";
      // 
      // containerText
      // 
      this.editTableLayoutPanel.SetColumnSpan(this.containerText, 2);
      this.containerText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.containerText.Location = new System.Drawing.Point(119, 40);
      this.containerText.Name = "containerText";
      this.containerText.Size = new System.Drawing.Size(528, 31);
      this.containerText.TabIndex = 3;
      this.containerText.Values.Text = "-";
      // 
      // videoEnableCheckbox
      // 
      this.videoEnableCheckbox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
      this.videoEnableCheckbox.Location = new System.Drawing.Point(3, 134);
      this.videoEnableCheckbox.Name = "videoEnableCheckbox";
      this.videoEnableCheckbox.Size = new System.Drawing.Size(85, 31);
      this.videoEnableCheckbox.TabIndex = 4;
      this.videoEnableCheckbox.Values.Text = "Video:";
      this.videoEnableCheckbox.Click += new System.EventHandler(this.videoAudioEnable_Click);
      // 
      // videoCodecLabel
      // 
      this.videoCodecLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.videoCodecLabel.Location = new System.Drawing.Point(119, 171);
      this.videoCodecLabel.Name = "videoCodecLabel";
      this.videoCodecLabel.Size = new System.Drawing.Size(56, 23);
      this.videoCodecLabel.TabIndex = 10;
      this.videoCodecLabel.Values.Text = "Codec:";
      // 
      // videoCodecComboBox
      // 
      this.videoCodecComboBox.AlwaysActive = false;
      this.videoCodecComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.videoCodecComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.videoCodecComboBox.DropDownWidth = 121;
      this.videoCodecComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.videoCodecComboBox.Location = new System.Drawing.Point(181, 171);
      this.videoCodecComboBox.Name = "videoCodecComboBox";
      this.videoCodecComboBox.Size = new System.Drawing.Size(466, 23);
      this.videoCodecComboBox.TabIndex = 5;
      this.videoCodecComboBox.SelectedIndexChanged += new System.EventHandler(this.EditControl_Changed);
      // 
      // videoFormatLabel
      // 
      this.videoFormatLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.videoFormatLabel.Location = new System.Drawing.Point(119, 200);
      this.videoFormatLabel.Name = "videoFormatLabel";
      this.videoFormatLabel.Size = new System.Drawing.Size(56, 23);
      this.videoFormatLabel.TabIndex = 11;
      this.videoFormatLabel.Values.Text = "Format:";
      // 
      // videoFormatComboBox
      // 
      this.videoFormatComboBox.AlwaysActive = false;
      this.videoFormatComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.videoFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.videoFormatComboBox.DropDownWidth = 121;
      this.videoFormatComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.videoFormatComboBox.Location = new System.Drawing.Point(181, 200);
      this.videoFormatComboBox.Name = "videoFormatComboBox";
      this.videoFormatComboBox.Size = new System.Drawing.Size(466, 23);
      this.videoFormatComboBox.TabIndex = 6;
      this.videoFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.EditControl_Changed);
      // 
      // encodeProfileComboBox
      // 
      this.encodeProfileComboBox.AlwaysActive = false;
      this.editTableLayoutPanel.SetColumnSpan(this.encodeProfileComboBox, 2);
      this.encodeProfileComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.encodeProfileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.encodeProfileComboBox.DropDownWidth = 121;
      this.encodeProfileComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.encodeProfileComboBox.Location = new System.Drawing.Point(119, 77);
      this.encodeProfileComboBox.Name = "encodeProfileComboBox";
      this.encodeProfileComboBox.Size = new System.Drawing.Size(528, 23);
      this.encodeProfileComboBox.TabIndex = 17;
      this.encodeProfileComboBox.SelectedIndexChanged += new System.EventHandler(this.EditControl_Changed);
      // 
      // videoSizeCheckBox
      // 
      this.videoSizeCheckBox.Location = new System.Drawing.Point(119, 229);
      this.videoSizeCheckBox.Name = "videoSizeCheckBox";
      this.videoSizeCheckBox.Size = new System.Drawing.Size(50, 21);
      this.videoSizeCheckBox.TabIndex = 7;
      this.videoSizeCheckBox.Values.Text = "Size:";
      this.videoSizeCheckBox.Click += new System.EventHandler(this.videoSizeCheckBox_Click);
      // 
      // videoSizeTableLayoutPanel
      // 
      this.videoSizeTableLayoutPanel.AutoSize = true;
      this.videoSizeTableLayoutPanel.ColumnCount = 3;
      this.videoSizeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.videoSizeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.videoSizeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.videoSizeTableLayoutPanel.Controls.Add(this.videoSizeWidthTextBox, 0, 0);
      this.videoSizeTableLayoutPanel.Controls.Add(this.videoSizeXLabel, 1, 0);
      this.videoSizeTableLayoutPanel.Controls.Add(this.videoSizeHeightTextBox, 2, 0);
      this.videoSizeTableLayoutPanel.Location = new System.Drawing.Point(181, 229);
      this.videoSizeTableLayoutPanel.Name = "videoSizeTableLayoutPanel";
      this.videoSizeTableLayoutPanel.RowCount = 1;
      this.videoSizeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.videoSizeTableLayoutPanel.Size = new System.Drawing.Size(197, 31);
      this.videoSizeTableLayoutPanel.TabIndex = 15;
      // 
      // videoSizeWidthTextBox
      // 
      this.videoSizeWidthTextBox.AlwaysActive = false;
      this.videoSizeWidthTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.videoSizeWidthTextBox.Location = new System.Drawing.Point(3, 3);
      this.videoSizeWidthTextBox.Name = "videoSizeWidthTextBox";
      this.videoSizeWidthTextBox.Size = new System.Drawing.Size(80, 25);
      this.videoSizeWidthTextBox.TabIndex = 8;
      this.videoSizeWidthTextBox.Text = "1920";
      this.videoSizeWidthTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.videoSizeWidthTextBox.TextChanged += new System.EventHandler(this.EditControl_Changed);
      // 
      // videoSizeXLabel
      // 
      this.videoSizeXLabel.Location = new System.Drawing.Point(89, 3);
      this.videoSizeXLabel.Name = "videoSizeXLabel";
      this.videoSizeXLabel.Size = new System.Drawing.Size(19, 21);
      this.videoSizeXLabel.TabIndex = 2;
      this.videoSizeXLabel.Values.Text = "X";
      // 
      // videoSizeHeightTextBox
      // 
      this.videoSizeHeightTextBox.AlwaysActive = false;
      this.videoSizeHeightTextBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.videoSizeHeightTextBox.Location = new System.Drawing.Point(114, 3);
      this.videoSizeHeightTextBox.Name = "videoSizeHeightTextBox";
      this.videoSizeHeightTextBox.Size = new System.Drawing.Size(80, 25);
      this.videoSizeHeightTextBox.TabIndex = 9;
      this.videoSizeHeightTextBox.Text = "1080";
      this.videoSizeHeightTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.videoSizeHeightTextBox.TextChanged += new System.EventHandler(this.EditControl_Changed);
      // 
      // audioEnableCheckbox
      // 
      this.audioEnableCheckbox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
      this.audioEnableCheckbox.Location = new System.Drawing.Point(3, 286);
      this.audioEnableCheckbox.Name = "audioEnableCheckbox";
      this.audioEnableCheckbox.Size = new System.Drawing.Size(87, 31);
      this.audioEnableCheckbox.TabIndex = 10;
      this.audioEnableCheckbox.Values.Text = "Audio:";
      this.audioEnableCheckbox.Click += new System.EventHandler(this.videoAudioEnable_Click);
      // 
      // audioCodecComboBox
      // 
      this.audioCodecComboBox.AlwaysActive = false;
      this.audioCodecComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.audioCodecComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.audioCodecComboBox.DropDownWidth = 121;
      this.audioCodecComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.audioCodecComboBox.Location = new System.Drawing.Point(181, 323);
      this.audioCodecComboBox.Name = "audioCodecComboBox";
      this.audioCodecComboBox.Size = new System.Drawing.Size(466, 23);
      this.audioCodecComboBox.TabIndex = 8;
      this.audioCodecComboBox.SelectedIndexChanged += new System.EventHandler(this.EditControl_Changed);
      // 
      // audioCodecLabel
      // 
      this.audioCodecLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.audioCodecLabel.Location = new System.Drawing.Point(119, 323);
      this.audioCodecLabel.Name = "audioCodecLabel";
      this.audioCodecLabel.Size = new System.Drawing.Size(56, 23);
      this.audioCodecLabel.TabIndex = 13;
      this.audioCodecLabel.Values.Text = "Codec:";
      // 
      // audioFormatLabel
      // 
      this.audioFormatLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.audioFormatLabel.Location = new System.Drawing.Point(119, 352);
      this.audioFormatLabel.Name = "audioFormatLabel";
      this.audioFormatLabel.Size = new System.Drawing.Size(56, 23);
      this.audioFormatLabel.TabIndex = 14;
      this.audioFormatLabel.Values.Text = "Format:";
      // 
      // audioFormatComboBox
      // 
      this.audioFormatComboBox.AlwaysActive = false;
      this.audioFormatComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.audioFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.audioFormatComboBox.DropDownWidth = 302;
      this.audioFormatComboBox.InputControlStyle = ComponentFactory.Krypton.Toolkit.InputControlStyle.Ribbon;
      this.audioFormatComboBox.Location = new System.Drawing.Point(181, 352);
      this.audioFormatComboBox.Name = "audioFormatComboBox";
      this.audioFormatComboBox.Size = new System.Drawing.Size(466, 23);
      this.audioFormatComboBox.TabIndex = 12;
      this.audioFormatComboBox.SelectedIndexChanged += new System.EventHandler(this.EditControl_Changed);
      // 
      // panel
      // 
      this.panel.Controls.Add(this.buttonTableLayoutPanel);
      this.panel.Controls.Add(this.editTableLayoutPanel);
      this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel.Location = new System.Drawing.Point(0, 0);
      this.panel.Name = "panel";
      this.panel.Padding = new System.Windows.Forms.Padding(10, 10, 10, 0);
      this.panel.Size = new System.Drawing.Size(670, 430);
      this.panel.TabIndex = 1;
      // 
      // buttonTableLayoutPanel
      // 
      this.buttonTableLayoutPanel.AutoSize = true;
      this.buttonTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
      this.buttonTableLayoutPanel.ColumnCount = 4;
      this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.buttonTableLayoutPanel.Controls.Add(this.editCheckButton, 0, 1);
      this.buttonTableLayoutPanel.Controls.Add(this.duplicateButton, 1, 1);
      this.buttonTableLayoutPanel.Controls.Add(this.deleteButton, 2, 1);
      this.buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.buttonTableLayoutPanel.Location = new System.Drawing.Point(10, 388);
      this.buttonTableLayoutPanel.Name = "buttonTableLayoutPanel";
      this.buttonTableLayoutPanel.RowCount = 2;
      this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.buttonTableLayoutPanel.Size = new System.Drawing.Size(650, 42);
      this.buttonTableLayoutPanel.TabIndex = 1;
      // 
      // editCheckButton
      // 
      this.editCheckButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
      this.editCheckButton.CanFocus = false;
      this.editCheckButton.Location = new System.Drawing.Point(3, 23);
      this.editCheckButton.Name = "editCheckButton";
      this.editCheckButton.Size = new System.Drawing.Size(30, 25);
      this.editCheckButton.TabIndex = 2;
      this.editCheckButton.Values.Image = global::melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_Edit_s16;
      this.editCheckButton.Values.Text = "";
      this.editCheckButton.CheckedChanged += new System.EventHandler(this.editCheckButton_CheckedChanged);
      // 
      // duplicateButton
      // 
      this.duplicateButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
      this.duplicateButton.CanFocus = false;
      this.duplicateButton.Location = new System.Drawing.Point(39, 23);
      this.duplicateButton.Name = "duplicateButton";
      this.duplicateButton.Size = new System.Drawing.Size(30, 25);
      this.duplicateButton.TabIndex = 3;
      this.duplicateButton.Values.Image = global::melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_add_s16;
      this.duplicateButton.Values.Text = "";
      this.duplicateButton.Click += new System.EventHandler(this.duplicateButton_Click);
      // 
      // deleteButton
      // 
      this.deleteButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
      this.deleteButton.CanFocus = false;
      this.deleteButton.Location = new System.Drawing.Point(75, 23);
      this.deleteButton.Name = "deleteButton";
      this.deleteButton.Size = new System.Drawing.Size(30, 25);
      this.deleteButton.TabIndex = 0;
      this.deleteButton.Values.Image = global::melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_delete_s16;
      this.deleteButton.Values.Text = "";
      this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
      // 
      // ExportFileFormatEditControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(101F, 101F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.panel);
      this.Name = "ExportFileFormatEditControl";
      this.Size = new System.Drawing.Size(670, 430);
      this.editTableLayoutPanel.ResumeLayout(false);
      this.editTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.videoCodecComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.videoFormatComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.encodeProfileComboBox)).EndInit();
      this.videoSizeTableLayoutPanel.ResumeLayout(false);
      this.videoSizeTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.audioCodecComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.audioFormatComboBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
      this.panel.ResumeLayout(false);
      this.panel.PerformLayout();
      this.buttonTableLayoutPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel editTableLayoutPanel;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel nameLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox nameTextBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel containerLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel containerText;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox videoEnableCheckbox;
    private ComponentFactory.Krypton.Toolkit.KryptonComboBox videoCodecComboBox;
    private ComponentFactory.Krypton.Toolkit.KryptonComboBox videoFormatComboBox;
    private ComponentFactory.Krypton.Toolkit.KryptonPanel panel;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox audioEnableCheckbox;
    private ComponentFactory.Krypton.Toolkit.KryptonComboBox audioCodecComboBox;
    private ComponentFactory.Krypton.Toolkit.KryptonComboBox audioFormatComboBox;
    private System.Windows.Forms.TableLayoutPanel buttonTableLayoutPanel;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckButton editCheckButton;
    private ComponentFactory.Krypton.Toolkit.KryptonButton deleteButton;
    private ComponentFactory.Krypton.Toolkit.KryptonButton duplicateButton;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel videoCodecLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel videoFormatLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonCheckBox videoSizeCheckBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel audioCodecLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel audioFormatLabel;
    private System.Windows.Forms.TableLayoutPanel videoSizeTableLayoutPanel;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox videoSizeWidthTextBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel videoSizeXLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox videoSizeHeightTextBox;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel encodeProfileLabel;
    private ComponentFactory.Krypton.Toolkit.KryptonComboBox encodeProfileComboBox;
  }
}
