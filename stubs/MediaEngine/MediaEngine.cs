/*
 * Stand-in for the maker's native media engine (decoder, encoder, scene detector), which is not
 * rebuilt here. It hands the work on to ffmpeg and ffprobe: probing a file, transcoding one clip
 * and finding scene changes. The ffmpeg program comes from the appSettings key "FfmpegPath" of
 * the program's .config file (default "ffmpeg", found on the PATH); ffprobe is taken from the same
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace melveLia.MediaEngine
{
    public static class Engine
    {
        public static string FfmpegPath
        {
            get
            {
                string path = ConfigurationManager.AppSettings["FfmpegPath"];
                return string.IsNullOrEmpty(path) ? "ffmpeg" : path;
            }
        }

        public static string FfprobePath
        {
            get
            {
                string ffmpeg = FfmpegPath;
                string dir = Path.GetDirectoryName(ffmpeg);
                string name = "ffprobe" + Path.GetExtension(ffmpeg);
                return string.IsNullOrEmpty(dir) ? name : Path.Combine(dir, name);
            }
        }

        /// <summary>
        /// Whether ffmpeg can be started.
        /// </summary>
        public static bool IsAvailable
        {
            get
            {
                try
                {
                    string output;
                    return Run(FfmpegPath, "-version", out output) == 0;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads container, duration, frame rate, frame size, field order and streams of a file.
        /// Throws FileNotFoundException for a missing file and InvalidDataException for a file
        /// ffprobe cannot read.
        /// </summary>
        public static MediaProbe Probe(string fileName)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("Media file not found.", fileName);
            }
            string output;
            if (Run(FfprobePath, "-v error -of flat -show_format -show_streams " + Quote(fileName), out output) != 0)
            {
                throw new InvalidDataException("Not a readable media file: " + fileName);
            }
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in output.Split('\n'))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    values[line.Substring(0, eq)] = line.Substring(eq + 1).Trim().Trim('"');
                }
            }
            MediaProbe probe = new MediaProbe();
            probe.Container = Value(values, "format.format_name");
            probe.Duration = Number(Value(values, "format.duration"));
            for (int i = 0; values.ContainsKey("streams.stream." + i + ".codec_type"); i++)
            {
                string prefix = "streams.stream." + i + ".";
                string type = values[prefix + "codec_type"];
                probe.StreamCount++;
                if (type == "audio")
                {
                    probe.HasAudio = true;
                    probe.AudioCodec = Value(values, prefix + "codec_name");
                }
                else if (type == "video" && !probe.HasVideo)
                {
                    probe.HasVideo = true;
                    probe.VideoCodec = Value(values, prefix + "codec_name");
                    probe.Width = (int)Number(Value(values, prefix + "width"));
                    probe.Height = (int)Number(Value(values, prefix + "height"));
                    probe.FieldOrder = Value(values, prefix + "field_order");
                    string[] rate = Value(values, prefix + "avg_frame_rate").Split('/');
                    if (rate.Length != 2 || Number(rate[1]) == 0)
                    {
                        rate = Value(values, prefix + "r_frame_rate").Split('/');
                    }
                    probe.FrameRateNumerator = rate.Length == 2 ? (int)Number(rate[0]) : 0;
                    probe.FrameRateDenominator = rate.Length == 2 ? (int)Number(rate[1]) : 0;
                    if (double.IsNaN(probe.Duration))
                    {
                        probe.Duration = Number(Value(values, prefix + "duration"));
                    }
                }
            }
            return probe;
        }

        /// <summary>
        /// Start times in seconds of the scenes of a video: 0 for the first, then each cut whose
        /// scene score passes the threshold (0..1).
        /// </summary>
        public static List<double> DetectScenes(string fileName, double threshold)
        {
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("Media file not found.", fileName);
            }
            string output;
            string select = "select='gt(scene," + threshold.ToString(CultureInfo.InvariantCulture) + ")',showinfo";
            if (Run(FfmpegPath, "-hide_banner -nostdin -i " + Quote(fileName) + " -an -vf \"" + select + "\" -f null -", out output) != 0)
            {
                throw new InvalidDataException("Not a readable media file: " + fileName);
            }
            List<double> scenes = new List<double> { 0.0 };
            foreach (Match m in Regex.Matches(output, @"Parsed_showinfo.*?pts_time:\s*([0-9.]+)"))
            {
                double t = Number(m.Groups[1].Value);
                if (t > scenes[scenes.Count - 1])
                {
                    scenes.Add(t);
                }
            }
            return scenes;
        }

        internal static int Run(string program, string arguments, out string output)
        {
            using (Process p = Start(program, arguments))
            {
                StringBuilder err = new StringBuilder();
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (err) err.AppendLine(e.Data); };
                p.BeginErrorReadLine();
                string stdout = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                lock (err)
                {
                    output = stdout + err;
                }
                return p.ExitCode;
            }
        }

        internal static Process Start(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.CreateNoWindow = true;
            return Process.Start(info);
        }

        internal static string Quote(string s)
        {
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        internal static double Number(string s)
        {
            double d;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : double.NaN;
        }

        private static string Value(Dictionary<string, string> values, string key)
        {
            string v;
            return values.TryGetValue(key, out v) ? v : "";
        }
    }

    /// <summary>
    /// What a probe found; Duration is in seconds (NaN when unknown).
    /// </summary>
    public class MediaProbe
    {
        public string Container = "";
        public double Duration = double.NaN;
        public bool HasVideo;
        public bool HasAudio;
        public int StreamCount;
        public string VideoCodec = "";
        public string AudioCodec = "";
        public int Width;
        public int Height;
        public int FrameRateNumerator;
        public int FrameRateDenominator;
        /// <summary>
        /// ffprobe's field order: "progressive", "tt", "bb", "tb", "bt", or empty when unknown.
        /// </summary>
        public string FieldOrder = "";

        public double FrameRate
        {
            get { return FrameRateDenominator == 0 ? 0.0 : (double)FrameRateNumerator / FrameRateDenominator; }
        }
    }
}
