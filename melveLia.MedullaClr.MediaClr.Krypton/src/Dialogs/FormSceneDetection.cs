// FormSceneDetection: imports a video as one clip per scene. OpenMedia takes the video; the dialog
// then finds its scene changes through the media engine and adds each scene, cut from its start to
// the next scene's start, to the target bin. Cancel adds nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveLia.MediaEngine;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public class FormSceneDetection : Form
    {
        // The scene score (0..1) above which a frame starts a new scene.
        private const double SceneThreshold = 0.4;

        private readonly Label statusLabel;
        private readonly BackgroundWorker detectWorker;
        private string mFileName;

        public FormSceneDetection()
        {
            statusLabel = new Label() { AutoEllipsis = true, Location = new Point(16, 16), Size = new Size(368, 20) };
            ProgressBar progressBar = new ProgressBar() { Location = new Point(16, 44), Size = new Size(368, 16), Style = ProgressBarStyle.Marquee };
            Button cancelButton = new Button() { DialogResult = DialogResult.Cancel, Location = new Point(284, 76), Size = new Size(100, 26), Text = Localize.Button_Cancel_689B830B3168400789A26FCD30F786E5 };
            Controls.AddRange(new Control[] { statusLabel, progressBar, cancelButton });
            CancelButton = cancelButton;
            ClientSize = new Size(400, 116);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Localize.Button_SceneDetection_60CA48E88232401AB1B0428E886FE542;

            detectWorker = new BackgroundWorker();
            detectWorker.DoWork += delegate (object sender, DoWorkEventArgs e)
            {
                e.Result = Engine.DetectScenes((string)e.Argument, SceneThreshold);
            };
            detectWorker.RunWorkerCompleted += DetectWorker_RunWorkerCompleted;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                detectWorker.RunWorkerCompleted -= DetectWorker_RunWorkerCompleted;
                detectWorker.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bin the scenes are added to.
        /// </summary>
        public MediaBinComponent TargetBin { get; set; }

        /// <summary>
        /// Takes the video whose scenes are imported; false when it is no readable video.
        /// </summary>
        public bool OpenMedia(string fileName)
        {
            try
            {
                if (MediaFileInfo.FromFile(fileName).VideoStreamInf == null)
                {
                    Medulla.WarnWriteLine("FormSceneDetection: no video in " + fileName);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
                return false;
            }
            mFileName = fileName;
            statusLabel.Text = Path.GetFileName(fileName);
            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            detectWorker.RunWorkerAsync(mFileName);
        }

        /// <summary>
        /// Adds one clip per scene and closes with OK; an engine error is shown in the dialog,
        /// which the user then cancels. A result after Cancel is dropped.
        /// </summary>
        private void DetectWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsDisposed || !Visible)
            {
                return;
            }
            if (e.Error != null)
            {
                Medulla.VerboseException(e.Error);
                statusLabel.Text = Localize.Title_Error_7866AE3950D24762939DF1163877635E + ": " + e.Error.Message;
                return;
            }
            AddScenes((List<double>)e.Result);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Each scene becomes a clip of the video with its own cut range; the last one runs to the
        /// end of the media. The clips get their own output names, as copies of one source file do.
        /// </summary>
        private void AddScenes(List<double> sceneStarts)
        {
            bool allowIdenticalFileNames = TargetBin.AllowIdenticalFileNames;
            try
            {
                TargetBin.AllowIdenticalFileNames = true;
                for (int index = 0; index < sceneStarts.Count; index++)
                {
                    TimeCode cutIn = TimeCode.FromSeconds(sceneStarts[index]);
                    TimeCode cutOut = (index + 1 < sceneStarts.Count) ? TimeCode.FromSeconds(sceneStarts[index + 1]) : TimeCode.Disabled;
                    TargetBin.AddMedia(mFileName, TargetBin.SelectNewClipDefault, index == 0, false, cutIn, cutOut);
                }
            }
            finally
            {
                TargetBin.AllowIdenticalFileNames = allowIdenticalFileNames;
            }
            Medulla.VerboseEvent("FormSceneDetection: " + sceneStarts.Count + " scene(s) of " + mFileName);
        }
    }
}
