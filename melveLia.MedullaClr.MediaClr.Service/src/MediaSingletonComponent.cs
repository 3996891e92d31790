// MediaSingletonComponent: the one media component of the program (Singleton, the first one
// made): the base folder of relative media paths, and the help when the media engine is missing.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using melveLia.MediaEngine;
using melveLia.MedullaClr;

namespace melveLia.MedullaClr.MediaClr.Service
{
    [ToolboxItem(true)]
    public class MediaSingletonComponent : Component
    {
        private static MediaSingletonComponent mSingleton = null;

        private string mBaseMediaPath = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && mSingleton == this)
            {
                mSingleton = null;
            }
            base.Dispose(disposing);
        }

        public MediaSingletonComponent()
        {
            PrvInit();
        }

        public MediaSingletonComponent(IContainer container)
        {
            container.Add(this);
            PrvInit();
        }

        private void PrvInit()
        {
            if (mSingleton == null) mSingleton = this;
        }

        // the program's media component; null until one is made
        public static MediaSingletonComponent Singleton
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mSingleton; }
        }

        // the folder relative media paths start from, e.g. the folder of the open project
        [DefaultValue(typeof(string), "")]
        [Category("Customize")]
        public string BaseMediaPath
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mBaseMediaPath; }
            set { mBaseMediaPath = value; }
        }

        // The media engine's programs (ffmpeg and ffprobe) cannot be installed from here: the
        // message says which of them could not be started and where the program looks for them.
        public void PerformInstallRecommendedCodecs()
        {
            StringBuilder text = new StringBuilder();
            foreach (string program in new string[] { Engine.FfmpegPath, Engine.FfprobePath })
            {
                if (!CanStart(program))
                {
                    text.AppendLine("The media engine program \"" + program + "\" could not be started.");
                }
            }
            if (text.Length == 0)
            {
                text.AppendLine("The media engine programs ffmpeg and ffprobe can be started.");
            }
            else
            {
                text.AppendLine();
                text.AppendLine("Please install ffmpeg (with ffprobe), or give its path in the setting \"FfmpegPath\" of the program's configuration file.");
            }
            text.AppendLine();
            text.Append(Localize.Dialog_RestartApp_A89471E733B9450B86E49B648D4F6FFD);
            Medulla.WarnWriteLine(text.ToString());
            MessageBox.Show(text.ToString(), Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static bool CanStart(string program)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(program, "-version");
                info.UseShellExecute = false;
                info.RedirectStandardOutput = true;
                info.RedirectStandardError = true;
                info.CreateNoWindow = true;
                using (Process p = Process.Start(info))
                {
                    p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                Medulla.DebugException(ex);
                return false;
            }
        }
    }
}
