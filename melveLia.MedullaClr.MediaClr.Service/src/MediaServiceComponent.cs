// MediaServiceComponent: opens the media of a clip through the media engine (a probe of the file)
// and holds it as the loaded media until another clip is opened or the media is closed. Its static
// helpers collect the media files of folders and fold numbered images into image sequences.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace melveLia.MedullaClr.MediaClr.Service
{
    [ToolboxItem(true)]
    public class MediaServiceComponent : Component
    {
        // Internal
        private static readonly string[] ImageSuffixes = new string[] { ".jpg", ".jpeg", ".png", ".bmp", ".gif", ".tif", ".tiff", ".tga", ".dpx", ".exr" };
        private string mFileName = null; // the file of the clip opened last, also when it failed

        // Events
        [Description("Die geladenen Medien wurden geöffnet, geschlossen oder sind offline")]
        public event System.EventHandler MediaChanged = null;
        [Description("Eigenschaft \"Waiting\" wurde verändert")]
        public event System.EventHandler WaitingChanged = null;

        // Persistent
        private MediaObject mMedia = null;
        private Guid mMediaID = Guid.Empty;
        private string mErrorText = null;
        private bool mWaiting = false;

        public MediaServiceComponent()
        {
        }

        public MediaServiceComponent(IContainer container)
        {
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MediaChanged = null;
                WaitingChanged = null;
                Close();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------------------------
        // Raising

        public void OnMediaChanged(EventArgs e)
        {
            if (MediaChanged != null) MediaChanged(this, e);
        }

        public void OnWaitingChanged(EventArgs e)
        {
            if (WaitingChanged != null) WaitingChanged(this, e);
        }

        //--------------------------------------------------------------------------------------
        // Properties

        /// <summary>
        /// The loaded media; null while none is loaded, and after a clip could not be opened.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public MediaObject Media
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMedia; }
        }

        /// <summary>
        /// The GID of the clip opened last (Guid.Empty: none). It stays set when the clip could not
        /// be opened, so that IsClipLoaded does not try the same file again.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid MediaID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMediaID; }
            set { mMediaID = value; }
        }

        /// <summary>
        /// Why the clip opened last could not be loaded; null when it was.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ErrorText
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mErrorText; }
        }

        /// <summary>
        /// True while the engine works on opening a clip.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Waiting
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mWaiting; }
            private set
            {
                if (mWaiting != value)
                {
                    mWaiting = value;
                    OnWaitingChanged(EventArgs.Empty);
                }
            }
        }

        //--------------------------------------------------------------------------------------
        // Media

        /// <summary>
        /// The clip's file or folder (an image sequence) exists.
        /// </summary>
        public bool CanOpenPathExistsCheck(MediaClip clip)
        {
            return File.Exists(clip.FileName) || Directory.Exists(clip.FileName);
        }

        /// <summary>
        /// Closes the loaded media and opens the clip's file: Ready when the engine can read it,
        /// Offline when it does not exist, Error when it is no readable media.
        /// </summary>
        public MediaClip.StatusType OpenFromFileName(MediaClip clip)
        {
            MediaClip.StatusType status = MediaClip.StatusType.Error;
            mMedia = null;
            mMediaID = clip.GID;
            mFileName = clip.FileName;
            try
            {
                Waiting = true;
                mMedia = new MediaObject(this, MediaFileInfo.FromFile(clip.FileName));
                mErrorText = null;
                status = MediaClip.StatusType.Ready;
            }
            catch (FileNotFoundException)
            {
                mErrorText = Localize.Dialog_FileNotFound_54003310CBF14D0CB0D70064DB1E3FA8;
                status = MediaClip.StatusType.Offline;
            }
            catch (InvalidDataException)
            {
                mErrorText = Localize.Dialog_CouldNotDecodeMedia_123B0C02EB124D489121E83E17B1F9FA;
            }
            finally
            {
                Waiting = false;
                OnMediaChanged(EventArgs.Empty);
            }
            return status;
        }

        public bool IsClipLoaded(MediaClip clip)
        {
            return (mMediaID == clip.GID) && (mFileName == clip.FileName);
        }

        public void SetError_MediaOffline(string fileName)
        {
            mMedia = null;
            mFileName = fileName;
            mErrorText = Localize.Dialog_FileNotFound_54003310CBF14D0CB0D70064DB1E3FA8 + "\n" + fileName;
            OnMediaChanged(EventArgs.Empty);
        }

        public void Close()
        {
            if ((mMedia != null) || (mMediaID != Guid.Empty) || (mErrorText != null))
            {
                mMedia = null;
                mMediaID = Guid.Empty;
                mFileName = null;
                mErrorText = null;
                OnMediaChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Loaded media: what the engine found in the file. Closing it closes it in its service.
        /// </summary>
        public class MediaObject
        {
            private MediaServiceComponent Service;
            private MediaFileInfo mMediaFileInf;

            internal MediaObject(MediaServiceComponent service, MediaFileInfo mediaFileInf)
            {
                Service = service;
                mMediaFileInf = mediaFileInf;
            }

            public MediaFileInfo MediaFileInf
            {
                get { return mMediaFileInf; }
            }

            // null when the file has no video stream
            public VideoStreamInfo VideoStreamInf
            {
                get { return mMediaFileInf.VideoStreamInf; }
            }

            public void Close()
            {
                if (Service.Media == this) Service.Close();
            }
        }

        //--------------------------------------------------------------------------------------
        // Files

        /// <summary>
        /// Collects the media files of a folder and of all its subfolders, in name order: movies
        /// (the engine's media suffixes) into movieFileNames, and, when collectImages is set,
        /// single images into fileNames.
        /// </summary>
        public static void CollectSubFolderMediaFiles(string dirName, List<string> fileNames, List<string> movieFileNames, bool collectImages)
        {
            string[] files = Directory.GetFiles(dirName);
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                if (IsMovieFileName(file)) movieFileNames.Add(file);
                else if (collectImages && IsImageFileName(file)) fileNames.Add(file);
            }
            string[] dirs = Directory.GetDirectories(dirName);
            Array.Sort(dirs, StringComparer.OrdinalIgnoreCase);
            foreach (string dir in dirs)
            {
                CollectSubFolderMediaFiles(dir, fileNames, movieFileNames, collectImages);
            }
        }

        /// <summary>
        /// Replaces the images of a numbered sequence (at least two images of one folder with the
        /// same name, the same number of digits at its end and the same suffix, e.g. a_001.png,
        /// a_002.png) by their folder, at the place of the first one. Other names are kept when
        /// keepOtherFiles is set, else dropped.
        /// </summary>
        public static string[] ConvertImageSequenceFileNames(string[] fileNames, bool keepOtherFiles)
        {
            Dictionary<string, int> counts = new Dictionary<string, int>();
            foreach (string file in fileNames)
            {
                string key = SequenceKey(file);
                if (key != null) counts[key] = counts.ContainsKey(key) ? counts[key] + 1 : 1;
            }

            List<string> result = new List<string>();
            foreach (string file in fileNames)
            {
                string key = SequenceKey(file);
                if ((key != null) && (counts[key] > 1))
                {
                    string dir = Path.GetDirectoryName(file);
                    if (!result.Contains(dir)) result.Add(dir);
                }
                else if (keepOtherFiles)
                {
                    result.Add(file);
                }
            }
            return result.ToArray();
        }

        // folder, name without its end number, number of digits and suffix of a numbered image;
        // null for any other name
        private static string SequenceKey(string fileName)
        {
            if (!IsImageFileName(fileName)) return null;
            string name = Path.GetFileNameWithoutExtension(fileName);
            int stem = name.Length;
            while ((stem > 0) && Char.IsDigit(name[stem - 1])) stem--;
            if (stem == name.Length) return null;
            return Path.GetDirectoryName(fileName) + "|" + name.Substring(0, stem) + "|" + (name.Length - stem) + "|" + Path.GetExtension(fileName).ToLowerInvariant();
        }

        private static bool IsImageFileName(string fileName)
        {
            return Array.IndexOf(ImageSuffixes, Path.GetExtension(fileName).ToLowerInvariant()) >= 0;
        }

        private static bool IsMovieFileName(string fileName)
        {
            string suffix = Path.GetExtension(fileName).ToLowerInvariant();
            return (suffix.Length > 0) && Array.IndexOf(MedullaMedia.MediaSuffixPattern.Split(';'), "*" + suffix) >= 0;
        }
    }
}
