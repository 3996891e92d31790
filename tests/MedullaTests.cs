// Tests of melveLia.MedullaClr: the undo service (mementos, sections, dialog parentheses, history
// files, logging PDF), the tool-window manager, the settings store and saved value sets.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using Xunit;

namespace melveLia.Tests
{
    using melveLia.MedullaClr;

    public class MedullaTests
    {
        /// <summary>
        /// A memento that writes each call into a shared journal, e.g. "undo b".
        /// </summary>
        private class Step : IUndoMementoWrapperClr
        {
            /// <summary>
            /// Name tags each journal entry. The journal is shared by every Step in a test, so the
            /// order of calls across mementos can be compared.
            /// </summary>
            private readonly string Name;
            private readonly List<string> Journal;

            public Step(string name, List<string> journal)
            {
                Name = name;
                Journal = journal;
            }

            /// <summary>
            /// Each method only records its call; Initialize, Redo and Undo return 0.
            /// </summary>
            public void Distroy() { Journal.Add("drop " + Name); }
            public int Initialize() { Journal.Add("init " + Name); return 0; }
            public int Redo() { Journal.Add("redo " + Name); return 0; }
            public int Undo() { Journal.Add("undo " + Name); return 0; }
        }

        /// <summary>
        /// The tests pair BeginInit with EndInit through ISupportInitialize before using a service.
        /// </summary>
        private static MedullaUndoServiceComponentClr NewUndoService()
        {
            var service = new MedullaUndoServiceComponentClr();
            ((ISupportInitialize)service).BeginInit();
            ((ISupportInitialize)service).EndInit();
            return service;
        }

