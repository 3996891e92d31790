// Tests of the export dialogs and controls of melveLia.MedullaClr.MediaClr.Krypton on the services
// of melveLia.MedullaClr.MediaClr and melveLia.MedullaClr.MediaClr.Service: the export dialog (OK
// exports, Cancel does nothing, the persistent target mode), the preset editor, the filter of the
// preset list, the progress window, the workspace panels and the unlock file.
// The dialogs are driven as a user would, by a timer that works their controls while they are open.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using melveLia.MediaEngine;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.ExportClr;
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Krypton;
using melveLia.MedullaClr.MediaClr.Service;
using Xunit;
using static melveLia.Tests.FormDriver;
using KryptonLocalize = melveLia.MedullaClr.MediaClr.Krypton.Localize;
using Timer = System.Windows.Forms.Timer;

namespace melveLia.Tests
{
    /// <summary>
    /// The folder handling and form clean-up work as in DialogTests. Mp4Preset is the ID of the
    /// built-in MP4 preset, which the editor test selects and whose container it checks.
    /// </summary>
    public class ExportDialogTests : IDisposable
    {
        private static readonly Guid Mp4Preset = new Guid("fe2e30db-7601-4d21-930f-be4c58ebc02c");

        private readonly string Dir = Path.Combine(Path.GetTempPath(), "ExportDialogTests-" + Guid.NewGuid().ToString("N"));

        public ExportDialogTests()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Dispose();
            Directory.Delete(Dir, true);
        }

        private string MakeClip(string name, string size, int seconds)
        {
            string file = Path.Combine(Dir, name);
            // The size is a "WIDTHxHEIGHT" text and the length is in whole seconds; the clip is
            // made in the test folder and its path returned.
            return TestMedia.Picture(file, size, seconds);
        }

        /// <summary>
        /// A transcode service whose source bin holds the clip, selected for export.
        /// </summary>
        private static MediaTranscodeServiceComponent ServiceFor(string clip)
        {
            // As in the program, where the main window's message loop has it: the export service
            // reports its progress on this thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // The bin gets the clip first; assigning it as SourceBin is what makes the clip
            // selected for export, which Single checks.
            var bin = new MediaBinComponent();
            bin.AddMedia(clip);
            var service = new MediaTranscodeServiceComponent();
            service.SourceBin = bin;
            Assert.Single(service.SourceClipsToExport);
            return service;
        }

        private static T Find<T>(Control root, string name = null) where T : Control
        {
            // First throws when nothing matches, so a renamed or missing control fails the test at
            // the lookup. A null name takes the first control of the type.
            return All<T>(root).First(c => name == null || c.Name == name);
        }

        /// <summary>
        /// A click of the mouse; also on buttons that take no focus, which PerformClick skips.
        /// </summary>
        private static void UserClick(Control control)
        {
            // OnClick is protected, so it is found with NonPublic. Invoking it through reflection
            // still dispatches to any override in the Krypton control.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void SelectPreset(FormTabProperties dialog, Guid id)
        {
            // The wrapper's InnerControl is the real ComboBox. If the ID is not in the list,
            // FindIndex gives -1, which clears the selection instead of throwing.
            var combo = (ComboBox)Find<ExportFileFormatComboboxControl>(dialog).InnerControl;
            combo.SelectedIndex = combo.Items.Cast<ExportFileFormat>().ToList().FindIndex(f => f.ID == id);
        }

        private static void WaitWhileExporting(MediaTranscodeServiceComponent service)
        {
            var clock = Stopwatch.StartNew();
            // This polls for at most 120 seconds. DoEvents lets progress posted through the
            // WindowsFormsSynchronizationContext run on this thread. On a timeout it simply
            // returns, and the caller's status assertion fails.
            while (service.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started && clock.Elapsed.TotalSeconds < 120)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ExportDialogExportsTheClipIntoTheChosenFolderWithProgress()
        {
            string clip = MakeClip("clip.avi", "160x120", 1);
            var date = new DateTime(2020, 5, 17, 10, 30, 0);
            // A fixed write time is stamped on the source so the kept date stamp on the export can
            // be compared exactly.
            File.SetLastWriteTime(clip, date);
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "out")).FullName;
            MediaTranscodeServiceComponent service = ServiceFor(clip);

            using (Drive<FormTabProperties>(
                dialog => SelectPreset(dialog, Mp4Preset),
                dialog => Find<ExportFileFormatSmartControl>(dialog).AutoApplyTargetPath(folder),
                dialog => Find<CheckBox>(dialog, "keepDateStampCheckBox").Checked = true,
                dialog => Click(dialog, "OK")))
            {
                // The dialog returns OK once it closes while the export goes on in the background,
                // so the progress window is open right after, then waited on.
                Assert.Equal(DialogResult.OK, PropPageExportFileFormat2021.ShowModalDialog(null, service));
            }
            Assert.Single(Application.OpenForms.OfType<FormExportProgress>());
            WaitWhileExporting(service);

            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Finished, service.CurrentStatus);
            // The progress window closes by itself when the export finishes.
            Assert.Empty(Application.OpenForms.OfType<FormExportProgress>());
            string target = Assert.Single(Directory.GetFiles(folder));
            Assert.Equal(".mp4", Path.GetExtension(target));
            // The source clip is one second long; 0.9 to 1.1 allows for rounding in the encoder
            // and container.
            Assert.InRange(Engine.Probe(target).Duration, 0.9, 1.1);
            Assert.Equal(date, File.GetLastWriteTime(target));

