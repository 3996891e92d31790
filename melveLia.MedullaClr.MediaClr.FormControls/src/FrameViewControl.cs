// FrameViewControl: the frame view of the caret clip. Its drawing is the stand-in for the video
// renderer, which is not part of this build: a dark picture area with the clip's file name and the
// time code of the current position, on the empty background; without media only the empty
// background. Files dropped on the view are added to the media bin, unless a handler of AddMedia
// adds them itself.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public class FrameViewControl : Control
    {
        private Color mEmptyBackgroundColor = Color.FromArgb(48, 48, 48);
        private MediaPropertyComponent mMediaProperty;

        public class AddMediaEventArgs : EventArgs
        {
            public AddMediaEventArgs(string[] fileNames)
            {
                FileNames = fileNames;
            }

            public string[] FileNames { get; private set; }

            /// <summary>
            /// Set by a handler that added the files itself: the view adds nothing.
            /// </summary>
            public bool Handled { get; set; }

            /// <summary>
            /// Set when the files could not be added.
            /// </summary>
            public bool Error { get; set; }
        }

        /// <summary>
        /// Files were dropped on the view.
        /// </summary>
        public event EventHandler<AddMediaEventArgs> AddMedia;

        public FrameViewControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AllowDrop = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MediaProperty = null;
                MediaBin = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The colour of the view where no picture is.
        /// </summary>
        [Category("Appearance")]
        public Color EmptyBackgroundColor
        {
            get { return mEmptyBackgroundColor; }
            set
            {
                mEmptyBackgroundColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The time model of the caret clip: the media shown and the current position.
        /// </summary>
        [Category("Linking")]
        [DefaultValue(null)]
        public MediaPropertyComponent MediaProperty
        {
            get { return mMediaProperty; }
            set
            {
                if (mMediaProperty != value)
                {
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.MediaChanged -= MediaProperty_Changed;
                        mMediaProperty.MediaTimeCodeChanged -= MediaProperty_Changed;
                    }
                    mMediaProperty = value;
                    if (mMediaProperty != null)
                    {
                        mMediaProperty.MediaChanged += MediaProperty_Changed;
                        mMediaProperty.MediaTimeCodeChanged += MediaProperty_Changed;
                    }
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// The bin that dropped files are added to.
        /// </summary>
        [Category("Linking")]
        [DefaultValue(null)]
        public MediaBinComponent MediaBin { get; set; }

        private void MediaProperty_Changed(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected virtual void OnAddMedia(AddMediaEventArgs e)
        {
            if (AddMedia != null)
                AddMedia(this, e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush empty = new SolidBrush(EmptyBackgroundColor))
                g.FillRectangle(empty, ClientRectangle);

            if (MediaProperty == null || !MediaProperty.Online || MediaProperty.MediaFileInf == null)
                return;

            // The picture keeps the frame's aspect (16:9 for media without video) and fills the
            // view's width or height.
            VideoStreamInfo video = MediaProperty.VideoStreamInf;
            float aspect = video != null && video.Width > 0 && video.Height > 0 ? (float)video.Width / video.Height : 16f / 9f;
            Rectangle picture = ClientRectangle;
            if (picture.Width > picture.Height * aspect)
                picture.Inflate(-(int)((picture.Width - picture.Height * aspect) / 2), 0);
            else
                picture.Inflate(0, -(int)((picture.Height - picture.Width / aspect) / 2));
            using (Brush dark = new SolidBrush(Color.FromArgb(16, 16, 16)))
                g.FillRectangle(dark, picture);

            string text = Path.GetFileName(MediaProperty.MediaFileInf.FileName) + "\n" + MedullaMedia.SmpteTimeCodeTextFrom(MediaProperty.MediaTimeCode);
            using (StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisPath })
                g.DrawString(text, Font, Brushes.Gainsboro, picture, format);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            string[] fileNames = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (fileNames == null || fileNames.Length == 0)
                return;

            AddMediaEventArgs args = new AddMediaEventArgs(fileNames);
            OnAddMedia(args);
            if (!args.Handled && MediaBin != null)
            {
                try
                {
                    MediaBin.AddMediaRange(fileNames);
                }
                catch (Exception ex)
                {
                    Medulla.VerboseException(ex);
                    args.Error = true;
                }
            }
            if (args.Error)
                Medulla.WarnWriteLine("FrameViewControl: dropped media not added: " + string.Join(", ", fileNames));
        }
    }
}
