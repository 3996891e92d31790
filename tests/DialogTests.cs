// Tests of the dialogs and outside services that the Ribbon component opens: the unlock dialog
// against the licence server's stand-in, import with scene detection, the update check and the
// in-app news on the server's stand-in data, the tutorial list and the video tutorial window.
// Modal dialogs are driven by a timer that works their controls while they are open.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pApplication;
using Xunit;
using static melveLia.Tests.FormDriver;
using KryptonLocalize = melveLia.MedullaClr.MediaClr.Krypton.Localize;
using Timer = System.Windows.Forms.Timer;

namespace melveLia.Tests
{
    using Medulla = melveLia.MedullaClr.Medulla;

    /// <summary>
    /// Each test gets a fresh instance and so its own folder, because xUnit constructs the class
    /// once per test method. Dispose then clears up whatever that one test left behind.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format is 32 hex digits without dashes, which keeps the folder name
        /// unique and free of separators.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "DialogTests-" + Guid.NewGuid().ToString("N"));

        public DialogTests()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            // ToArray copies the collection first, because disposing a shown form removes it from
            // Application.OpenForms, and enumerating the live collection while it shrinks would
            // fail.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            // The true argument deletes the folder with every file the test wrote; a nonempty
            // folder would otherwise make Delete throw.
            Directory.Delete(Dir, true);
        }

        private string MakeMedia(string name, string arguments)
        {
            string file = Path.Combine(Dir, name);
            // The arguments go unchanged to TestMedia.Make. The tone test passes ffmpeg lavfi
            // input options here, and the returned path is what the test opens.
            return TestMedia.Make(file, arguments);
        }

        /// <summary>
        /// The first step types a code into the dialog's only text box and clicks Unlock. The
        /// second step looks for the invalid-code label and then chooses the demo. With false as
        /// the last argument, unlike the next test, the dialog is shown.
        /// </summary>
        [Fact]
        public void UnlockDialogRefusesTheCodeAndTheDemoGoesOn()
        {
            var app = new ApplicationServiceComponent();
            bool refused = false;
            using (Drive<FormUnlock>(
                form =>
                {
                    // Single() also requires exactly one text box; a second one would make this
                    // step throw.
                    All<TextBox>(form).Single().Text = "ABCD-EFGH-1234-5678";
                    Click(form, KryptonLocalize.Button_Unlock_BE617D6FD9B1471C855D6C330B531DEB);
                },
                form =>
                {
                    // The label check is only recorded here; it is asserted after
                    // AutoShowModalDialog has returned.
                    refused = All<Label>(form).Any(l => l.Text == KryptonLocalize.Dialog_InvalidActivationCode_965C3C7F63F64B7BBE794268D1B34DCB);
                    Click(form, KryptonLocalize.Info_ContinueDemoVersion_4DDE59E467EC40048147173FBCDAA26D);
                }))
            {
                FormUnlock.AutoShowModalDialog(null, app, false);
            }
            Assert.True(refused);
            Assert.False(FormUnlock.IsUnlocked(app));
            Assert.False(FormUnlock.IsExtrended(app));
            Assert.Empty(Application.OpenForms.OfType<FormUnlock>());
        }

        /// <summary>
        /// If the dialog appeared, the driver's step would set opened and close it, so opened
        /// staying false shows that true as the last argument keeps it from opening.
        /// </summary>
        [Fact]
        public void SkippedStartupUnlockDialogDoesNotOpen()
        {
            var app = new ApplicationServiceComponent();
            bool opened = false;
            using (Drive<FormUnlock>(form => { opened = true; form.Close(); }))
            {
                FormUnlock.AutoShowModalDialog(null, app, true);
                // The second argument is in seconds, as CheckUpdate passes it, so a late dialog
                // still gets one second to appear.
                Pump(() => opened, 1);
            }
            Assert.False(opened);
            Assert.False(FormUnlock.IsUnlocked(app));
        }

        [Fact]
        public void SceneDetectionAddsOneClipPerSceneWithUndo()
        {
            string file = TestMedia.TwoScenes(Path.Combine(Dir, "two-scenes.mp4"));
            var undo = new MedullaUndoServiceComponentClr();
            ((ISupportInitialize)undo).BeginInit();
            ((ISupportInitialize)undo).EndInit();
            // The bin is given the undo service so that adding scene clips is recorded and Undo
            // below can take effect.
            using (var bin = new MediaBinComponent { UndoService = undo })
            using (var form = new FormSceneDetection())
            using (var guard = new Timer { Interval = 60000 })
            {
                // the dialog closes itself when the scenes are added; the guard ends a hang
                guard.Tick += (s, e) => form.Close();
                // If the guard fires, Close ends the modal dialog with DialogResult.Cancel, so the
                // OK assertion fails instead of the test hanging.
                guard.Start();
                form.TargetBin = bin;
                Assert.True(form.OpenMedia(file));
                Assert.Equal(DialogResult.OK, form.ShowDialog());

                Assert.Equal(2, bin.BinClips.Count);
                Assert.Equal(TimeCode.FromSeconds(0), bin.BinClips[0].CutInTimeCode);
                Assert.Equal(TimeCode.FromSeconds(1), bin.BinClips[0].CutOutTimeCode);
                Assert.Equal(TimeCode.FromSeconds(1), bin.BinClips[1].CutInTimeCode);
                // TimeCode.Disabled as the cut-out means the second clip runs from 1 s to the end
                // of the file.
                Assert.Equal(TimeCode.Disabled, bin.BinClips[1].CutOutTimeCode);
                Assert.NotEqual(bin.BinClips[0].OutputFileName, bin.BinClips[1].OutputFileName);
                Assert.False(bin.AllowIdenticalFileNames);

                // After one Undo the bin holds one clip, not none.
                undo.Undo();
                Assert.Equal(1, bin.BinClips.Count);
            }
        }

        [Fact]
        public void SceneDetectionRefusesWhatIsNoVideo()
        {
            string text = Path.Combine(Dir, "notes.txt");
            File.WriteAllText(text, "no video");
            // This is a one-second 440 Hz sine made by ffmpeg's lavfi source, so it has audio but
            // no video stream.
            string sound = MakeMedia("tone.wav", "-f lavfi -i sine=frequency=440:duration=1");
            using (var form = new FormSceneDetection())
            {
                Assert.False(form.OpenMedia(text));
                Assert.False(form.OpenMedia(sound));
                // All three cases, text, audio only and a missing path, must give false rather
                // than throw.
                Assert.False(form.OpenMedia(Path.Combine(Dir, "missing.mp4")));
            }
        }

        /// <summary>
        /// The version data of the update server as the Ribbon asks for it (the program's name and
        /// version make the file name); null when none arrived.
        /// </summary>
        private static UpdateCheckComponentClr CheckUpdate(string versionFileName, int seconds)
        {
            var check = new UpdateCheckComponentClr();
            int changed = 0;
            // The counter is changed with Interlocked and read with Volatile.Read, so a
            // DataChanged raised off the test thread is seen by the wait.
            check.DataChanged += (s, e) => Interlocked.Increment(ref changed);
            // Setting DownloadPath is the only step before the wait, so it is what starts the
            // request.
            check.DownloadPath = "https://www.updates.example/support/" + versionFileName;
            Pump(() => Volatile.Read(ref changed) > 0, seconds);
            // The component is returned even when the wait ran out; Data then stays null, which
            // the missing-file case below relies on.
            return check;
        }

        // the Ribbon's rule for offering the new version
        private static bool Offered(UpdateCheckComponentClr check, Version current)
        {
            return check.Data.Version > current || check.Demand == UpdateCheckComponentClr.DemandType.Once;
        }

        [Fact]
        public void UpdateCheckOffersANewerVersionOnly()
        {
            UpdateCheckComponentClr newer = CheckUpdate("videoconverter-10-version.txt", 20);
            Assert.NotNull(newer.Data);
            Assert.Equal("1.1.0.0", newer.Data.VersionText);
            Assert.True(Offered(newer, new Version(1, 0, 0, 0)));
            Assert.EndsWith("/Server/setup.html", newer.Setup64bitPath);

            // UpdateServer is a local folder here. The file is written into it and deleted in
            // finally so later runs see only the files that were there before.
            string same = Path.Combine(UpdateCheckComponentClr.UpdateServer, "videoconverter-11-version.txt");
            File.WriteAllText(same, "version=1.1.0.0\nhistory=history.html\n");
            try
            {
                UpdateCheckComponentClr current = CheckUpdate("videoconverter-11-version.txt", 20);
                Assert.NotNull(current.Data);
                Assert.False(Offered(current, new Version(1, 1, 0, 0)));
            }
            finally
            {
                File.Delete(same);
            }

            // The missing file gets only 2 seconds because no data is expected from it.
            Assert.Null(CheckUpdate("videoconverter-99-version.txt", 2).Data);
        }

        [Fact]
        public void NewsCountFollowsTheNewsData()
        {
            string newsFile = Path.Combine(UpdateCheckComponentClr.UpdateServer, "news.txt");
            // Both the bytes and the last write time are saved, so finally can leave news.txt
            // exactly as it was.
            byte[] shipped = File.ReadAllBytes(newsFile);
            DateTime shippedTime = File.GetLastWriteTimeUtc(newsFile);
            try
            {
                Assert.Single(new InAppNewsClientClr().Messages);
                Assert.Equal(1, Medulla.GetInAppNewsCount());

                // The "#" line is skipped and blank lines separate messages. The message "Two" has
                // no text and is followed by two blank lines, yet it still counts once, giving the
                // titles One, Two, Three.
                File.WriteAllText(newsFile, "# three\ndate=2026-12-03\ntitle=One\ntext=first\n\ntitle=Two\n\n\ntitle=Three\ntext=third\n");
                var news = (IInAppNewsClr)new ApplicationServiceComponent().GetApplicationObject(typeof(IInAppNewsClr));
                Assert.Equal(new[] { "One", "Two", "Three" }, news.Messages.Select(m => m.Title).ToArray());
                Assert.Equal(3, Medulla.GetInAppNewsCount());
                using (var window = new FormInAppNews { Service = news })
                {
                    string text = All<TextBox>(window).Single().Text;
                    // The window shows the date line, two spaces, then the title.
                    Assert.Contains("2026-12-03  One", text);
                    Assert.Contains("third", text);
                }
                using (var image = FormInAppNews.MakeNewsImage(3))
                    Assert.Equal(16, image.Width);

                // With no news file both the client and the count drop to zero rather than
                // failing.
                File.Delete(newsFile);
                Assert.Empty(new InAppNewsClientClr().Messages);
                Assert.Equal(0, Medulla.GetInAppNewsCount());
            }
            finally
            {
                File.WriteAllBytes(newsFile, shipped);
                File.SetLastWriteTimeUtc(newsFile, shippedTime);
            }
        }

        [Fact]
        public void TutorialListReadsItsEntries()
        {
            string listFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tutorials", "Tutorials.txt");
            // The expected count is the lines that are not blank and do not start with "#". The
            // check is on the untrimmed line, so an indented "#" line still counts.
            int entries = File.ReadAllLines(listFile).Count(l => l.Trim().Length > 0 && !l.StartsWith("#"));
            using (var form = new FormTutorialList())
            {
                form.Show();
                ListBox list = All<ListBox>(form).Single();
                Assert.Equal(entries, list.Items.Count);
                Assert.Null(form.SelectedTutorial);

                int selections = 0;
                form.SelectionChanged += (s, e) => selections++;
                // Setting SelectedIndex in code must raise SelectionChanged exactly once.
                list.SelectedIndex = 1;
                Assert.Equal(1, selections);
                Assert.Equal("Tutorial window (a test picture)", form.SelectedTutorial.Name);
                Assert.Equal("Tutorials/TestPicture.mp4", form.SelectedTutorial.Path);
                Assert.Equal("", form.SelectedTutorial.Parameters);
                list.SelectedIndex = 2;
                // Entry 2 has no file but has parameters, so Path is empty and Parameters carries
                // the setting.
                Assert.Equal("", form.SelectedTutorial.Path);
                Assert.Equal("splitscreen=lefttoright", form.SelectedTutorial.Parameters);

                All<CheckBox>(form).Single().Checked = true;
                Assert.True(FormTutorialList.AlwaysOpen);
                // AlwaysOpen is static, so it is set back to false after the check.
                FormTutorialList.AlwaysOpen = false;
            }
        }

        [Fact]
        public void VideoTutorialPlaysTheFile()
        {
            string video = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tutorials", "TestPicture.mp4");
            using (var form = new FormVideoTutorial { Text = "Tutorial" })
            {
                form.PlayMediaFile(video);
                form.Show();
                MediaPropertyComponent property = All<FrameViewControl>(form).Single().MediaProperty;
                Assert.True(property.Online);
                // Playback must move the time code past 0.3 s within 5 seconds; Online alone does
                // not show that the file plays.
                Pump(() => property.MediaTimeCode.Seconds > 0.3, 5);
                Assert.True(property.MediaTimeCode.Seconds > 0.3);

                // Any exception type is accepted for a missing file.
                Assert.ThrowsAny<Exception>(() => form.PlayMediaFile(Path.Combine(Dir, "missing.mp4")));
            }
        }
    }
}
