// Tests of melveLia.MedullaClr.MediaClr.Service's media bin and its services: bin edits with undo
// and redo, projects, opening a clip through the media service, the time model and playback.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.pProject;
using Xunit;

namespace melveLia.Tests
{
    public class ServiceBinTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder under the temp path, named with a fresh GUID, so
        /// files from different tests never collide.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "ServiceBinTests-" + Guid.NewGuid().ToString("N"));
        private readonly MedullaUndoServiceComponentClr Undo = new MedullaUndoServiceComponentClr();
        private readonly MediaBinComponent Bin = new MediaBinComponent();

        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with an empty bin tied
        /// to a fresh undo service.
        /// </summary>
        public ServiceBinTests()
        {
            // The folder must exist before MakeClip writes pictures or a project is saved into it.
            Directory.CreateDirectory(Dir);
            ((ISupportInitialize)Undo).BeginInit();
            ((ISupportInitialize)Undo).EndInit();
            // Every bin edit below is recorded on this undo service, which is what the Undo and
            // Redo calls in the tests step through.
            Bin.UndoService = Undo;
        }

        public void Dispose()
        {
            Bin.Dispose();
            // The recursive delete also removes files the tests create, such as projects, pictures
            // and the team folder.
            Directory.Delete(Dir, true);
        }

        private string F(string name)
        {
            return Path.Combine(Dir, name);
        }

        /// <summary>
        /// Returns only the file names, in bin order, so assertions can compare them with short
        /// literal arrays.
        /// </summary>
        private string[] Names()
        {
            return Bin.BinClips.Select(c => Path.GetFileName(c.FileName)).ToArray();
        }

        // a 1-s test picture, 160x120 at 25 frames per second
        private string MakeClip(string name)
        {
            string file = F(name);
            return TestMedia.Picture(file, "160x120", 1);
        }

        // links a media service and a time model to the bin, as the main window does
        private MediaPropertyComponent LinkMedia(MediaServiceComponent service)
        {
            var property = new MediaPropertyComponent();
            property.MediaService = service;
            Bin.CaretMediaService = service;
            Bin.CaretMediaProperty = property;
            return property;
        }

        /// <summary>
        /// Runs the Windows Forms message loop for roughly the given time, so playback driven by
        /// that loop can advance; the 5 ms sleep keeps the wait from spinning at full load.
        /// </summary>
        private static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        [Fact]
        public void AddedMediaIsUndoneAndRedone()
        {
            // These paths do not exist on disk; only the bin's list and undo behaviour are checked
            // here.
            Bin.AddMedia(F("a.mp4"));
            Bin.AddMedia(F("b.mp4"));
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, Names());
            Assert.Equal("b.mp4", Path.GetFileName(Bin.CaretClip.FileName));

