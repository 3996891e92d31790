/*
 * Stand-in for the maker's native media engine: one transcode job, run by ffmpeg in its own
 * process. Progress comes from ffmpeg's -progress output; Abort ends the process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;

namespace melveLia.MediaEngine
{
    public class TranscodeJob : IDisposable
    {
        public string SourceFileName;
        public string TargetFileName;
        /// <summary>
        /// Seconds into the source; NaN: from the start / to the end.
        /// </summary>
        public double CutIn = double.NaN;
        public double CutOut = double.NaN;
        public bool VideoEnabled = true;
        public bool AudioEnabled = true;
        /// <summary>
        /// ffmpeg's muxer name, e.g. "mp4" or "mov"; empty: from the target's suffix.
        /// </summary>
        public string Container = "";
        /// <summary>
        /// ffmpeg's encoder names, e.g. "libx264", "aac"; empty: ffmpeg's default for the container.
        /// </summary>
        public string VideoCodec = "";
        public string AudioCodec = "";
        /// <summary>
        /// Empty: the source's size.
        /// </summary>
        public Size FrameSize = Size.Empty;
        /// <summary>
        /// Constant rate factor of the video encoder (lower is better); 0: the encoder's default.
        /// </summary>
        public int Quality;

        /// <summary>
        /// 0..1, raised from the reading thread.
        /// </summary>
        public event EventHandler ProgressChanged;

        private Process mProcess;
        private bool mAborted;
        private readonly StringBuilder mErrors = new StringBuilder();

        public float Progress { get; private set; }

        public string ErrorText
        {
            get { lock (mErrors) return mErrors.ToString(); }
        }

        public string Arguments
        {
            get
            {
                List<string> a = new List<string> { "-hide_banner", "-nostdin", "-y", "-loglevel error", "-progress pipe:1", "-nostats" };
                if (!double.IsNaN(CutIn) && CutIn > 0)
                {
                    a.Add("-ss " + Seconds(CutIn));
                }
                if (!double.IsNaN(CutOut))
                {
                    a.Add("-to " + Seconds(CutOut));
                }
                a.Add("-i " + Engine.Quote(SourceFileName));
                if (!VideoEnabled)
                {
                    a.Add("-vn");
                }
                else
                {
                    if (!string.IsNullOrEmpty(VideoCodec)) a.Add("-c:v " + VideoCodec);
                    if (Quality > 0) a.Add("-crf " + Quality);
                    if (!FrameSize.IsEmpty) a.Add("-s " + FrameSize.Width + "x" + FrameSize.Height);
                    a.Add("-pix_fmt yuv420p");
                }
                if (!AudioEnabled)
                {
                    a.Add("-an");
                }
                else if (!string.IsNullOrEmpty(AudioCodec))
                {
                    a.Add("-c:a " + AudioCodec);
                }
                if (!string.IsNullOrEmpty(Container))
                {
                    a.Add("-f " + Container);
                }
                a.Add(Engine.Quote(TargetFileName));
                return string.Join(" ", a);
            }
        }

        /// <summary>
        /// Runs the job to its end. Returns 0 on success, 1 when ffmpeg failed (see ErrorText),
        /// 2 when aborted. Throws FileNotFoundException for a missing source.
        /// </summary>
        public int Run()
        {
            if (!File.Exists(SourceFileName))
            {
                throw new FileNotFoundException("Media file not found.", SourceFileName);
            }
            double length = Engine.Probe(SourceFileName).Duration;
            if (!double.IsNaN(CutOut)) length = Math.Min(length, CutOut);
            if (!double.IsNaN(CutIn)) length -= CutIn;
            lock (this)
            {
                if (mAborted) return 2;
                mProcess = Engine.Start(Engine.FfmpegPath, Arguments);
            }
            mProcess.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (mErrors) mErrors.AppendLine(e.Data); };
            mProcess.BeginErrorReadLine();
            string line;
            while ((line = mProcess.StandardOutput.ReadLine()) != null)
            {
                if (line.StartsWith("out_time_us=") || line.StartsWith("out_time_ms="))
                {
                    double us = Engine.Number(line.Substring(line.IndexOf('=') + 1));
                    if (!double.IsNaN(us) && length > 0)
                    {
                        SetProgress((float)Math.Min(1.0, us / 1e6 / length));
                    }
                }
                else if (line == "progress=end")
                {
                    SetProgress(1f);
                }
            }
            mProcess.WaitForExit();
            int code = mProcess.ExitCode;
            lock (this)
            {
                mProcess.Dispose();
                mProcess = null;
                if (mAborted)
                {
                    try { File.Delete(TargetFileName); } catch (IOException) { }
                    return 2;
                }
            }
            return code == 0 ? 0 : 1;
        }

        /// <summary>
        /// Ends a running job (its partial target is deleted); a job not yet started will not start.
        /// Safe to call more than once.
        /// </summary>
        public void Abort()
        {
            lock (this)
            {
                mAborted = true;
                if (mProcess != null)
                {
                    try { mProcess.Kill(); } catch (InvalidOperationException) { }
                }
            }
        }

        public void Dispose()
        {
            Abort();
        }

        private void SetProgress(float value)
        {
            Progress = value;
            ProgressChanged?.Invoke(this, EventArgs.Empty);
        }

        private static string Seconds(double s)
        {
            return s.ToString("0.######", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Joins finished files of the same format into one without re-encoding.
        /// </summary>
        public static int Concat(IList<string> fileNames, string targetFileName)
        {
            string list = Path.GetTempFileName();
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (string f in fileNames)
                {
                    sb.AppendLine("file '" + Path.GetFullPath(f).Replace("'", "'\\''") + "'");
                }
                File.WriteAllText(list, sb.ToString());
                string output;
                return Engine.Run(Engine.FfmpegPath, "-hide_banner -nostdin -y -loglevel error -f concat -safe 0 -i " + Engine.Quote(list) + " -c copy " + Engine.Quote(targetFileName), out output) == 0 ? 0 : 1;
            }
            finally
            {
                File.Delete(list);
            }
        }
    }
}
