// Tests of melveLia.MedullaClr.MediaClr: a transcode through MediaSimpleTranscoderClr with the
// presets' names, probing, scene detection, the export presets in the settings store, and the clip
// collection.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using melveLia.MediaEngine;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.ExportClr;
using Xunit;

namespace melveLia.Tests
{
    public class MediaClrTests : IDisposable
    {
        /// <summary>
        /// IDs of two built-in presets, which are looked up by ID below.
        /// </summary>
        private static readonly Guid MovProResPreset = new Guid("8eafbf97-4ab9-43ff-b8f9-0848c6664367");
        private static readonly Guid Mp4Preset = new Guid("fe2e30db-7601-4d21-930f-be4c58ebc02c");

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, created in
        /// the constructor and deleted with its contents in Dispose.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "MediaClrTests-" + Guid.NewGuid().ToString("N"));

        public MediaClrTests()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Makes a file with ffmpeg from lavfi sources, e.g. a 2-s test picture with a tone.
        /// </summary>
        private string MakeMedia(string name, string arguments)
        {
            string file = Path.Combine(Dir, name);
            return TestMedia.Make(file, arguments);
        }

        private string MakeClip()
        {
            // A 2-second 160×120 test pattern at 25 fps with a 440 Hz tone, encoded as H.264
            // (yuv420p) and AAC; -shortest ends the file at the shorter stream. The probe test
            // relies on these values.
            return MakeMedia("clip.mp4", "-f lavfi -i testsrc=size=160x120:rate=25:duration=2 -f lavfi -i sine=frequency=440:duration=2 -c:v libx264 -pix_fmt yuv420p -c:a aac -shortest");
        }

        [Fact]
        public void TranscodesTheCutWithTheCodecsOfAPreset()
        {
            string source = MakeClip();
            var presets = new MediaExportFileFormatComponentClr();
            ExportFileFormat preset = presets.FileFormats.Single(f => f.ID == MovProResPreset);
            // The suffix of the preset's container gives the target file its extension.
            string target = Path.Combine(Dir, "cut" + preset.Container.Suffix);
            int progressEvents = 0;
            var transcoder = new MediaSimpleTranscoderClr();
            transcoder.SourceFileName = source;
            transcoder.TargetFileName = target;
            // Cutting from 0.5 s to 1.5 s should leave about one second, which is checked below
            // within 0.1 s.
            transcoder.CutIn = TimeCode.FromSeconds(0.5);
            transcoder.CutOut = TimeCode.FromSeconds(1.5);
            // The container, codecs and profile are copied from the preset one by one.
            transcoder.VideoFormat = preset.Container.ID;
            transcoder.VideoCodec = preset.VideoCodec.ID;
            transcoder.AudioCodec = preset.AudioCodec.ID;
            transcoder.EncodeProfile = preset.EncodeProfile;
            transcoder.ProgressChanged += (s, e) => progressEvents++;

            // A result of 0 means success; otherwise ErrorText becomes the failure message.
            Assert.True(transcoder.Transcode() == 0, transcoder.ErrorText);
            Assert.True(progressEvents > 0);
            Assert.Equal(1f, transcoder.Progress);
            transcoder.Dispose();
            // Disposing a second time must not throw.
            transcoder.Dispose();

            MediaFileInfo result = MediaFileInfo.FromFile(target);
            Assert.Contains("mov", result.Container);
            Assert.InRange(result.Duration.Seconds, 0.9, 1.1);
            Assert.True(result.HasAudio);
            // The source width of 160 must survive the transcode.
            Assert.Equal(160, result.VideoStreamInf.Width);
        }

        [Fact]
        public void ProbeReportsSizeRateAndDuration()
        {
            MediaFileInfo info = MediaFileInfo.FromFile(MakeClip());
            VideoStreamInfo video = info.VideoStreamInf;
            Assert.Equal(new Size(160, 120), new Size(video.Width, video.Height));
            Assert.Equal(25.0, video.FrameRate);
            Assert.Equal("progressive", video.FieldOrder);
            // The upper bound of 2.1 allows a duration slightly over the 2 s of the input.
            Assert.InRange(video.Duration.Seconds, 1.95, 2.1);
            // SMPTE text reads hours:minutes:seconds:frames, so 2 s becomes 00:00:02:00.
            Assert.Equal("00:00:02:00", MedullaMedia.SmpteTimeCodeTextFrom(video.Duration));
            Assert.True(info.HasAudio);
        }