            Undo.Undo();
            Assert.Equal(new[] { "a.mp4" }, Names());
            Assert.Equal("a.mp4", Path.GetFileName(Bin.CaretClip.FileName));
            Undo.Redo();
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, Names());
        }

        [Fact]
        public void InsertedRangeKeepsItsOrder()
        {
            Bin.AddMedia(F("x.mp4"));
            // Inserting three names at index 0 of [x] should give [a, b, c, x], with the new clips
            // kept in the order given.
            Bin.InsertMediaRange(0, new[] { F("a.mp4"), F("b.mp4"), F("c.mp4") });
            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4", "x.mp4" }, Names());
        }

        [Fact]
        public void AddingWithClearFirstIsUndone()
        {
            Bin.AddMedia(F("a.mp4"));
            Bin.AddMedia(F("b.mp4"));
            Bin.AddMedia(F("c.mp4"), true, true, true);
            Assert.Equal(new[] { "c.mp4" }, Names());

            // The test expects three undo steps to take the bin from [c] back to [a, b].
            Undo.Undo(3);
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, Names());
        }

        [Fact]
        public void ClearedBinIsUndoneAndRedone()
        {
            Bin.AddMediaRange(new[] { F("a.mp4"), F("b.mp4") });
            Bin.ClearBin(true);
            Assert.Empty(Names());
            Assert.Null(Bin.CaretClip);

            // The test expects two undo steps to bring back both clips, and two redo steps to
            // empty the bin again.
            Undo.Undo(2);
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, Names());
            Undo.Redo(2);
            Assert.Empty(Names());
        }

        [Fact]
        public void RemovingTheOneSelectedClipRemovesIt()
        {
            Bin.AddMediaRange(new[] { F("a.mp4"), F("b.mp4"), F("c.mp4") });
            // After this, only b is still selected while the caret sits on c, so the removal must
            // follow the selection and take b, not the caret clip.
            Bin.CaretClip = Bin.BinClips[2];
            Bin.BinClips[0].Selected = false;
            Bin.BinClips[2].Selected = false;

            Bin.RemoveSelectedClips();
            Assert.Equal(new[] { "a.mp4", "c.mp4" }, Names());
            Undo.Undo();
            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4" }, Names());
        }

        [Fact]
        public void MovedClipIsUndoneAndRedone()
        {
            Bin.AddMediaRange(new[] { F("a.mp4"), F("b.mp4"), F("c.mp4") });
            // Trace: [a, b, c] becomes [c, a, b] when c moves before a, then [c, b, a] when a (now
            // at index 1) moves after b (now at index 2); one redo after two undos gives [c, a, b]
            // again.
            Bin.MoveBefore(Bin.BinClips[2], Bin.BinClips[0]);
            Bin.MoveAfter(Bin.BinClips[1], Bin.BinClips[2]);
            Assert.Equal(new[] { "c.mp4", "b.mp4", "a.mp4" }, Names());

            Undo.Undo(2);
            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4" }, Names());
            Undo.Redo();
            Assert.Equal(new[] { "c.mp4", "a.mp4", "b.mp4" }, Names());
        }

        [Fact]
        public void RenamedOutputKeepsItsSuffixAndIsUndone()
        {
            MediaClip clip = Bin.AddMedia(F("a.mov"));
            clip.OutputFileName = F("a.mp4");

            // Renaming to "b" keeps the output's .mp4 suffix, even though the source is a.mov.
            Assert.True(Bin.RenameOutputFileName(clip, "b"));
            Assert.Equal(F("b.mp4"), clip.OutputFileName);
            // The test expects "B" to be refused; a single Undo afterwards still returns to a.mp4,
            // so the refused call is not counted as a step.
            Assert.False(Bin.RenameOutputFileName(clip, "B"));
            Undo.Undo();
            Assert.Equal(F("a.mp4"), clip.OutputFileName);
            Undo.Redo();
            Assert.Equal(F("b.mp4"), clip.OutputFileName);
        }

        [Fact]
        public void DuplicatedClipIsUndoneAndRedone()
        {
            Bin.AddMediaRange(new[] { F("a.mp4"), F("b.mp4") });
            Bin.CaretClip = Bin.BinClips[0];

            // The copy of a goes right after it, with output name "a (2).mp4", and takes the
            // caret; its cut-in comes from the start of the given bounds, 1 s.
            MediaClip copy = Bin.DuplicateCaretClip(true, false, new TimeBounds(TimeCode.FromSeconds(1), TimeCode.FromSeconds(2)));
            Assert.Equal(new[] { "a.mp4", "a (2).mp4", "b.mp4" }, Bin.BinClips.Select(c => Path.GetFileName(c.OutputFileName)));
            Assert.Same(copy, Bin.CaretClip);
            Assert.Equal(TimeCode.FromSeconds(1), copy.CutInTimeCode);

            Undo.Undo();
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, Names());
            Assert.Same(Bin.BinClips[0], Bin.CaretClip);
            Undo.Redo();
            // Redo puts back the same copy object at index 1, not a new one.
            Assert.Same(copy, Bin.BinClips[1]);
        }

        [Fact]
        public void ClipboardDataIsPastedWithoutImportInfo()
        {
            Bin.AddMediaRange(new[] { F("a.mp4"), F("b.mp4") });
            // Serializes every clip by its GID into a byte stream, as a copy to the clipboard
            // would.
            byte[] data = Bin.CreateClipboardValueSetData(Bin.BinClips.Select(c => c.GID).ToArray(), false).Stream;

            // A separate bin with no undo service reads the stream; only the file names are
            // expected to survive the trip.
            var other = new MediaBinComponent();
            other.DeserializeBinClips(data, null);
            Assert.Equal(new[] { "a.mp4", "b.mp4" }, other.BinClips.Select(c => Path.GetFileName(c.FileName)));
        }

        [Fact]
        public void SavedProjectLoadsWithTheSameClips()
        {
            var manager = new ProjectManagerComponent();
            manager.MediaBinSource = Bin;
            manager.UndoService = Undo;
            Bin.ProjectManager = manager;
            Bin.AddMediaRange(new[] { F("a.mp4"), F("b.mp4"), F("c.mp4") });
            Bin.BinClips[1].SetCutInOut(TimeCode.FromSeconds(0.5), TimeCode.FromSeconds(1.5));
            Bin.CaretClip = Bin.BinClips[1];
            // Adding clips and setting a cut mark the project as worth saving; saving clears that
            // flag.
            Assert.True(manager.SaveProjectAligible);

            string file = F("p.prj");
            manager.SaveProject(file);
            Assert.False(manager.SaveProjectAligible);
            // NewProject empties the bin and forgets the project file name.
            manager.NewProject();
            Assert.Empty(Names());
            Assert.Null(manager.ProjectFileName);

            // Loading restores the clips, b's cut-out at 1.5 s, the caret on b, the file name, and
            // puts the file first in the recent list.
            manager.LoadProject(file);
            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4" }, Names());
            Assert.Equal(TimeCode.FromSeconds(1.5), Bin.BinClips[1].CutOutTimeCode);
            Assert.Same(Bin.BinClips[1], Bin.CaretClip);
            Assert.Equal(file, manager.ProjectFileName);
            Assert.Equal(file, manager.RecentNames[0]);

            // Appending the same three-clip project gives six clips in all.
            manager.AppendProject(file);
            Assert.Equal(6, Bin.BinClips.Count);
            // The three undos step back in turn through the append, the load and the new project:
            // three clips, then none, then the original three.
            Undo.Undo();
            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4" }, Names());
            Undo.Undo();
            Assert.Empty(Names());
            Undo.Undo();
            Assert.Equal(new[] { "a.mp4", "b.mp4", "c.mp4" }, Names());

            File.WriteAllText(F("p.txt"), "no project");
            // Any file without project content is expected to be rejected with
            // InvalidDataException.
            Assert.Throws<InvalidDataException>(() => manager.LoadProject(F("p.txt")));
        }

        [Fact]
        public void TeamProjectCarriesItsMedia()
        {
            var manager = new ProjectManagerComponent();
            manager.MediaBinSource = Bin;
            // A real picture is used because the export is expected to copy the media file into
            // the team folder.
            Bin.AddMedia(MakeClip("a.mp4"));
            string team = Path.Combine(Dir, "team");

            // The project file is named after the folder, and the export leaves the current
            // project file name unset.
            manager.ExportTeamProject(team);
            Assert.True(File.Exists(Path.Combine(team, "team.prj")));
            Assert.True(File.Exists(Path.Combine(team, "a.mp4")));
            Assert.Null(manager.ProjectFileName);

            // Importing points the clip at the copy inside the team folder and makes team.prj the
            // current project.
            manager.ImportTeamProject(team);
            Assert.Equal(Path.Combine(team, "a.mp4"), Bin.BinClips.Single().FileName);
            Assert.Equal(Path.Combine(team, "team.prj"), manager.ProjectFileName);
        }

        [Fact]
        public void OpeningTheCaretClipProbesIt()
        {
            var service = new MediaServiceComponent();
            MediaPropertyComponent property = LinkMedia(service);
            int waiting = 0;
            service.WaitingChanged += (s, e) => waiting++;

            MediaClip clip = Bin.AddMedia(MakeClip("a.mp4"));
            // Linked to the media service, adding a clip opens and probes it, so its status and
            // stream data are set by the time AddMedia returns.
            Assert.Equal(MediaClip.StatusType.Ready, clip.Status);
            // The probe raises WaitingChanged exactly twice.
            Assert.Equal(2, waiting);
            Assert.Equal(160, clip.VideoStreamInf.Width);
            Assert.Equal("160 x 120", property.VideoFormatText);
            Assert.Equal("25 " + Localize.Unit_ShortFps_230AB11961204AB98A3C794A47E61755, property.VideoRateText);
            // Duration text is hours:minutes:seconds:frames, so the 1-s clip at 25 fps shows
            // 00:00:01:00.
            Assert.Equal("00:00:01:00", property.MediaDurationText);

            File.WriteAllText(F("text.mp4"), "no media");
            MediaClip text = Bin.AddMedia(F("text.mp4"));
            // A file that exists but holds no media ends in Error, while a path with no file ends
            // in Offline.
            Assert.Equal(MediaClip.StatusType.Error, text.Status);
            Assert.False(property.Online);
            MediaClip missing = Bin.AddMedia(F("missing.mp4"));
            Assert.Equal(MediaClip.StatusType.Offline, missing.Status);
            Assert.NotNull(service.ErrorText);
            // With the caret on a clip that could not be opened, the format text is empty.
            Assert.Equal("", property.VideoFormatText);
        }

        [Fact]
        public void InAndOutAtTheCurrentTimeCutTheClip()
        {
            MediaPropertyComponent property = LinkMedia(new MediaServiceComponent());
            MediaClip clip = Bin.AddMedia(MakeClip("a.mp4"));
            // With Trimming on, the set-at-current calls change the clip's cut points; with it
            // off, SetMarkInAtCurrent sets the mark-in instead.
            property.Trimming = true;

            property.MediaTimeCode = TimeCode.FromSeconds(0.6);
            property.SetOutAtCurrent();
            property.MediaTimeCode = TimeCode.FromSeconds(0.2);
            property.SetInAtCurrent();
            Assert.Equal(TimeCode.FromSeconds(0.2), clip.CutInTimeCode);
            Assert.Equal(TimeCode.FromSeconds(0.6), clip.CutOutTimeCode);

            property.GotoOut();
            // At 25 fps one frame is 0.04 s, so stepping back from the out point at 0.6 s lands on
            // 0.56 s.
            property.FrameBackward();
            Assert.Equal(TimeCode.FromSeconds(0.56), property.MediaTimeCode);
            property.Trimming = false;
            property.SetMarkInAtCurrent();
            Assert.Equal(TimeCode.FromSeconds(0.56), clip.MarkInTimeCode);
        }

        [Fact]
        public void PlaybackAdvancesAndStops()
        {
            MediaPropertyComponent property = LinkMedia(new MediaServiceComponent());
            Bin.AddMedia(MakeClip("a.mp4"));
            var playback = new MediaPlaybackComponent();
            playback.MediaProperty = property;

            // Playback only moves while the message loop runs, which Pump provides.
            playback.Play();
            Pump(300);
            playback.TogglePlayback();
            TimeCode stopped = property.MediaTimeCode;
            // After 300 ms of play the time should be past 0.1 s; 100 ms more of pumping must
            // leave it unchanged once stopped.
            Assert.True(stopped > TimeCode.FromSeconds(0.1));
            Pump(100);
            Assert.Equal(stopped, property.MediaTimeCode);

            playback.Play();
            // 1.5 s is longer than the 1-s clip, so playback should stop by itself and rest on the
            // end time, 1 s.
            Pump(1500);
            Assert.False(playback.Playing);
            Assert.Equal(TimeCode.FromSeconds(1), property.MediaTimeCode);
        }
    }
}
