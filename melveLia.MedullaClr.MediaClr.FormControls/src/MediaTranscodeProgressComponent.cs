// MediaTranscodeProgressComponent: shows a progress window while an export of its transcode
// service runs. When the export starts, CreateProgressForm asks for the window, which is shown
// above ParentForm; when the export has ended (finished, stopped or failed) the window is closed,
// also when the component has been unlinked or disposed in the meantime.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public class MediaTranscodeProgressComponent : Component, ISupportInitialize
    {
        private MediaTranscodeServiceComponent mMediaTranscodeService;
        private IMediaTranscodeProgressForm mProgressForm;

        public class CreateProgressFormEventArgs : EventArgs
        {
            /// <summary>
            /// The window to show; none is shown while it stays null.
            /// </summary>
            public IMediaTranscodeProgressForm ProgressForm { get; set; }
        }

        public event EventHandler<CreateProgressFormEventArgs> CreateProgressForm;

        public MediaTranscodeProgressComponent()
        {
        }

        public MediaTranscodeProgressComponent(IContainer container)
        {
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MediaTranscodeService = null;
                CreateProgressForm = null;
            }
            base.Dispose(disposing);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        [Category("Linking")]
        [DefaultValue(null)]
        public MediaTranscodeServiceComponent MediaTranscodeService
        {
            get { return mMediaTranscodeService; }
            set
            {
                if (mMediaTranscodeService != value)
                {
                    if (mMediaTranscodeService != null)
                        mMediaTranscodeService.StatusChanged -= MediaTranscodeService_StatusChanged;
                    mMediaTranscodeService = value;
                    if (mMediaTranscodeService != null)
                        mMediaTranscodeService.StatusChanged += MediaTranscodeService_StatusChanged;
                }
            }
        }

        /// <summary>
        /// The form the progress window is shown above; null: none.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Form ParentForm { get; set; }

        private void MediaTranscodeService_StatusChanged(object sender, EventArgs e)
        {
            if (mProgressForm == null && MediaTranscodeService.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started)
                OpenProgressForm(MediaTranscodeService);
        }

        private void OpenProgressForm(MediaTranscodeServiceComponent service)
        {
            CreateProgressFormEventArgs args = new CreateProgressFormEventArgs();
            if (CreateProgressForm != null)
                CreateProgressForm(this, args);
            IMediaTranscodeProgressForm form = args.ProgressForm;
            if (form == null)
                return;

            // The window belongs to this export: it is closed at its end, whatever became of the
            // component.
            EventHandler closer = null;
            closer = delegate (object sender, EventArgs e)
            {
                if (service.CurrentStatus != MediaTranscodeServiceComponent.ProcessStatus.Started)
                {
                    service.StatusChanged -= closer;
                    if (mProgressForm == form)
                        mProgressForm = null;
                    form.Close();
                }
            };
            service.StatusChanged += closer;
            mProgressForm = form;
            form.Show(ParentForm);
        }
    }
}