        [Fact]
        public void MissingSourceThrowsFileNotFound()
        {
            string missing = Path.Combine(Dir, "missing.mp4");
            using (var transcoder = new MediaSimpleTranscoderClr())
            {
                transcoder.SourceFileName = missing;
                transcoder.TargetFileName = Path.Combine(Dir, "out.mp4");
                Assert.Throws<FileNotFoundException>(() => transcoder.Transcode());
            }
            Assert.Throws<FileNotFoundException>(() => MediaFileInfo.FromFile(missing));
            // The failed transcode must not leave a partial output file behind.
            Assert.False(File.Exists(Path.Combine(Dir, "out.mp4")));
        }

        [Fact]
        public void SceneDetectionFindsTheCutBetweenTwoScenes()
        {
            // One second of test pattern joined to one second of colour bars gives a hard cut at 1
            // s, with no audio.
            string file = MakeMedia("scenes.mp4", "-f lavfi -i testsrc=size=160x120:rate=25:duration=1 -f lavfi -i smptebars=size=160x120:rate=25:duration=1 -filter_complex [0:v][1:v]concat=n=2:v=1:a=0 -c:v libx264 -pix_fmt yuv420p");
            // With a threshold of 0.3, the result lists scene starts in seconds: 0.0 and about
            // 1.0.
            var scenes = Engine.DetectScenes(file, 0.3);
            Assert.Equal(2, scenes.Count);
            Assert.Equal(0.0, scenes[0]);
            Assert.InRange(scenes[1], 0.95, 1.05);
        }

        [Fact]
        public void PresetsChangeSaveAndLoadAgain()
        {
            var presets = new MediaExportFileFormatComponentClr();
            // Load runs first, so the built-in MP4 preset and any saved presets are present.
            presets.Load();
            int modified = 0;
            // All edits inside one committed recorder section count as a single modification,
            // hence 1 below.
            presets.Modified += (s, e) => modified++;
            ExportFileFormat mp4 = presets.FileFormats.Single(f => f.ID == Mp4Preset);
            ExportFileFormat mine;
            ExportCodec h265;
            using (var rec = presets.NewModifySectionRecorder())
            {
                mine = presets.Duplicate(mp4);
                // VideoCodecFor lists the codecs allowed for the copy; the H.265 codec then
                // supplies its preferred format.
                h265 = presets.VideoCodecFor(mine).Single(c => c.Name.StartsWith("H.265"));
                presets.FileFormats.SetItemName(mine, "My preset");
                presets.FileFormats.SetItemVideoCodec(mine, h265);
                presets.FileFormats.SetItemVideoFormat(mine, h265.PreferedFormat);
                presets.FileFormats.SetItemVideoSize(mine, new Size(640, 360));
                presets.FileFormats.SetItemEncodeProfile(mine, MediaParam.MediaObjectValue_EncodeProfile_NormalHigh);
                // A clone is assigned, yet the getter is expected to return the stored instance
                // mine after the commit.
                presets.SelectedFileFormat = mine.Clone();
                rec.Commit();
            }
            Assert.Equal(1, modified);
            Assert.Same(mine, presets.SelectedFileFormat);
            // Built-in presets are read-only; their duplicates are editable.
            Assert.True(mp4.ReadOnly && !mine.ReadOnly);

            // a section that is not committed leaves nothing behind
            using (var rec = presets.NewModifySectionRecorder())
            {
                presets.FileFormats.SetItemName(mine, "discarded");
                presets.FileFormats.Remove(mp4);
            }
            Assert.Equal("My preset", mine.Name);
            Assert.Contains(mp4, presets.FileFormats);
            presets.Save();

            // A second component reads what Save wrote. Its codecs and formats are expected to be
            // the same objects as in the first component, so Assert.Same works across instances.
            var loaded = new MediaExportFileFormatComponentClr();
            loaded.Load();
            ExportFileFormat again = loaded.SelectedFileFormat;
            Assert.Equal(mine.ID, again.ID);
            Assert.Equal("My preset", again.Name);
            Assert.Same(h265, again.VideoCodec);
            Assert.Same(h265.PreferedFormat, again.VideoFormat);
            Assert.Equal(new Size(640, 360), again.VideoSize);
            Assert.Equal(MediaParam.MediaObjectValue_EncodeProfile_NormalHigh, again.EncodeProfile);
            // Repeated VideoFormatFor calls must return one and the same instance.
            Assert.Same(loaded.VideoFormatFor(again), loaded.VideoFormatFor(again));

            // back to the built-in presets only
            loaded.FileFormats.Remove(again);
            // Saving after the removal keeps this test's preset out of later Load calls.
            loaded.Save();
        }

