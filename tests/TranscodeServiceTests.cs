// Tests of the export engine of melveLia.MedullaClr.MediaClr.Service
// (MediaTranscodeServiceComponent): clips of a media bin exported one file per clip and combined
// into one, the work area and the tryout restriction, collisions, a missing target folder, stopping
// and a missing source; and the application keys.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using melveLia.MediaEngine;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;

namespace melveLia.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own temporary folder, made
    /// by the constructor and removed by Dispose.
    /// </summary>
    public class TranscodeServiceTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form has 32 hex digits and no dashes, which keeps folders of concurrent
        /// or earlier runs apart.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "TranscodeServiceTests-" + Guid.NewGuid().ToString("N"));

        public TranscodeServiceTests()
        {
            // Clips are made under src; exports go to an out folder, or next to their source in
            // src when no target path is set.
            Directory.CreateDirectory(Path.Combine(Dir, "src"));
        }

        public void Dispose()
        {
            // The recursive delete removes the sources and every export, and a file still held
            // open here makes the test fail.
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// A test picture with a tone in the source folder, 2 s long (all of it is exported in
        /// tryout mode) unless another length is given.
        /// </summary>
        private string MakeClip(string name, int seconds = 2)
        {
            // Picture and tone are given the same length, so -shortest leaves the clip the number
            // of seconds given. It is encoded as H.264 in yuv420p with AAC sound.
            return MakeClip(name, "-f lavfi -i testsrc=size=160x120:rate=25:duration=" + seconds + " -f lavfi -i sine=frequency=440:duration=" + seconds + " -c:v libx264 -pix_fmt yuv420p -c:a aac -shortest");
        }

        private string MakeClip(string name, string arguments)
        {
            // The name is taken relative to the src folder, and Make fails the test if ffmpeg
            // cannot write the file.
            string file = Path.Combine(Dir, "src", name);
            return TestMedia.Make(file, arguments);
        }

        /// <summary>
        /// A service whose source bin holds the clips, all selected for export. It stays in tryout
        /// mode, as the program's is while the licence check refuses (the demo).
        /// </summary>
        private static MediaTranscodeServiceComponent MakeService(params MediaClip[] clips)
        {
            var bin = new MediaBinComponent();
            // Each clip is selected before it joins the bin, so every clip counts as required; two
            // clips give a TranscodeRequiredClipCount of 2.
            foreach (MediaClip clip in clips)
            {
                clip.Selected = true;
                bin.BinClips.Add(clip);
            }
            // No licence is set up, so the new service stays in tryout mode.
            var service = new MediaTranscodeServiceComponent();
            service.SourceBin = bin;
            return service;
        }

        /// <summary>
        /// Starts the export and waits until it has ended (events come on the worker thread here,
        /// or through the message loop when this thread has one).
        /// </summary>
        private static MediaTranscodeServiceComponent.ProcessStatus Export(MediaTranscodeServiceComponent service, string fileName)
        {
            // A refused start fails the test here instead of being read as a status.
            Assert.True(service.Start(fileName));
            return WaitForEnd(service);
        }

        private static MediaTranscodeServiceComponent.ProcessStatus WaitForEnd(MediaTranscodeServiceComponent service)
        {
            var watch = Stopwatch.StartNew();
            // Polls while the status is Started, for at most 60 s. On timeout the status is still
            // Started, and the caller's assert on Finished fails. DoEvents runs the message loop,
            // so events posted through a Windows Forms context reach this thread.
            while (service.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started && watch.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return service.CurrentStatus;
        }

        private static double Duration(string file)
        {
            // Probed length in seconds; the tests allow about 0.1 s either way.
            return Engine.Probe(file).Duration;
        }

        [Fact]
        public void ExportsEachClipIntoItsOwnFileWithTheSourceDate()
        {
            string a = MakeClip("a.mp4");
            string b = MakeClip("b.mp4");
            // A whole-second date, set only on a; at the end it is compared exactly with the write
            // time of a.mov.
            var date = new DateTime(2020, 5, 17, 10, 30, 0);
            File.SetLastWriteTime(a, date);
            var service = MakeService(new MediaClip(a, null), new MediaClip(b, null));
            string outDir = Path.Combine(Dir, "out");
            Directory.CreateDirectory(outDir);
            service.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.SharedPath;
            service.TargetDirectoryPath = outDir;
            service.VideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.MOV;
            service.UseSourceFileDateStamp = true;
            int clipsSeen = 0;
            // Counts status changes that come while a clip is being transcoded, so at least one is
            // expected for each of the two clips.
            service.StatusChanged += (s, e) => { if (service.CurrentTranscodingTargetClip != null) clipsSeen++; };
            // Checked before Start: both selected clips are to be exported.
            Assert.Equal(2, service.TranscodeRequiredClipCount);

            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Finished, Export(service, null));

            // Only the file names, sorted, so the check does not depend on the order GetFiles
            // returns.
            string[] written = Array.ConvertAll(Directory.GetFiles(outDir), Path.GetFileName);
            Array.Sort(written);
            Assert.Equal(new[] { "a.mov", "b.mov" }, written);
            Assert.InRange(Duration(Path.Combine(outDir, "a.mov")), 1.9, 2.1);
            Assert.InRange(Duration(Path.Combine(outDir, "b.mov")), 1.9, 2.1);
            Assert.Equal(date, File.GetLastWriteTime(Path.Combine(outDir, "a.mov")));
            Assert.True(clipsSeen >= 2);
            // A finished export leaves the total progress at exactly 1.
            Assert.Equal(1f, service.ProgressTotal);
        }

        [Fact]
        public void CombinesTheClipsIntoOneFileReportingOnTheUIThread()
        {
            var service = MakeService(new MediaClip(MakeClip("a.mp4"), null), new MediaClip(MakeClip("b.mp4"), null));
            // With single files off, all clips are joined into the one file passed to Start.
            service.CreateSingleFiles = false;
            string target = Path.Combine(Dir, "out", "all.mp4");
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            int thread = Thread.CurrentThread.ManagedThreadId;
            bool otherThread = false;
            // Any call on a thread other than the test's sets the flag, and |= keeps it set.
            service.StatusChanged += (s, e) => otherThread |= Thread.CurrentThread.ManagedThreadId != thread;
            service.ProgressChanged += (s, e) => otherThread |= Thread.CurrentThread.ManagedThreadId != thread;
            SynchronizationContext old = SynchronizationContext.Current;
            // The context is installed before Start, so events are expected to be posted to this
            // thread and delivered by DoEvents in WaitForEnd. The old context comes back in
            // finally, so other tests run without it.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Finished, Export(service, target));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(old);
            }

            Assert.False(otherThread);
            // Only the combined file is in the folder, with no per-clip files left behind.
            Assert.Equal(new[] { target }, Directory.GetFiles(Path.GetDirectoryName(target)));
            // Two 2-s clips give about 4 s.
            Assert.InRange(Duration(target), 3.8, 4.2);
        }

        [Fact]
        public void WorkAreaExportsOnlyTheMarkedRange()
        {
            var clip = new MediaClip(MakeClip("a.mp4"), null);
            // Marks 0.5 s to 1.5 s, a work area of 1 s, hence the 0.9 to 1.1 s check below.
            clip.SetMarkInOut(TimeCode.FromSeconds(0.5), TimeCode.FromSeconds(1.5));
            var service = MakeService(clip);
            service.TimeRangeType = MediaTranscodeServiceComponent.TimeRangeTypeEnum.WorkArea;
            service.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.SharedPath;
            // The out folder is not created first, so this export must make it itself.
            service.TargetDirectoryPath = Path.Combine(Dir, "out");

            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Finished, Export(service, null));

            Assert.InRange(Duration(Path.Combine(Dir, "out", "a.mp4")), 0.9, 1.1);
        }

        [Fact]
        public void TryoutModeExportsTheFirstTwoSeconds()
        {
            // The 3-s clip is longer than the 2 s kept in tryout mode, so a 2-s result shows the
            // cut. With no target path, the output lands next to the source with an _export
            // suffix.
            var service = MakeService(new MediaClip(MakeClip("a.mp4", 3), null));
            service.VideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.MOV;

            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Finished, Export(service, null));

            Assert.InRange(Duration(Path.Combine(Dir, "src", "a_export.mov")), 1.9, 2.1);
            // A newly built service starts in tryout mode as well.
            Assert.True(new MediaTranscodeServiceComponent().TryoutMode);
        }

        [Fact]
        public void ExportOntoTheSourceFileIsACollision()
        {
            string a = MakeClip("a.mp4");
            var service = MakeService(new MediaClip(a, null));
            string reason = null;

            // next to the source, the name gets a suffix
            Assert.True(service.CheckTragetFileCollision(null, ref reason));
            // CreateTranscoders gives the names the export would use: with no target file,
            // src/a.mp4 becomes src/a_export.mp4, so the source is not overwritten.
            Assert.Equal(Path.Combine(Dir, "src", "a_export.mp4"), service.CreateTranscoders(service.SourceClipsToExport)[0].TargetFileName);

            service.CreateSingleFiles = false;
            // Combining onto the source file itself is refused, and the reason names that path;
            // the same reason variable is reused by the next call.
            Assert.False(service.CheckTragetFileCollision(a, ref reason));
            Assert.Contains(a, reason);
            Assert.True(service.CheckTragetFileCollision(Path.Combine(Dir, "other.mp4"), ref reason));
        }

        [Fact]
        public void MissingTargetFolderIsCreated()
        {
            var service = MakeService(new MediaClip(MakeClip("a.mp4"), null));
            string outDir = Path.Combine(Dir, "new", "folder");
            service.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.SharedPath;
            service.TargetDirectoryPath = outDir;

            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Finished, Export(service, null));

            Assert.True(File.Exists(Path.Combine(outDir, "a.mp4")));
        }

        [Fact]
        public void StoppedExportLeavesNoFile()
        {
            // 1920x1080 at 50 fps for 3 s makes an export slow enough to stop partway through.
            var service = MakeService(new MediaClip(MakeClip("long.avi", "-f lavfi -i testsrc=size=1920x1080:rate=50:duration=3 -c:v mpeg4"), null));
            service.VideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.MOV;
            Assert.True(service.Start(null));
            var watch = Stopwatch.StartNew();
            // Waits without DoEvents until progress is reported, a sign that transcoding is under
            // way.
            while (service.ProgressTotal <= 0 && watch.Elapsed.TotalSeconds < 60)
            {
                Thread.Sleep(20);
            }
            // The export is still running when Stop is called, so this covers a stop partway
            // through and not one after the end.
            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Started, service.CurrentStatus);
            service.Stop();

            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Stopped, WaitForEnd(service));
            // The partly written target is gone after the stop.
            Assert.False(File.Exists(Path.Combine(Dir, "src", "long_export.mov")));
        }

        [Fact]
        public void MissingSourceFailsTheExport()
        {
            // This source file is never made.
            var service = MakeService(new MediaClip(Path.Combine(Dir, "src", "missing.mp4"), null));
            service.VideoContainerFormat = MediaTranscodeServiceComponent.ContainerFormatType.MOV;

            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Failed, Export(service, null));

            Assert.False(File.Exists(Path.Combine(Dir, "src", "missing_export.mov")));
            // After the failure no clip is left as the current target.
            Assert.Null(service.CurrentTranscodingTargetClip);
        }

        /// <summary>
        /// Exposes the protected OnKeyDown, so keys can be pressed without showing the form.
        /// </summary>
        private class KeyForm : Form
        {
            public void Press(Keys keys)
            {
                OnKeyDown(new KeyEventArgs(keys));
            }
        }

        private class KeyHandler : IAppKeyCodeHandler
        {
            /// <summary>
            /// The last codes received; both stay None until the handler is called.
            /// </summary>
            public Keys Key = Keys.None;
            public Keys SuperKey = Keys.None;

            public void OnAppKeyCode(AppKeyCodeEventArgs args)
            {
                Key = args.Code;
                args.Handled = true;
            }

            public void OnAppSuperKeyCode(AppKeyCodeEventArgs args)
            {
                SuperKey = args.Code;
                args.Handled = args.Code == Keys.I;
            }
        }

        [Fact]
        public void KeysOfTheMainFormReachTheHandler()
        {
            using (var form = new KeyForm())
            using (var keys = new AppKeysComponent())
            {
                var handler = new KeyHandler();
                keys.MainForm = form;
                keys.RegisterCtrlKeyHandler(handler);
                // Setting MainForm turns on KeyPreview, so the form sees keys before its controls
                // do.
                Assert.True(form.KeyPreview);

                form.Press(Keys.Control | Keys.I);
                form.Press(Keys.Space);
                Assert.Equal(Keys.I, handler.SuperKey);
                Assert.Equal(Keys.Space, handler.Key);

                keys.UnregisterCtrlKeyHandler(handler);
                // Once the handler is unregistered, Ctrl+O no longer reaches it, so SuperKey stays
                // I.
                form.Press(Keys.Control | Keys.O);
                Assert.Equal(Keys.I, handler.SuperKey);
            }
        }

        [Fact]
        public void F1ShowsHelp()
        {
            using (var form = new KeyForm())
            using (var keys = new AppKeysComponent())
            {
                int help = 0;
                keys.MainForm = form;
                keys.ShowHelp += (s, e) => help++;

                // One F1 press raises ShowHelp exactly once.
                form.Press(Keys.F1);
                Assert.Equal(1, help);
            }
        }
    }
}
