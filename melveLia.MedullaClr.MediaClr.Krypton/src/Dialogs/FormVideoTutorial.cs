// FormVideoTutorial: the window of a video tutorial. It opens the media file and plays it: the
// playback advances the time code over the whole file, and the frame view shows it; a click on
// the view stops or resumes the playback.
using System;
using System.Drawing;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public class FormVideoTutorial : Form
    {
        private readonly MediaServiceComponent mediaService;
        private readonly MediaPropertyComponent mediaProperty;
        private readonly MediaPlaybackComponent mediaPlayback;
        private readonly FrameViewControl frameView;

        public FormVideoTutorial()
        {
            mediaService = new MediaServiceComponent();
            mediaProperty = new MediaPropertyComponent() { MediaService = mediaService };
            mediaPlayback = new MediaPlaybackComponent() { MediaProperty = mediaProperty };
            // Only the tutorial plays here: files dropped on the view are not imported.
            frameView = new FrameViewControl() { AllowDrop = false, Dock = DockStyle.Fill, MediaProperty = mediaProperty };
            frameView.Click += delegate (object sender, EventArgs e) { mediaPlayback.TogglePlayback(); };

            Controls.Add(frameView);
            ClientSize = new Size(640, 360);
            ShowInTaskbar = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mediaPlayback.Dispose();
                frameView.MediaProperty = null;
                mediaProperty.Dispose();
                mediaService.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Opens the file and plays it from its start; throws when it cannot be opened.
        /// </summary>
        public void PlayMediaFile(string fileName)
        {
            mediaPlayback.Stop();
            MediaClip clip = new MediaClip(fileName, null);
            if (mediaService.OpenFromFileName(clip) != MediaClip.StatusType.Ready)
            {
                throw new InvalidOperationException(mediaService.ErrorText + ": " + fileName);
            }
            MediaServiceComponent.MediaObject media = mediaService.Media;
            mediaProperty.CompactSetup(media.MediaFileInf, media.VideoStreamInf, new TimeCode(0), TimeCode.Disabled, TimeCode.Disabled, TimeCode.Disabled, TimeCode.Disabled);
            mediaProperty.MediaTimeCode = new TimeCode(0);
            mediaPlayback.Play();
        }
    }
}