            // the next dialog starts with the options of this one
            bool keepDate = false;
            // The second dialog only reads the checkbox and cancels, showing that the option
            // carried over from the first dialog.
            using (Drive<FormTabProperties>(
                dialog => keepDate = Find<CheckBox>(dialog, "keepDateStampCheckBox").Checked,
                dialog => Click(dialog, "Cancel")))
            {
                PropPageExportFileFormat2021.ShowModalDialog(null, service);
            }
            Assert.True(keepDate);
        }

        [Fact]
        public void ExportDialogCancelExportsNothing()
        {
            string clip = MakeClip("clip.avi", "160x120", 1);
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "out")).FullName;
            MediaTranscodeServiceComponent service = ServiceFor(clip);

            using (Drive<FormTabProperties>(
                dialog => Find<ExportFileFormatSmartControl>(dialog).AutoApplyTargetPath(folder),
                dialog => Click(dialog, "Cancel")))
            {
                Assert.Equal(DialogResult.Cancel, PropPageExportFileFormat2021.ShowModalDialog(null, service));
            }
            // Messages the dialog may have posted get a chance to run before the checks, so an
            // export started late would still be caught.
            Application.DoEvents();

            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Idle, service.CurrentStatus);
            Assert.Empty(Directory.GetFiles(folder));
            Assert.Empty(Application.OpenForms.OfType<FormExportProgress>());
        }

        [Fact]
        public void SwitchedPersistentTargetModeOpensTheExportDialogCollectingFiles()
        {
            MediaTranscodeServiceComponent service = ServiceFor(MakeClip("clip.avi", "160x120", 1));
            // Setting another mode first makes the CollectFiles assignment a real change of the
            // static value.
            ExportFileFormatSmartControl.PeristentTargetMode = ExportFileFormatSmartControl.TargetMode.ToSourceFolder;
            ExportFileFormatSmartControl.PeristentTargetMode = ExportFileFormatSmartControl.TargetMode.CollectFiles;
            string shownMode = null;

            using (Drive<FormTabProperties>(
                dialog => shownMode = Find<KryptonDropButton>(dialog).Text,
                dialog => Click(dialog, "Cancel")))
            {
                PropPageExportFileFormat2021.ShowModalDialog(null, service);
            }

            Assert.Equal(ExportFileFormatSmartControl.TargetMode.CollectFiles, ExportFileFormatSmartControl.PeristentTargetMode);
            // The drop button's text must be the localized collect-files label, not only the
            // static value.
            Assert.Equal(KryptonLocalize.Standard_ExportCollectFiles_97228B8D5B8745E0BA2E9BD7CEB36329, shownMode);
        }

        [Fact]
        public void PresetEditorRenamesDuplicatesEditsAndDeletesPresetsAndKeepsThem()
        {
            string name = "Preset " + Guid.NewGuid().ToString("N");
            // A saved preset whose container is gone, as one stored with a container that this
            // version does not know is read back; it keeps its audio codec and has no video.
            var stored = new MediaExportFileFormatComponentClr();
            // Load reads the saved presets together with the built-in ones, so the MP4 preset can
            // be duplicated.
            stored.Load();
            ExportFileFormat orphan = stored.Duplicate(stored.FileFormats.Single(f => f.ID == Mp4Preset));
            stored.FileFormats.SetItemName(orphan, "Orphan " + name);
            stored.FileFormats.SetItemVideoCodec(orphan, null);
            // Container is set through reflection to null, as the code does not assign it
            // directly.
            typeof(ExportFileFormat).GetProperty("Container").SetValue(orphan, null);
            // Save stores the orphan, so the editor's own service finds it when the dialog loads.
            stored.Save();
            bool codecEnabledAgain = false;
            using (var dialog = new FormTabProperties())
            {
                var page = new PropPageExportFileFormatEdit2021();
                dialog.Pages.Add(page);
                dialog.AddComponent(page);
                dialog.DisableOkIfNotModified = true;
                using (Drive<FormTabProperties>(
                    d =>
                    {
                        // Select the built-in MP4 preset in the list.
                        ListView list = Find<ListView>(d);
                        // The list is virtual: VirtualListSize is the item count, each item is
                        // built on request, and its Tag holds the preset's Guid.
                        int index = Enumerable.Range(0, list.VirtualListSize).First(i => (Guid)list.Items[i].Tag == Mp4Preset);
                        list.SelectedIndices.Add(index);
                    },
                    d => UserClick(Find<KryptonButton>(d, "duplicateButton")),
                    d => Find<KryptonTextBox>(d, "nameTextBox").Text = name,
                    // Out of edit mode, video off (which turns edit mode on), then on again.
                    d => UserClick(Find<KryptonCheckButton>(d, "editCheckButton")),
                    d => UserClick(Find<KryptonCheckBox>(d, "videoEnableCheckbox")),
                    d => UserClick(Find<KryptonCheckBox>(d, "videoEnableCheckbox")),
                    d => codecEnabledAgain = Find<KryptonComboBox>(d, "videoCodecComboBox").Enabled,
                    d =>
                    {
                        var codec = Find<KryptonComboBox>(d, "videoCodecComboBox").ComboBox;
                        // The codec list is searched by display name; -1 if missing would leave no
                        // codec chosen and fail the H.265 assertion.
                        codec.SelectedIndex = codec.Items.Cast<ExportCodec>().ToList().FindIndex(c => c.Name == "H.265 (HEVC)");
                    },
                    d => UserClick(Find<KryptonButton>(d, "duplicateButton")),
                    d => UserClick(Find<KryptonButton>(d, "deleteButton")),
                    d =>
                    {
                        ListView list = Find<ListView>(d);
                        list.SelectedIndices.Add(Enumerable.Range(0, list.VirtualListSize).First(i => list.Items[i].Text == "Orphan " + name));
                    },
                    d => UserClick(Find<KryptonCheckButton>(d, "editCheckButton")),
                    d =>
                    {
                        Find<KryptonTextBox>(d, "nameTextBox").Text = "Renamed " + name;
                        UserClick(Find<KryptonCheckBox>(d, "videoEnableCheckbox"));
                    },
                    d =>
                    {
                        // The deleted copy is gone and the renamed one is listed; select it.
                        ListView list = Find<ListView>(d);
                        List<string> names = Enumerable.Range(0, list.VirtualListSize).Select(i => list.Items[i].Text).ToList();
                        // The second duplicate, listed as name plus " (2)", must be gone after the
                        // delete step.
                        Assert.DoesNotContain(name + " (2)", names);
                        list.SelectedIndices.Clear();
                        list.SelectedIndices.Add(names.IndexOf(name));
                    },
                    d => Click(d, "OK")))
                {
                    Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                }
            }

            var presets = new MediaExportFileFormatComponentClr();
            presets.Load();
            // Single with StartsWith also proves that no second preset with this name prefix was
            // saved.
            ExportFileFormat saved = presets.FileFormats.Single(f => f.Name.StartsWith(name));
            Assert.Equal(name, saved.Name);
            Assert.False(saved.ReadOnly);
            Assert.Equal("H.265 (HEVC)", saved.VideoCodec.Name);
            Assert.Equal("MP4", saved.Container.Name);
            // The preset selected when OK was clicked becomes the service's selected format after
            // reload.
            Assert.Equal(saved.ID, presets.SelectedFileFormat.ID);
            Assert.True(codecEnabledAgain);
            // Without a container there is no codec to turn video on with; the name is stored and
            // the audio codec kept.
            ExportFileFormat renamed = presets.FileFormats.Single(f => f.ID == orphan.ID);
            Assert.Equal("Renamed " + name, renamed.Name);
            // Clicking video on the orphan could not set a codec, so VideoCodec stays null while
            // the rename and the AAC audio codec survive.
            Assert.Null(renamed.VideoCodec);
            Assert.Equal("AAC", renamed.AudioCodec.Name);
        }

        [Fact]
        public void FilterHighlightsTheMatchingPresets()
        {
            var service = new MediaExportFileFormatComponentClr();
            using (var form = new Form())
            {
                var control = new ExportFileFormatListViewControl { Dock = DockStyle.Fill };
                ((System.ComponentModel.ISupportInitialize)control).BeginInit();
                control.Service = service;
                ((System.ComponentModel.ISupportInitialize)control).EndInit();
                form.Controls.Add(control);
                form.Show();

                Find<KryptonTextBox>(control).Text = "mov";
                var clock = Stopwatch.StartNew();
                // The typed text reaches FilterText only later, so this waits up to 10 seconds for
                // it.
                while (control.FilterText != "mov" && clock.Elapsed.TotalSeconds < 10)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }

                ListView list = Find<ListView>(control);
                for (int i = 0; i < service.FileFormats.Count; i++)
                {
                    ExportFileFormat format = service.FileFormats[i];
                    bool match = format.Name.ToUpper().Contains("MOV") || format.Container.Name == "MOV";
                    // This relies on the list rows being in the same order as service.FileFormats.
                    // A row is highlighted when MOV appears in the name in any case or is the
                    // container.
                    Assert.Equal(match, list.Items[i].BackColor == System.Drawing.Color.DarkGoldenrod);
                }
                Assert.Contains(service.FileFormats, f => f.Container.Name == "MOV");
                // These two checks make sure the loop saw both highlighted and plain rows, so it
                // cannot pass on one kind alone.
                Assert.Contains(service.FileFormats, f => f.Container.Name != "MOV" && !f.Name.ToUpper().Contains("MOV"));
                // A Gold background on the filter box marks an active filter.
                Assert.Equal(System.Drawing.Color.Gold, Find<KryptonTextBox>(control).StateCommon.Back.Color1);
            }
        }

        [Fact]
        public void ProgressWindowFollowsARunningExportAndCancelStopsIt()
        {
            string clip = MakeClip("long.avi", "1920x1080", 3);
            string folder = Directory.CreateDirectory(Path.Combine(Dir, "out")).FullName;
            MediaTranscodeServiceComponent service = ServiceFor(clip);
            service.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.UserFolder;
            service.TargetDirectoryPath = folder;
            // H.265 takes its time, so the export still runs when it is cancelled.
            service.ExportFileFormat = new MediaExportFileFormatComponentClr().FileFormats.First(f => f.VideoCodec != null && f.VideoCodec.Name == "H.265 (HEVC)");
            var progress = new MediaTranscodeProgressComponent();
            progress.MediaTranscodeService = service;
            // The progress component asks for its window through this event, and the test supplies
            // a FormExportProgress bound to the same service.
            progress.CreateProgressForm += (s, e) => e.ProgressForm = new FormExportProgress { MediaTranscodeService = service };

            Assert.True(service.Start(null));
            FormExportProgress window = Assert.Single(Application.OpenForms.OfType<FormExportProgress>());
            var clock = Stopwatch.StartNew();
            // The wait ends when the first progress arrives, when the export stops, or after 60
            // seconds.
            while (service.ProgressTotal <= 0 && service.CurrentStatus == MediaTranscodeServiceComponent.ProcessStatus.Started && clock.Elapsed.TotalSeconds < 60)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The title must look like "12.34% (1/1)": the percentage with two decimals, then the
            // clip number and count.
            Assert.Matches(@"^\d+\.\d\d% \(1/1\)", window.Text);
            UserClick(Find<KryptonButton>(window, "cancelButton"));
            WaitWhileExporting(service);

            Assert.Equal(MediaTranscodeServiceComponent.ProcessStatus.Stopped, service.CurrentStatus);
            Assert.True(window.IsDisposed);
            // Cancel leaves the status Stopped, disposes the window and leaves no file in the
            // target folder.
            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void WorkspaceConfigShowsAndHidesThePagesOfItsCheckboxes()
        {
            var cell = new KryptonWorkspaceCell();
            var binPage = new KryptonPage { Text = "bin" };
            var logPage = new KryptonPage { Text = "log" };
            cell.Pages.Add(binPage);
            cell.Pages.Add(logPage);
            var tab = new KryptonRibbonTab();
            var config = new UIWorkspaceConfigComponent();
            KryptonRibbonGroupCheckBox binBox = null, logBox = null;
            config.CreateElements(tab, ctx =>
            {
                binBox = ctx.CreateRGCheckbox("bin");
                logBox = ctx.CreateRGCheckbox("log");
                // Persistent is false for both, and DefaultChecked decides the first state: bin
                // shown, log hidden.
                ctx.AddElement(new UIWorkspaceConfigComponent.Element { Key = Guid.NewGuid(), Checkbox = binBox, ElementPage = binPage, WorkspaceCell = cell, DefaultChecked = true, Persistent = false });
                ctx.AddElement(new UIWorkspaceConfigComponent.Element { Key = Guid.NewGuid(), Checkbox = logBox, ElementPage = logPage, WorkspaceCell = cell, DefaultChecked = false, Persistent = false });
            });
            Assert.Equal(2, tab.Groups.Count);

            config.LoadWorkspace();
            Assert.True(binBox.Checked);
            Assert.True(binPage.Visible);
            Assert.False(logPage.Visible);
            Assert.True(cell.Visible);

            // PerformClick on the ribbon checkbox is not public, so it is invoked through
            // reflection.
            MethodInfo click = typeof(KryptonRibbonGroupCheckBox).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic);
            click.Invoke(logBox, null);
            Assert.True(logPage.Visible);
            // Checking a box shows its page and also selects it in the cell.
            Assert.Same(logPage, cell.SelectedPage);

            click.Invoke(logBox, null);
            click.Invoke(binBox, null);
            Assert.False(binPage.Visible);
            Assert.False(logPage.Visible);
            // Once no page is checked, the cell itself is hidden as well.
            Assert.False(cell.Visible);
        }

        [Fact]
        public void UnlockReadsItsXmlFileAndFillsTheMissingTexts()
        {
            string file = Path.Combine(Dir, "unlock.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\"?><Unlock><PurchaseTitle>Buy</PurchaseTitle><PurchaseLink>https://shop.example/buy</PurchaseLink></Unlock>");

            Unlock unlock = Unlock.LoadFromFile(file);

            Assert.Equal("Buy", unlock.PurchaseTitle);
            Assert.Equal("https://shop.example/buy", unlock.PurchaseLink);
            // Tags absent from the file are filled from the localized texts, or stay null as
            // DemoDownloadURL does.
            Assert.Equal(KryptonLocalize.Button_ClickEnterShop_B5D75A34529E47648D51453DE2D23DCA, unlock.PurchaseLinkText);
            Assert.Null(unlock.DemoDownloadURL);
            // A missing file gives null rather than an exception.
            Assert.Null(Unlock.LoadFromFile(Path.Combine(Dir, "missing.xml")));
        }
    }
}
