using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using melveLia.MedullaClr.MediaClr;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    partial class PropPageExportFileFormatEdit2021
    {
        private System.ComponentModel.IContainer components;

        #region InnerComponents
        private ExportFileFormatEditControl exportFileFormatEdit;
        private MediaExportFileFormatComponentClr mediaExportFileFormat;
        private ExportFileFormatListViewControl exportFileFormatListView;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            mediaExportFileFormat = new MediaExportFileFormatComponentClr(components);
            tableLayoutPanel1 = new TableLayoutPanel();
            exportFileFormatListView = new ExportFileFormatListViewControl();
            exportFileFormatEdit = new ExportFileFormatEditControl();
            kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            ((ISupportInitialize)mediaExportFileFormat).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)exportFileFormatListView).BeginInit();
            ((ISupportInitialize)exportFileFormatEdit).BeginInit();
            ((ISupportInitialize)kryptonPanel1).BeginInit();
            kryptonPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // mediaExportFileFormat
            // 
            mediaExportFileFormat.InitLoadsEnv = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(exportFileFormatListView, 0, 0);
            tableLayoutPanel1.Controls.Add(exportFileFormatEdit, 1, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 446F));
            tableLayoutPanel1.Size = new Size(995, 446);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // exportFileFormatListView
            // 
            exportFileFormatListView.Dock = DockStyle.Fill;
            exportFileFormatListView.Location = new Point(3, 3);
            exportFileFormatListView.Name = "exportFileFormatListView";
            exportFileFormatListView.Service = mediaExportFileFormat;
            exportFileFormatListView.Size = new Size(583, 440);
            exportFileFormatListView.TabIndex = 0;
            // 
            // exportFileFormatEdit
            // 
            exportFileFormatEdit.Dock = DockStyle.Fill;
            exportFileFormatEdit.Location = new Point(592, 3);
            exportFileFormatEdit.Name = "exportFileFormatEdit";
            exportFileFormatEdit.Service = mediaExportFileFormat;
            exportFileFormatEdit.Size = new Size(400, 440);
            exportFileFormatEdit.TabIndex = 0;
            // 
            // kryptonPanel1
            // 
            kryptonPanel1.Controls.Add(tableLayoutPanel1);
            kryptonPanel1.Dock = DockStyle.Fill;
            kryptonPanel1.Location = new Point(0, 0);
            kryptonPanel1.Name = "kryptonPanel1";
            kryptonPanel1.Size = new Size(995, 446);
            kryptonPanel1.TabIndex = 2;
            // 
            // PropPageExportFileFormatEdit2021
            // 
            AutoScaleDimensions = new SizeF(101F, 101F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(kryptonPanel1);
            MinimumSize = new Size(800, 400);
            Name = "PropPageExportFileFormatEdit2021";
            Size = new Size(995, 446);
            ((ISupportInitialize)mediaExportFileFormat).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)exportFileFormatListView).EndInit();
            ((ISupportInitialize)exportFileFormatEdit).EndInit();
            ((ISupportInitialize)kryptonPanel1).EndInit();
            kryptonPanel1.ResumeLayout(false);
            kryptonPanel1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
    
}