        private static string NewTempDir()
        {
            // Each call makes a fresh folder, so tests never share files.
            string dir = Path.Combine(Path.GetTempPath(), "MedullaTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Opens the file with PDFsharp's reader (which melveLia.MedullaClr brings along at run time)
        /// and counts its pages.
        /// </summary>
        private static int PdfPageCount(string fileName)
        {
            // PdfSharp is loaded by name, and PdfReader.Open(Stream) is called through reflection,
            // so the test needs no compile-time reference. The document is disposed through
            // IDisposable after PageCount is read.
            Assembly pdfSharp = Assembly.Load("PdfSharp");
            Type reader = pdfSharp.GetType("PdfSharp.Pdf.IO.PdfReader", true);
            using (Stream stream = File.OpenRead(fileName))
            using (var document = (IDisposable)reader.GetMethod("Open", new[] { typeof(Stream) }).Invoke(null, new object[] { stream }))
            {
                return (int)document.GetType().GetProperty("PageCount").GetValue(document);
            }
        }

        private static bool IsPdf(string fileName)
        {
            // A PDF starts with the ASCII header %PDF-; the whole file is read, but only its first
            // five bytes are compared.
            byte[] head = File.ReadAllBytes(fileName).Take(5).ToArray();
            return Encoding.ASCII.GetString(head) == "%PDF-";
        }

        [Fact]
        public void UndoAndRedoReplayMementosAndDropTheUndoneOnANewStep()
        {
            var journal = new List<string>();
            int navigation = 0, mementos = 0;
            using (var service = NewUndoService())
            {
                service.NavigationChanged += (s, e) => navigation++;
                service.MementosChanged += (s, e) => mementos++;
                Assert.False(service.UndoEnabled);

                service.AddMementoWrapper(new Step("a", journal), "A");
                // The snapshot is taken when the memento is added.
                Assert.Equal(new[] { "init a" }, journal);
                service.AddMementoWrapper(new Step("b", journal));
                Assert.True(service.UndoEnabled);
                Assert.False(service.RedoEnabled);
                Assert.Equal(2, navigation);
                Assert.Equal(2, mementos);

                journal.Clear();
                // Both steps are undone, newest first.
                service.Undo(2);
                Assert.Equal(new[] { "undo b", "undo a" }, journal);
                Assert.False(service.UndoEnabled);
                Assert.True(service.RedoEnabled);
                // Nothing more to undo: the call changes nothing.
                service.Undo();
                Assert.Equal(2, journal.Count);

                journal.Clear();
                // Redo replays the oldest undone step, so a comes back and b stays redoable.
                service.Redo();
                Assert.Equal(new[] { "redo a" }, journal);
                Assert.True(service.UndoEnabled);
                Assert.True(service.RedoEnabled);

                journal.Clear();
                service.AddMementoWrapper(new Step("c", journal));
                // The new step is initialised first; then the redo branch, b, is dropped through
                // Distroy.
                Assert.Equal(new[] { "init c", "drop b" }, journal);
                Assert.False(service.RedoEnabled);
                // 2 adds + 1 for Undo(2) + 0 for the empty Undo + 1 redo + 1 add = 5. So a
                // multi-step Undo raises one notification, and an Undo with nothing to undo raises
                // none.
                Assert.Equal(5, navigation);
            }
        }

        [Fact]
        public void SectionIsOneStepUndoneInReverseAndRedoneForward()
        {
            var journal = new List<string>();
            using (var service = NewUndoService())
            {
                // Everything up to the matching CommitSection becomes one undo step, including the
                // text command and any nested sections.
                service.BeginSection("Add Media");
                service.AddTextCmd(Guid.NewGuid(), "clip.mp4");
                service.AddMementoWrapper(new Step("clip", journal));
                service.BeginSection("Inner");
                service.AddMementoWrapper(new Step("order", journal));
                // The committed inner section joins the outer one instead of making its own step.
                service.CommitSection();
                // A discarded inner section is dropped, not undone, and the outer one goes on.
                service.BeginSection("Given up");
                service.AddMementoWrapper(new Step("lost", journal));
                service.DiscardSection();
                service.AddMementoWrapper(new Step("caret", journal));
                // The outer section is still open, so no step exists yet.
                Assert.False(service.UndoEnabled);
                service.CommitSection();
                Assert.True(service.UndoEnabled);

                journal.Clear();
                service.Undo();
                // One Undo reverses the three kept mementos, newest first; lost was discarded and
                // does not appear.
                Assert.Equal(new[] { "undo caret", "undo order", "undo clip" }, journal);
                Assert.False(service.UndoEnabled);

                journal.Clear();
                service.Redo();
                Assert.Equal(new[] { "redo clip", "redo order", "redo caret" }, journal);

                // A whole discarded section leaves no step.
                service.Undo();
                service.BeginSection("Nothing");
                service.AddMementoWrapper(new Step("x", journal));
                service.DiscardSection();
                // A redo is pending after the Undo above. The discarded section neither adds a
                // step nor clears that redo, and its memento is dropped without being undone.
                Assert.True(service.RedoEnabled);
                Assert.Contains("drop x", journal);
                Assert.DoesNotContain("undo x", journal);
            }
        }

        [Fact]
        public void DialogParentheseCloseCommitsAndAbortRollsBack()
        {
            var journal = new List<string>();
            using (var service = NewUndoService())
            {
                // Everything done until Close becomes one undo step; Abort undoes that work and
                // drops it instead.
                MedullaUndoServiceComponentClr.Parenthese parenthese = service.OpenDialogParenthese("Import Media File(s)");
                service.BeginSection("Add Media");
                service.AddMementoWrapper(new Step("one", journal));
                service.CommitSection();
                service.AddMementoWrapper(new Step("two", journal));
                parenthese.Close();
                parenthese.Dispose();
                Assert.True(service.UndoEnabled);

                parenthese = service.OpenDialogParenthese("Import Media Folder(s)");
                service.AddMementoWrapper(new Step("three", journal));
                service.AddMementoWrapper(new Step("four", journal));
                journal.Clear();
                parenthese.Abort();
                parenthese.Dispose();
                // Abort undoes newest first, four then three, and then drops in the order added,
                // three then four.
                Assert.Equal(new[] { "undo four", "undo three", "drop three", "drop four" }, journal);

                // The aborted import left no step: undo reaches the closed import, as one step.
                journal.Clear();
                service.Undo();
                // The committed section and the loose memento inside the closed parenthese are
                // undone together by one Undo.
                Assert.Equal(new[] { "undo two", "undo one" }, journal);
                Assert.False(service.UndoEnabled);
            }
        }

        [Fact]
        public void HistoryIsSavedAndMergedOnLoad()
        {
            string dir = NewTempDir();
            try
            {
                var journal = new List<string>();
                string project = Path.Combine(dir, "Holiday.prodad");
                // SaveProjectHistory writes a history file beside the project with the same base
                // name, which is the path held in first.
                string first = Path.Combine(dir, "Holiday.prodadhistory");
                using (var service = NewUndoService())
                {
                    service.AddMementoWrapper(new Step("a", journal), "One");
                    service.BeginSection("Add Media");
                    service.AddTextCmd(Guid.NewGuid(), "clip.mp4");
                    service.AddMementoWrapper(new Step("b", journal));
                    service.CommitSection();
                    service.SaveProjectHistory(project);
                }
                Assert.True(File.Exists(first));

                // A media file's history is the same kind of file: adding it keeps the current steps.
                string media = Path.Combine(dir, "Holiday.mp4");
                string merged = Path.Combine(dir, "Merged.prodadhistory");
                using (var service = NewUndoService())
                {
                    int mementos = 0;
                    service.MementosChanged += (s, e) => mementos++;
                    service.AddMementoWrapper(new Step("c", journal), "Three");
                    // HasMediaHistory and AddMediaHistory find the history file with the media
                    // file's base name, which is the one written for the project above.
                    Assert.True(service.HasMediaHistory(media));
                    Assert.True(service.AddMediaHistory(media));
                    // One notification is for c and one is for the added history.
                    Assert.Equal(2, mementos);
                    journal.Clear();
                    // Five undos are asked for, but only c can be undone.
                    service.Undo(5);
                    // The loaded steps tell what was done; they cannot be undone.
                    Assert.Equal(new[] { "undo c" }, journal);
                    Assert.False(service.UndoEnabled);
                    // Redo brings c back, so it is part of the merged save.
                    service.Redo();
                    service.SaveProjectHistory(Path.Combine(dir, "Merged.prodad"));
                }
                // The merged file holds c as well as the loaded steps, so it is larger than the
                // first file.
                Assert.True(new FileInfo(merged).Length > new FileInfo(first).Length);

                // Loading the merged history again, and the first one into it, adds nothing twice.
                using (var service = NewUndoService())
                {
                    Assert.True(service.LoadProjectHistory(Path.Combine(dir, "Merged.prodad")));
                    // The first history is already part of Merged, so loading it again must add
                    // nothing; the save below matches Merged byte for byte.
                    Assert.True(service.LoadProjectHistory(project));
                    service.SaveProjectHistory(Path.Combine(dir, "Again.prodad"));
                }
                Assert.Equal(File.ReadAllBytes(merged), File.ReadAllBytes(Path.Combine(dir, "Again.prodadhistory")));

                using (var service = NewUndoService())
                {
                    // A missing history file and one with invalid content both return false and
                    // leave nothing to undo.
                    Assert.False(service.LoadProjectHistory(Path.Combine(dir, "Missing.prodad")));
                    File.WriteAllText(Path.Combine(dir, "Broken.prodadhistory"), "no history");
                    Assert.False(service.LoadProjectHistory(Path.Combine(dir, "Broken.prodad")));
                    Assert.False(service.UndoEnabled);
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LoggingIsSavedAsPdfWithPages()
        {
            string dir = NewTempDir();
            try
            {
                // 150 lines plus a message of over 300 characters that must be wrapped are
                // expected to fill at least two pages.
                for (int i = 0; i < 150; i++)
                {
                    Medulla.WriteLine("Logging test line " + i);
                }
                Medulla.DebugException(new InvalidOperationException("A long message that has to be wrapped. " + new string('x', 300)));
                using (var service = NewUndoService())
                {
                    service.AddMementoWrapper(new Step("a", new List<string>()), "Import Media File(s)");
                    // With a memento added, the log can be saved as PDF. The new service at the
                    // end, with no init calls and no mementos, reports false.
                    Assert.True(service.PdfSaveable);
                    string file = Path.Combine(dir, "Logging.pdf");
                    service.SavePDF(file);

                    Assert.True(IsPdf(file));
                    // Opening the file with PdfSharp checks that it parses as a PDF, beyond the
                    // header check.
                    Assert.True(PdfPageCount(file) >= 2);
                }
                Assert.False(new MedullaUndoServiceComponentClr().PdfSaveable);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// Puts stand-ins for lp and xdg-open in front of PATH; each copies the file it is given to
        /// the folder and answers with the given exit code.
        /// </summary>
        private static void WithSystemCommands(string dir, int exitCode, Action action)
        {
            foreach (string name in new[] { "lp", "xdg-open" })
            {
                string script = Path.Combine(dir, name);
                // Each script copies its first argument to dir/name.pdf, writes "name: no printer"
                // to standard error and exits with exitCode. The test can then see which file was
                // passed and how a failure is reported.
                File.WriteAllText(script, "#!/bin/sh\ncp \"$1\" \"" + dir + "/" + name + ".pdf\"\necho \"" + name + ": no printer\" >&2\nexit " + exitCode + "\n");
                // WriteAllText gives no execute permission; chmod +x lets the shell run the
                // script, and WaitForExit makes sure that is done before the script is used.
                Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            }
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // Prepending dir puts these scripts first in the command lookup. PATH belongs to
                // the whole process, so finally restores it even when action throws.
                Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void LoggingIsPrintedAndShownWithTheSystemCommands()
        {
            string dir = NewTempDir();
            try
            {
                using (var service = NewUndoService())
                {
                    WithSystemCommands(dir, 0, () =>
                    {
                        // The project path goes to PrintPDF and an empty string goes to ShowPDF;
                        // each command must still receive a PDF.
                        service.PrintPDF(Path.Combine(dir, "Holiday.prodad"));
                        service.ShowPDF("");
                    });
                    Assert.True(IsPdf(Path.Combine(dir, "lp.pdf")));
                    string shown = Path.Combine(dir, "xdg-open.pdf");
                    // lp.pdf is checked at once, but the viewer's copy is awaited for up to 100 ×
                    // 50 ms = 5 s.
                    for (int i = 0; i < 100 && !File.Exists(shown); i++)
                    {
                        Thread.Sleep(50);
                    }
                    Assert.True(IsPdf(shown));

                    WithSystemCommands(dir, 1, () =>
                    {
                        // With exit code 1, PrintPDF throws InvalidOperationException, and its
                        // message carries the command's error output.
                        var error = Assert.Throws<InvalidOperationException>(() => service.PrintPDF(""));
                        Assert.Contains("no printer", error.Message);
                    });
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ToolWindowsOpenAndCloseById()
        {
            var manager = new MedullaToolWindowManagerComponentClr();
            ((ISupportInitialize)manager).BeginInit();
            ((ISupportInitialize)manager).EndInit();
            var created = new Dictionary<Guid, Form>();
            Guid unknown = Guid.NewGuid();
            // The handler supplies and records a form for each requested ID except unknown, for
            // which it leaves e.Window unset.
            manager.CreateToolWindow += (s, e) =>
            {
                if (e.WindowID == unknown)
                {
                    return;
                }
                e.Window = new Form { Text = e.WindowID.ToString(), ShowInTaskbar = false };
                created.Add(e.WindowID, e.Window);
            };
            int changed = 0;
            manager.Changed += (s, e) => changed++;
            try
            {
                Guid a = Guid.NewGuid(), b = Guid.NewGuid(), c = Guid.NewGuid(), d = Guid.NewGuid();
                manager.OpenWindow(a);
                manager.OpenWindow(a);
                Assert.Single(created);
                Assert.True(manager.IsWindowOpened(a));
                Assert.True(created[a].Visible);
                // Opening a again created no second window; Changed has fired twice.
                Assert.Equal(2, changed);

                // Without a window from the handler nothing opens.
                manager.OpenWindow(unknown);
                Assert.False(manager.IsWindowOpened(unknown));
                // The failed open raises no Changed event.
                Assert.Equal(2, changed);

                manager.CloseWindow(a);
                Assert.False(manager.IsWindowOpened(a));
                // CloseWindow leaves the form hidden; created keeps it so it can be disposed in
                // finally.
                Assert.False(created[a].Visible);

                // A window the user closes is no longer open either.
                manager.OpenWindow(b);
                created[b].Close();
                Assert.False(manager.IsWindowOpened(b));

                manager.OpenWindow(c);
                manager.OpenWindow(d);
                Assert.Equal(4, created.Count);
                // Every open window is closed. a and b were already closed, and all four forms end
                // up hidden.
                manager.CloseAllWindows();
                Assert.False(manager.IsWindowOpened(c));
                Assert.False(manager.IsWindowOpened(d));
                Assert.All(created.Values, form => Assert.False(form.Visible));
            }
            finally
            {
                manager.Dispose();
                // The forms came from the handler, so the test disposes them itself after the
                // manager.
                foreach (Form form in created.Values)
                {
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void SettingsStoreRoundTripsEveryLocationThroughItsFile()
        {
            // The store writes below the user's application-data folders: point them at a temp folder.
            string dir = NewTempDir();
            // Both values may be null. SetEnvironmentVariable with null deletes a variable, so an
            // unset value is restored as unset in finally.
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            try
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "config"));
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(dir, "data"));
                Guid flag = Guid.NewGuid(), group = Guid.NewGuid(), text = Guid.NewGuid();
                // Every member of Envarc_Location is written and read back, so each location's
                // file is covered.
                var locations = (Envarc_Location[])Enum.GetValues(typeof(Envarc_Location));
                Assert.True(Medulla.EnvReadable && Medulla.Envwriteable);

                foreach (Envarc_Location location in locations)
                {
                    // For each location: a Boolean flag, and under group a nested set holding
                    // location + 10 and a text starting with "secret".
                    Medulla.PersistentEnvarcSetBool(location, flag, true);
                    using (ValueSet store = Medulla.PersistentEnvarc(location))
                    using (var set = new ValueSetObject())
                    {
                        set.Create();
                        set.SetSINT32(Medulla.ValueKey_Selected, (int)location + 10);
                        set.SetString(text, "secret " + location);
                        store.SetValueSet(group, set);
                    }
                }
                // One call saves all locations.
                Medulla.SavePersistentEnvarc();

                string[] files = Directory.GetFiles(dir, "*.envarc", SearchOption.AllDirectories);
                // There is one .envarc file per location; UserLocal is expected below the
                // redirected data folder.
                Assert.Equal(locations.Length, files.Length);
                Assert.Contains(files, f => f.StartsWith(Path.Combine(dir, "data")) && f.EndsWith("UserLocal.envarc"));
                string crypto = files.Single(f => f.EndsWith("CRYPTO.envarc"));
                // The plain word "secret" must not appear in the CRYPTO file's bytes when they are
                // read as UTF-8.
                Assert.DoesNotContain("secret", Encoding.UTF8.GetString(File.ReadAllBytes(crypto)));

                // What changes in memory afterwards is replaced by the files on loading.
                foreach (Envarc_Location location in locations)
                {
                    // Memory is set to false and -1 after saving, so a working load shows up as
                    // true and location + 10 again.
                    Medulla.PersistentEnvarcSetBool(location, flag, false);
                    using (ValueSet store = Medulla.PersistentEnvarc(location))
                    {
                        store.GetValueSet(group).SetSINT32(Medulla.ValueKey_Selected, -1);
                    }
                }
                Medulla.LoadPersistentEnvarc();
                foreach (Envarc_Location location in locations)
                {
                    bool value;
                    // The last argument is the result for a missing key: the flag reads true from
                    // the file, and a new key yields the default true.
                    Medulla.PersistentEnvarcGetBool(location, flag, out value, false);
                    Assert.True(value);
                    Medulla.PersistentEnvarcGetBool(location, Guid.NewGuid(), out value, true);
                    Assert.True(value);
                    using (ValueSet store = Medulla.PersistentEnvarc(location))
                    {
                        Assert.True(store.Contains(group));
                        ValueSet set = store.GetValueSet(group);
                        Assert.Equal((int)location + 10, set.GetSINT32(Medulla.ValueKey_Selected));
                        Assert.Equal("secret " + location, set.GetString(text));
                    }
                }

                // A damaged file is reported, not taken as empty settings.
                File.WriteAllText(files.Single(f => f.EndsWith("State.envarc")), "damaged");
                Assert.Throws<InvalidDataException>(() => Medulla.LoadPersistentEnvarc());
            }
            finally
            {
                // Both variables are restored and the folder is removed, even when an assertion
                // fails.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ValueSetsAreSavedAsBytesAndLoadedBack()
        {
            Guid name = Guid.NewGuid(), flag = Guid.NewGuid(), nested = Guid.NewGuid(), id = Guid.NewGuid();
            // Only Stream is used after loading; Keys[0] and Cutting are set but never read back.
            var data = new ClipboardValueSetData(1) { Cutting = true };
            using (var set = new ValueSetObject())
            using (var inner = new ValueSetObject())
            {
                set.Create();
                inner.Create();
                inner.SetGuid(id, id);
                set.SetString(name, "clip.mp4");
                set.SetBool(flag, true);
                set.SetValueSet(nested, inner);
                data.Keys[0] = id;
                // The whole set, including the nested inner set, becomes one byte array before
                // both objects are disposed.
                data.Stream = MedullaSerialization.SaveValueSetAsBytes(set);
            }

            using (ValueSet loaded = MedullaSerialization.LoadValueSet(data.Stream))
            {
                Assert.Equal("clip.mp4", loaded.GetString(name));
                Assert.True(loaded.ContainsBool(flag) && loaded.GetBool(flag));
                // Contains checks are typed: this key holds a Bool, so ContainsGuid reports false.
                Assert.False(loaded.ContainsGuid(flag));
                Assert.Equal(id, loaded.GetValueSet(nested).GetGuid(id));
                // A key that was never set gives null instead of throwing.
                Assert.Null(loaded.GetValueSet(Guid.NewGuid()));
            }
            // Bytes that are not a saved value set raise InvalidDataException.
            Assert.Throws<InvalidDataException>(() => MedullaSerialization.LoadValueSet(Encoding.ASCII.GetBytes("not a value set")));
        }
    }
}
