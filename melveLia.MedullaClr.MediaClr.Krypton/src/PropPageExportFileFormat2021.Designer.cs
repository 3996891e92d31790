using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    partial class PropPageExportFileFormat2021
    {
        private System.ComponentModel.IContainer components;

        #region InnerComponents
        private MediaExportFileFormatComponentClr mediaExportFileFormat;
        private ExportFileFormatSmartControl exportFileFormatMedia;
        private MediaTranscodeProgressComponent mediaTranscodeProgress;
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
            mediaTranscodeProgress = new MediaTranscodeProgressComponent(components);
            exportFileFormatMedia = new ExportFileFormatSmartControl();
            ((ISupportInitialize)mediaExportFileFormat).BeginInit();
            ((ISupportInitialize)mediaTranscodeProgress).BeginInit();
            ((ISupportInitialize)exportFileFormatMedia).BeginInit();
            SuspendLayout();
            // 
            // mediaExportFileFormat
            // 
            mediaExportFileFormat.InitLoadsEnv = false;
            // 
            // mediaTranscodeProgress
            // 
            mediaTranscodeProgress.CreateProgressForm += new EventHandler<MediaTranscodeProgressComponent.CreateProgressFormEventArgs>(mediaTranscodeProgress_CreateProgressForm);
            // 
            // exportFileFormatMedia
            // 
            exportFileFormatMedia.Dock = DockStyle.Fill;
            exportFileFormatMedia.FileFormatService = mediaExportFileFormat;
            exportFileFormatMedia.Location = new Point(0, 0);
            exportFileFormatMedia.Name = "exportFileFormatMedia";
            exportFileFormatMedia.Size = new Size(600, 256);
            exportFileFormatMedia.TabIndex = 0;
            exportFileFormatMedia.TranscodeService = null;
            exportFileFormatMedia.TriggerProcess += new EventHandler(exportFileFormatMedia_TriggerProcess);
            // 
            // PropPageExportFileFormat2021
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(exportFileFormatMedia);
            MinimumSize = new Size(600, 256);
            Name = "PropPageExportFileFormat2021";
            Size = new Size(600, 256);
            ((ISupportInitialize)mediaExportFileFormat).EndInit();
            ((ISupportInitialize)mediaTranscodeProgress).EndInit();
            ((ISupportInitialize)exportFileFormatMedia).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
    
}
