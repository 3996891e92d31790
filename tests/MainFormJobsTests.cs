// The jobs of the program run through the main window as the program builds it: the ribbon items
// are clicked, files are dropped on the frame view, keys are pressed on the window. Modal dialogs
// that open on the way (message boxes, the tryout warning) are closed by a watcher timer and
// noted; the export dialog is worked by a timer as a user would.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.ExportClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.VideoConverter;
using Microsoft.Win32;
using Xunit;
using static melveLia.Tests.FormDriver;
using KryptonLocalize = melveLia.MedullaClr.MediaClr.Krypton.Localize;
using Timer = System.Windows.Forms.Timer;

namespace melveLia.Tests
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, so every test gets its
    /// own temp folder, its own dismissed list and watcher, and a registry snapshot that is
    /// restored when it ends.
    /// </summary>
    public class MainFormJobsTests : IDisposable
    {
        private const BindingFlags AnyInstance = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Closing the main window writes the service settings under this subkey, so the tests save
        /// the values first and put them back afterwards.
        /// </summary>
        private const string SettingsKey = "RibbonMediaTranscodeUIGrear\\MediaTranscodeServiceSettings";

        /// <summary>
        /// The GUID in "N" format gives each test instance a folder of its own, so runs never share
        /// input or output files.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "MainFormJobsTests-" + Guid.NewGuid().ToString("N"));
        private readonly Dictionary<string, object> SavedSettings = new Dictionary<string, object>();
        /// <summary>
        /// Holds the type name and caption of each dialog the watcher closed; tests check that it
        /// is empty or that it holds an expected message.
        /// </summary>
        private readonly List<string> Dismissed = new List<string>();
        /// <summary>
        /// A Windows Forms timer only ticks while messages are handled, during Pump, DoEvents or a
        /// modal dialog's own loop, which is how it reaches dialogs that block the click that
        /// opened them.
        /// </summary>
        private readonly Timer Watcher = new Timer { Interval = 100 };
        /// <summary>
        /// Types listed here are left open by the watcher because a test step works them.
        /// </summary>
        private readonly List<Type> Driven = new List<Type>();

        public MainFormJobsTests()
        {
            Directory.CreateDirectory(Dir);
            // OpenSubKey gives null when the key does not exist; then nothing is saved and Dispose
            // only deletes the key.
            using (RegistryKey key = Application.UserAppDataRegistry.OpenSubKey(SettingsKey))
                if (key != null)
                    foreach (string name in key.GetValueNames())
                        SavedSettings[name] = key.GetValue(name);
            // Closes every modal dialog that no test step works, e.g. message boxes.
            Watcher.Tick += (s, e) =>
            {
                // ToArray takes a copy, because closing a form removes it from
                // Application.OpenForms while the loop is still running.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && !Driven.Contains(f.GetType())).ToArray())
                {
                    Dismissed.Add(dialog.GetType().Name + ": " + dialog.Text);
                    dialog.Close();
                }
            };
            Watcher.Start();
        }

        public void Dispose()
        {
            // The watcher goes first so that it cannot close forms while they are being disposed.
            Watcher.Dispose();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            // Passing false means a missing key throws no exception; the tree is removed so that
            // values written during the test don't stay behind.
            Application.UserAppDataRegistry.DeleteSubKeyTree(SettingsKey, false);
            // When nothing was saved before the test, the key is left deleted, as it was found.
            if (SavedSettings.Count > 0)
                using (RegistryKey key = Application.UserAppDataRegistry.CreateSubKey(SettingsKey))
                    foreach (var value in SavedSettings)
                        key.SetValue(value.Key, value.Value);
            Directory.Delete(Dir, true);
        }

        /// <summary>
        /// Walks up the base types because GetField does not return private fields declared in a
        /// base class. A name found in no type leaves field null and throws at GetValue. Raise also
        /// uses it to read an event's backing delegate.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            FieldInfo field = null;
            while (field == null && type != null)
            {
                field = type.GetField(name, AnyInstance);
                type = type.BaseType;
            }
            return (T)field.GetValue(owner);
        }

        /// <summary>
        /// The main window as the program opens it, past the startup steps (the startup unlock
        /// dialog skipped).
        /// </summary>
        private static MainForm Open()
        {
            // Installs a Windows Forms context on the test thread, so work posted through
            // SynchronizationContext.Current runs on this thread while Pump or DoEvents handle
            // messages.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var form = new MainForm();
            var ribbon = Field<RibbonMediaTranscodeUIGrearComponent>(form, "ribbonMediaTranscode");
            // Set before Show, so that startup does not stop at the unlock dialog.
            ribbon.SkipStartupUnlockDialog = true;
            form.Show();
            // Pump returns quietly when its time runs out, so the assertion that follows is what
            // fails the test if startup did not finish within 5 s.
            Pump(() => Field<bool>(ribbon, "mStartupLevel2Done"), 5);
            Assert.True(Field<bool>(ribbon, "mStartupLevel2Done"));
            return form;
        }

        /// <summary>A click on a ribbon item, menu item or QAT button as the user makes it.</summary>
        private static void Click(object item)
        {
            // Controls get their protected OnClick. Other items get their own parameterless
            // PerformClick if they have one, and otherwise the Click delegate is invoked directly.
            // The control case comes first because every Control has a public PerformClick search
            // target that would not raise Click the same way.
            if (item is Control control)
                typeof(Control).GetMethod("OnClick", AnyInstance).Invoke(control, new object[] { EventArgs.Empty });
            else if (item.GetType().GetMethod("PerformClick", AnyInstance, null, Type.EmptyTypes, null) is MethodInfo perform)
                perform.Invoke(item, null);
            else
                Raise(item, "Click");
            // Handles the messages the click posted, so the caller's assertions see the result.
            Application.DoEvents();
        }

        private static void Raise(object item, string eventName)
        {
            // Reads the event's backing field by the event's name; with no handlers attached the
            // field is null and nothing is invoked.
            Field<EventHandler>(item, eventName)?.Invoke(item, EventArgs.Empty);
            Application.DoEvents();
        }

        private static void Press(Form form, Keys keys)
        {
            // Calls the form's protected OnKeyDown directly, so focus and the focused control's
            // pre-processing are bypassed.
            typeof(Control).GetMethod("OnKeyDown", AnyInstance).Invoke(form, new object[] { new KeyEventArgs(keys) });
            Application.DoEvents();
        }

        private static void Drop(MainForm form, params string[] files)
        {
            var view = Field<FrameViewControl>(form, "mainFrameView");
            var data = new DataObject(DataFormats.FileDrop, files);
            // A DataObject in FileDrop format holding the paths is what a drop of files from the
            // shell carries; the position and key state are zero.
            typeof(FrameViewControl).GetMethod("OnDragDrop", AnyInstance).Invoke(view, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
            Application.DoEvents();
        }

        /// <summary>Works the open dialog of type TForm one step per timer tick.</summary>
        private Timer Drive<TForm>(params Action<TForm>[] steps) where TForm : Form
        {
            // The type stays registered for the rest of the test, so the watcher never closes a
            // dialog of this type.
            Driven.Add(typeof(TForm));
            return FormDriver.Drive(steps);
        }

        private string MakeClip(string name, int seconds)
        {
            string file = Path.Combine(Dir, name);
            // The 160x120 size is what the status-bar test later looks for in the video format
            // label.
            return TestMedia.Picture(file, "160x120", seconds);
        }

        private static MediaBinComponent SourceBin(MainForm form)
        {
            return Field<MediaBinComponent>(form, "mediaBinSource");
        }

        private static MediaTranscodeServiceComponent Service(MainForm form)
        {
            return Field<MediaTranscodeServiceComponent>(form, "mediaTranscodeService");
        }

        /// <summary>
        /// The export through the ribbon's Start Export button and the export dialog: the folder,
        /// then the other choices made in the dialog, then OK.
        /// </summary>
        private void ExportInto(MainForm form, string folder, params Action<FormTabProperties>[] choices)
        {
            // One step runs per timer tick: the target folder first, then the caller's choices in
            // order, then OK.
            var steps = new List<Action<FormTabProperties>> { dialog => All<ExportFileFormatSmartControl>(dialog).First().AutoApplyTargetPath(folder) };
            steps.AddRange(choices);
            steps.Add(dialog => All<Button>(dialog).First(b => b.Text == "OK").PerformClick());
            // the button is enabled once the window has taken in the clips, as a user sees it
            Pump(() => Field<KryptonRibbonGroupButton>(form, "ribbonStartExportButton").Enabled, 10);
            // The using block disposes the driving timer once Click returns, so a driver whose
            // dialog never showed does not go on ticking into later tests.
            using (Drive(steps.ToArray()))
            {
                Click(Field<object>(form, "ribbonStartExportButton"));
            }
            MediaTranscodeServiceComponent service = Service(form);
            // Waits up to 120 s for the transcode service to leave the Started status, so the
            // output files exist when the caller checks them.
            Pump(() => service.CurrentStatus != MediaTranscodeServiceComponent.ProcessStatus.Started, 120);
        }

        [Fact]
        public void DroppedMediaEnterTheSourceBinWithStatusBar()
        {
            string clip = MakeClip("clip.avi", 2);
            using (MainForm form = Open())
            {
                // Scene detection must be off at start, otherwise the drop could give more than
                // one clip.
                Assert.False(Field<KryptonRibbonGroupButton>(form, "ribbonSceneDetectionCheckButton").Checked);
                Drop(form, clip);
                Pump(() => SourceBin(form).BinClips.Count > 0, 10);

                Assert.Equal(1, SourceBin(form).BinClips.Count);
                // The format label is filled in after the clip is read, so it is polled before the
                // assertion; 160 comes from the 160x120 clip.
                Pump(() => Field<ToolStripStatusLabel>(form, "statusBarVideoFormatLabel").Text.Contains("160"), 5);
                Assert.Contains("160", Field<ToolStripStatusLabel>(form, "statusBarVideoFormatLabel").Text);
                Assert.Contains("25", Field<ToolStripStatusLabel>(form, "statusBarVideoRateLabel").Text);
                // An empty list shows that no message box came up on the way.
                Assert.Empty(Dismissed);
            }
        }

        [Fact]
        public void DroppedInvalidFileStaysOffline()
        {
            string text = Path.Combine(Dir, "notes.mp4");
            File.WriteAllText(text, "no video");
            using (MainForm form = Open())
            {
                Drop(form, text);
                // With done always false, Pump simply handles messages for the full second, giving
                // the probe time to finish.
                Pump(() => false, 1);
                // Even a file with no video enters the bin as one clip, but one without a video
                // stream that leaves the property offline.
                Assert.Equal(1, SourceBin(form).BinClips.Count);
                Assert.False(SourceBin(form).BinClips[0].HasVideoStream);
                Assert.False(Field<MediaPropertyComponent>(form, "mediaProperty").Online);
                Assert.DoesNotContain("160", Field<ToolStripStatusLabel>(form, "statusBarVideoFormatLabel").Text);
                Assert.Empty(Dismissed);
            }
        }

        [Fact]
        public void DroppedVideoWithSceneDetectionBecomesOneClipPerScene()
        {
            string file = TestMedia.TwoScenes(Path.Combine(Dir, "two-scenes.mp4"));
            using (MainForm form = Open())
            {
                Driven.Add(typeof(FormSceneDetection)); // it closes itself when the scenes are added
                // The 60 s guard closes any scene detection window still open, so the test cannot
                // hang on it; disposing stops it.
                using (var guard = new Timer { Interval = 60000 })
                {
                    guard.Tick += (s, e) => Application.OpenForms.OfType<FormSceneDetection>().ToList().ForEach(f => f.Close());
                    guard.Start();
                    // Turning scene detection on before the drop makes the drop split the video by
                    // scene.
                    Click(Field<object>(form, "ribbonSceneDetectionCheckButton"));
                    Drop(form, file);
                }
                // The two-scene file is expected to give two clips.
                Assert.Equal(2, SourceBin(form).BinClips.Count);
            }
        }

        [Fact]
        public void AddFolderGivesOneClipPerFileOrWithSceneDetectionPerScene()
        {
            string folder = Path.Combine(Dir, "folder");
            Directory.CreateDirectory(folder);
            TestMedia.Picture(Path.Combine(folder, "plain.avi"), "160x120", 1);
            TestMedia.TwoScenes(Path.Combine(folder, "two-scenes.mp4"));
            using (MainForm form = Open())
            {
                var ribbon = Field<RibbonMediaTranscodeUIGrearComponent>(form, "ribbonMediaTranscode");
                // Presetting SelectedPath means that OK in the folder dialog returns this folder.
                Field<FolderBrowserDialog>(ribbon, "openMediaFolderBrowserDialog").SelectedPath = folder;
                // The dialog's form type is looked up by name so the watcher leaves it open and
                // the chooser timer can find it.
                Type folderDialog = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
                Driven.Add(folderDialog);
                Driven.Add(typeof(FormSceneDetection));
                Func<int> addFolder = () =>
                {
                    using (var chooser = new Timer { Interval = 200 })
                    {
                        // Every 200 ms the chooser clicks "OK" on any visible form of that type.
                        chooser.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType() == folderDialog).ToList().ForEach(f => FormDriver.Click(f, "OK"));
                        chooser.Start();
                        Click(Field<object>(ribbon, "openMediaFolderContextMenuItem"));
                    }
                    Pump(() => false, 1);
                    return SourceBin(form).BinClips.Count;
                };

                // Without scene detection each of the two files gives one clip: 2. After clearing
                // the bin and turning detection on, plain.avi gives 1 and two-scenes.mp4 gives 2,
                // so 3.
                Assert.Equal(2, addFolder());
                Click(Field<object>(form, "ribbonClearSourceMediaBinButton"));
                Click(Field<object>(form, "ribbonSceneDetectionCheckButton"));
                Assert.Equal(3, addFolder());
            }
        }

        [Fact]
        public void ClearBinThenUndoAndRedoByQuickAccessButtons()
        {
            string clip = MakeClip("clip.avi", 2);
            using (MainForm form = Open())
            {
                Drop(form, clip);
                Pump(() => SourceBin(form).BinClips.Count > 0, 10);
                Assert.Equal(1, SourceBin(form).BinClips.Count);

                Click(Field<object>(form, "ribbonClearSourceMediaBinButton"));
                Assert.Equal(0, SourceBin(form).BinClips.Count);

                // The asserts treat the first QAT button as undo, since it brings the cleared clip
                // back, and the second as redo, since it clears the bin again.
                var qat = Field<KryptonRibbon>(form, "ribbon").QATButtons.OfType<KryptonRibbonQATButton>().ToArray();
                Click(qat[0]);
                Assert.Equal(1, SourceBin(form).BinClips.Count);
                Click(qat[1]);
                Assert.Equal(0, SourceBin(form).BinClips.Count);
            }
        }

        [Fact]
        public void ExportDialogOptionsShapeTheFilesAndAreKeptAcrossRestarts()
        {
            // The preset is later picked out of the combo box by this ID, not by its position in
            // the list.
            var proRes = new Guid("8eafbf97-4ab9-43ff-b8f9-0848c6664367"); // MOV (ProRes 422, PCM)
            string[] clips = { MakeClip("a.avi", 2), MakeClip("b.avi", 2) };
            var date = new DateTime(2020, 5, 17, 10, 30, 0);
            // Only a.avi gets the fixed time, so keepDateStamp can be checked on a.mov.
            File.SetLastWriteTime(clips[0], date);
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "out")).FullName;
            Func<Form, ComboBox> presets = dialog => (ComboBox)All<ExportFileFormatComboboxControl>(dialog).First().InnerControl;
            Func<Form, string, CheckBox> box = (dialog, name) => All<CheckBox>(dialog).First(c => c.Name == name);
            using (MainForm form = Open())
            {
                Drop(form, clips);
                Pump(() => Field<MediaPropertyComponent>(form, "mediaProperty").Online, 10);
                // the work area of the first clip: 0.5 s to 1.5 s
                var property = Field<MediaPropertyComponent>(form, "mediaProperty");
                // Ctrl+N at 0.5 s and Ctrl+M at 1.5 s set the work area of the current clip, which
                // is the first one dropped.
                property.MediaTimeCode = TimeCode.FromSeconds(0.5);
                Press(form, Keys.Control | Keys.N);
                property.MediaTimeCode = TimeCode.FromSeconds(1.5);
                Press(form, Keys.Control | Keys.M);

                // With the work-area box on, a.mov should last about 1 s (1.5 − 0.5), while b.mov,
                // which has no work area, keeps its full 2 s.
                ExportInto(form, folder,
                    dialog => presets(dialog).SelectedIndex = presets(dialog).Items.Cast<ExportFileFormat>().ToList().FindIndex(f => f.ID == proRes),
                    dialog => box(dialog, "workareCheckBox").Checked = true,
                    dialog => box(dialog, "keepDateStampCheckBox").Checked = true);

                var a = melveLia.MediaEngine.Engine.Probe(Path.Combine(folder, "a.mov"));
                var b = melveLia.MediaEngine.Engine.Probe(Path.Combine(folder, "b.mov"));
                Assert.Equal("prores", a.VideoCodec);
                Assert.InRange(a.Duration, 0.9, 1.1);
                Assert.InRange(b.Duration, 1.9, 2.1);
                Assert.Equal(date, File.GetLastWriteTime(Path.Combine(folder, "a.mov")));
                // Closing saves the settings, which the second window below has to read back.
                form.Close();
            }
            // A new MainForm stands for a restart; the export dialog should now show the choices
            // made above.
            using (MainForm form = Open())
            {
                Drop(form, clips[1]);
                Pump(() => Field<KryptonRibbonGroupButton>(form, "ribbonStartExportButton").Enabled, 10);
                Guid preset = Guid.Empty;
                string type = null;
                bool workarea = false, keepDate = false;
                // The first step only reads the dialog's state and the second cancels, so nothing
                // is exported this time.
                using (Drive<FormTabProperties>(
                    dialog =>
                    {
                        preset = ((ExportFileFormat)presets(dialog).SelectedItem).ID;
                        type = All<KryptonDropButton>(dialog).First().Text;
                        workarea = box(dialog, "workareCheckBox").Checked;
                        keepDate = box(dialog, "keepDateStampCheckBox").Checked;
                    },
                    dialog => FormDriver.Click(dialog, "Cancel")))
                {
                    Click(Field<object>(form, "ribbonStartExportButton"));
                }
                Assert.Equal(proRes, preset);
                // Comparing against the localized text keeps the assertion valid under any UI
                // culture.
                Assert.Equal(KryptonLocalize.Standard_ExportToNewFolder_48DA2DF97EC84A1AA3512BC29FE025C3, type);
                Assert.True(workarea);
                Assert.True(keepDate);
            }
        }

        [Fact]
        public void StartExportWritesTheTryoutFileAfterTheWarning()
        {
            string clip = MakeClip("clip.avi", 4);
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "out")).FullName;
            using (MainForm form = Open())
            {
                Drop(form, clip);
                Pump(() => SourceBin(form).BinClips.Count > 0, 10);
                ExportInto(form, folder);

                // The tryout warning was closed by the watcher and is recognized by its
                // Information caption.
                Assert.Contains(Dismissed, d => d.Contains(KryptonLocalize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8));
                Assert.True(Service(form).TryoutMode);
                Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Finished, Service(form).CurrentStatus);
                string target = Assert.Single(Directory.GetFiles(folder));
                // The clip is 4 s long, so a full-length copy would fall outside 0.5–2.1 s; the
                // range expects the tryout file to be shorter.
                Assert.InRange(melveLia.MediaEngine.Engine.Probe(target).Duration, 0.5, 2.1);
            }
        }

        [Fact]
        public void StartExportWithEmptyBinWritesNothing()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "out")).FullName;
            using (MainForm form = Open())
            {
                var start = Field<KryptonRibbonGroupButton>(form, "ribbonStartExportButton");
                // With an empty bin the ribbon button is disabled, and clicking it must open
                // nothing.
                Assert.False(start.Enabled);
                Click(start);
                using (Drive<FormTabProperties>(
                    dialog => All<ExportFileFormatSmartControl>(dialog).First().AutoApplyTargetPath(folder),
                    dialog => All<Button>(dialog).First(b => b.Text == "OK").PerformClick()))
                {
                    // The context menu item reaches the export dialog even with an empty bin, so
                    // the dialog is worked through to OK.
                    Click(Field<object>(form, "projectMediaExportContextMenuItem"));
                    Pump(() => false, 1);
                }
                // Neither route may start the transcode service or write any file.
                Assert.NotEqual(MediaTranscodeServiceComponent.ProcessStatus.Started, Service(form).CurrentStatus);
                Assert.Empty(Directory.GetFiles(folder));
            }
        }

        [Fact]
        public void ExportIntoFolderThatCannotBeWrittenIsRefusedWithMessage()
        {
            string clip = MakeClip("clip.avi", 2);
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "out")).FullName;
            using (MainForm form = Open())
            {
                Drop(form, clip);
                Pump(() => Field<KryptonRibbonGroupButton>(form, "ribbonStartExportButton").Enabled, 10);
                // the folder chosen in the dialog is gone (a file of its name) when OK is clicked
                using (Drive<FormTabProperties>(
                    dialog => All<ExportFileFormatSmartControl>(dialog).First().AutoApplyTargetPath(folder),
                    dialog => { Directory.Delete(folder); File.WriteAllText(folder, ""); },
                    dialog => All<Button>(dialog).First(b => b.Text == "OK").PerformClick()))
                {
                    // The second step swaps the folder for a file of the same name after the path
                    // was applied but before OK.
                    Click(Field<object>(form, "ribbonStartExportButton"));
                }
                MediaTranscodeServiceComponent service = Service(form);
                Pump(() => service.CurrentStatus != MediaTranscodeServiceComponent.ProcessStatus.Started, 30);

                // The service must not finish when the target cannot be written.
                Assert.NotEqual(MediaTranscodeServiceComponent.ProcessStatus.Finished, service.CurrentStatus);
                // The dialog's own write check shows a message box whose caption is IOException,
                // and the watcher closes it.
                Assert.Contains("MessageBoxForm: IOException", Dismissed); // the dialog's write check
                // The temp folder should hold only the clip and the file that replaced the folder,
                // so no output was written anywhere else.
                Assert.Equal(new[] { clip, folder }.OrderBy(f => f), Directory.GetFiles(Dir).OrderBy(f => f));
            }
        }

        [Fact]
        public void SplitscreenButtonsSetTheModeAndTrimmingToggles()
        {
            using (MainForm form = Open())
            {
                MediaTranscodeServiceComponent service = Service(form);
                var buttons = new[]
                {
                    Tuple.Create("ribbonSplitscreenSourceButton", MediaParam.MediaSplitscreenValue_OnlySource),
                    Tuple.Create("ribbonSplitscreenTargetButton", MediaParam.MediaSplitscreenValue_OnlyTarget),
                    Tuple.Create("ribbonSplitscreenHorizontalButton", MediaParam.MediaSplitscreenValue_LeftToRight),
                    Tuple.Create("ribbonSplitscreenVerticalButton", MediaParam.MediaSplitscreenValue_TopToBottom),
                };
                // Each button is clicked in turn and must set its own split-screen mode on the
                // service.
                foreach (var button in buttons)
                {
                    Click(Field<object>(form, button.Item1));
                    Assert.Equal(button.Item2, service.SplitscreenMode);
                }

                var property = Field<MediaPropertyComponent>(form, "mediaProperty");
                // Toggling twice and comparing with the starting value keeps the test independent
                // of the default trimming state.
                bool trimming = property.Trimming;
                Click(Field<KryptonCheckButton>(form, "trimmingCheckButton"));
                Assert.Equal(!trimming, property.Trimming);
                Click(Field<KryptonCheckButton>(form, "trimmingCheckButton"));
                Assert.Equal(trimming, property.Trimming);
            }
        }

        [Fact]
        public void UICheckBoxesShowAndHideThePanels()
        {
            using (MainForm form = Open())
            {
                // The two arrays go together by index; each name builds the check box field name
                // "ribbonUI" + name + "Checkbox".
                string[] names = { "MediaBin", "PresetsBin", "LoggingBin", "VideoScopeBin", "InputDeviceBin" };
                string[] panels = { "imageMediaBinPanel", "presetsPanel", "loggingPanel", "videoScopePanel", "inputDevicePanel" };
                for (int i = 0; i < names.Length; i++)
                {
                    var box = Field<KryptonRibbonGroupCheckBox>(form, "ribbonUI" + names[i] + "Checkbox");
                    var panel = Field<Control>(form, panels[i]);
                    bool was = box.Checked;
                    // Before any click, the panel's visibility must already match its check box.
                    Assert.Equal(was, panel.Visible);
                    Click(box);
                    Assert.Equal(!was, box.Checked);
                    Assert.Equal(!was, panel.Visible);
                    Click(box);
                    Assert.Equal(was, panel.Visible);
                }
            }
        }

        [Fact]
        public void KeysReachPlaybackAndTimeline()
        {
            string clip = MakeClip("clip.avi", 2);
            using (MainForm form = Open())
            {
                Drop(form, clip);
                Pump(() => SourceBin(form).BinClips.Count > 0, 10);
                var property = Field<MediaPropertyComponent>(form, "mediaProperty");
                var playback = Field<MediaPlaybackComponent>(form, "mediaPlayback");
                Pump(() => property.Online, 5);
                // With no active control, Space reaches the form's key handling instead of being
                // used by a focused control.
                form.ActiveControl = null;

                Press(form, Keys.Space);
                Assert.True(playback.Playing);
                Press(form, Keys.Space);
                Assert.False(playback.Playing);

                property.MediaTimeCode = TimeCode.FromSeconds(1);
                // Ctrl+S sets the clip's cut-in point at the current timecode of 1 s.
                Press(form, Keys.Control | Keys.S);
                Assert.Equal(TimeCode.FromSeconds(1), property.ClippedStdLevel.CutInTimeCode);
            }
        }

        [Fact]
        public void ArrowKeysStepClipsAndFramesOnceFromTheOpeningWindowFrameViewAndList()
        {
            string[] clips = { MakeClip("a.avi", 1), MakeClip("b.avi", 1), MakeClip("c.avi", 1) };
            using (MainForm form = Open())
            {
                Drop(form, clips);
                Pump(() => SourceBin(form).BinClips.Count == 3, 10);
                // The caret starts on the first clip, so each arrow key below has a known clip to
                // move from.
                Pump(() => SourceBin(form).CaretClip == SourceBin(form).BinClips[0], 5);
                var list = All<ListView>(Field<MediaBinListViewControl>(form, "mediaBinSourceListView")).First();
                var view = Field<FrameViewControl>(form, "mainFrameView");
                var property = Field<MediaPropertyComponent>(form, "mediaProperty");
                Func<string> caret = () => Path.GetFileName(SourceBin(form).CaretClip.FileName);
                // the way the message loop hands a key on: the focused control's pre-processing,
                // and the form's key preview only where that did not use the key
                Action<Control, Keys> key = (focused, k) =>
                {
                    focused.Focus();
                    Application.DoEvents();
                    // 0x100 is WM_KEYDOWN; PreProcessMessage returns true when the focused control
                    // used the key, and only otherwise does the form get it, as Press delivers it.
                    var message = Message.Create(focused.Handle, 0x100, (IntPtr)k, IntPtr.Zero);
                    if (!focused.PreProcessMessage(ref message)) Press(form, k);
                    // Half a second of message handling lets the caret or timecode settle before
                    // the assertion.
                    Pump(() => false, 0.5);
                };

                // as the window opens the split container around the frame view has the focus
                key(Field<SplitContainer>(form, "viewSplit"), Keys.Down);
                // Down from the split container moves the caret one clip on, from a.avi to b.avi.
                Assert.Equal("b.avi", caret());
                key(view, Keys.Up);
                Assert.Equal("a.avi", caret());
                Pump(() => property.Online, 5);
                key(view, Keys.Right);
                // Right steps one frame: 0.04 s is one frame at 25 frames per second.
                Assert.Equal(TimeCode.FromSeconds(0.04), property.MediaTimeCode);
                // From the list the caret must also move exactly one clip; if both the list and
                // the form acted on the key, it would move two.
                key(list, Keys.Down);
                Assert.Equal("b.avi", caret());
                key(list, Keys.Up);
                Assert.Equal("a.avi", caret());
            }
        }

        [Fact]
        public void CloseStopsPlaybackAndSavesTheSettings()
        {
            string clip = MakeClip("clip.avi", 2);
            using (MainForm form = Open())
            {
                Drop(form, clip);
                Pump(() => Field<MediaPropertyComponent>(form, "mediaProperty").Online, 10);
                var playback = Field<MediaPlaybackComponent>(form, "mediaPlayback");
                playback.Play();
                // The key is deleted first, so finding it after Close shows that Close wrote it.
                Application.UserAppDataRegistry.DeleteSubKeyTree(SettingsKey, false);

                form.Close();
                Assert.False(playback.Playing);
                using (RegistryKey key = Application.UserAppDataRegistry.OpenSubKey(SettingsKey))
                {
                    Assert.NotNull(key);
                    // The saved value is compared as the text of the service's
                    // VideoContainerFormat.
                    Assert.Equal(Service(form).VideoContainerFormat.ToString(), key.GetValue("VideoContainerFormat"));
                }
            }
        }
    }
}
