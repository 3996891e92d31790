using System.Diagnostics;
using Xunit;

namespace melveLia.Tests
{
    /// <summary>
    /// Makes the small media files the tests run on with ffmpeg.
    /// </summary>
    internal static class TestMedia
    {
        /// <summary>
        /// ffmpeg with the given input and output arguments, writing the file; the test fails with
        /// ffmpeg's message when it cannot.
        /// </summary>
        public static string Make(string file, string arguments)
        {
            var info = new ProcessStartInfo("ffmpeg", "-hide_banner -nostdin -loglevel error -y " + arguments + " \"" + file + "\"");
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            using (Process p = Process.Start(info))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, err);
            }
            return file;
        }

        /// <summary>
        /// A test picture of the size and length given, 25 frames per second, MPEG-4.
        /// </summary>
        public static string Picture(string file, string size, int seconds)
        {
            return Make(file, "-f lavfi -i testsrc=size=" + size + ":rate=25:duration=" + seconds + " -c:v mpeg4");
        }

        /// <summary>
        /// A 2-s video of two scenes of 1 s each (a test picture, then colour bars), MPEG-4.
        /// </summary>
        public static string TwoScenes(string file)
        {
            return Make(file, "-f lavfi -i testsrc=size=160x120:rate=25:duration=1 -f lavfi -i smptebars=size=160x120:rate=25:duration=1 -filter_complex \"[0:v][1:v]concat=n=2:v=1:a=0\" -c:v mpeg4");
        }
    }
}