        [Fact]
        public void ClipCollectionKeepsOutputNamesUniqueAndMovesClips()
        {
            string file = Path.Combine(Dir, "a.mov");
            var clips = new MediaClipCollection();
            int reordered = 0;
            clips.Reordered += (s, e) => reordered++;
            var a = new MediaClip(file, null);
            clips.Add(a);
            // The test expects b to get "a (2).mov", and c, checked against a collection that now
            // holds b, to get "a (3).mov".
            var b = new MediaClip(file, MediaClipCollection.FindUniqueOutputFileName(clips, file));
            clips.Add(b);
            // The clone gets a new GID, which is asserted below.
            var c = b.Clone();
            c.OutputFileName = MediaClipCollection.FindUniqueOutputFileName(clips, c.FileName);
            clips.Add(c);
            Assert.Equal(Path.Combine(Dir, "a (2).mov"), b.OutputFileName);
            Assert.Equal(Path.Combine(Dir, "a (3).mov"), c.OutputFileName);
            Assert.NotEqual(b.GID, c.GID);
            // The call is expected to match "A (3)", which differs in case and has no folder or
            // suffix, when the flag is true.
            Assert.True(clips.ContainsOutputFileName("A (3)", true));

            // [a, b, c] becomes [c, a, b], and MoveAfter(c, b) restores [a, b, c]; each move
            // raises Reordered once.
            clips.MoveBefore(c, a);
            Assert.Equal(new[] { c, a, b }, clips.ToArray());
            clips.MoveAfter(c, b);
            Assert.Equal(new[] { a, b, c }, clips.ToArray());
            Assert.Equal(2, reordered);
        }

        [Fact]
        public void ClipCollectionSerializesAndReadsBack()
        {
            var clips = new MediaClipCollection();
            var clip = new MediaClip(Path.Combine(Dir, "a.mov"), null);
            // The time codes are at 25 frames per second; the cut-out is later expected to read
            // 00:00:01:12.
            clip.SetCutInOut(new TimeCode(5000000, 25, 1), new TimeCode(15000000, 25, 1));
            clips.Add(clip);
            using (var root = new MedullaSerialization())
            using (var writer = new MedullaSerialization())
            {
                // The writer creates the ID_BinClips entry under root and commits it before the
                // reader opens it from the same root.
                writer.CreateEnum(root, MediaParam.ID_BinClips);
                clips.SerializeValue(writer, new ExportMediaClipCollectionInfo());
                writer.CommitFinished();

                using (var reader = new MedullaSerialization())
                {
                    Assert.True(reader.OpenIfExist(root, MediaParam.ID_BinClips));
                    var info = new ImportMediaClipCollectionInfo();
                    var read = new MediaClipCollection();
                    read.DeserializeValue(reader, info);
                    MediaClip copy = read.Single();
                    Assert.Equal(clip.GID, copy.GID);
                    Assert.Equal(clip.OutputFileName, copy.OutputFileName);
                    Assert.Equal("00:00:01:12", MedullaMedia.SmpteTimeCodeTextFrom(copy.CutOutTimeCode));

                    // read into a collection that holds the clip already: the copy gets a new GID
                    clips.DeserializeValue(reader, info);
                    // The same reader is read a second time, and the copy is appended as a second
                    // clip.
                    Assert.Equal(2, clips.Count);
                    // ClipInfos maps the stored key, which is the original GID, to the fresh GID
                    // the copy was given; FindByGID resolves that fresh GID to clips[1].
                    Assert.Equal(clip.GID, info.ClipInfos[0].ContainerItemKey);
                    Assert.NotEqual(clip.GID, info.ClipInfos[0].CurrentGID);
                    Assert.Same(clips[1], clips.FindByGID(info.ClipInfos[0].CurrentGID));
                }
            }
        }
    }
}
