// ProjectManagerComponent: the current project and its file. A project file keeps the clips of the
// media bins; the undo history is kept beside it (the undo service's .prodadhistory file). A team
// project is a folder holding a project file and copies of its media.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.pProject
{
    /// <summary>
    /// Ties the current project to up to two media bins and an optional undo service. It writes the
    /// bins' clips into project files and reads them back, and it tracks unsaved changes through
    /// the bins' TouchCountChanged events. It keeps a list of recent project files in the
    /// application's persistent store. Each job also has an Interactive variant that shows dialogs
    /// and errors. The ...Aligible properties tell a menu which jobs it may offer, and
    /// AligibleChanged signals that they may have changed.
    /// </summary>
    [ToolboxItem(true)]
    public class ProjectManagerComponent : Component
    {
        // Internal
        private const string ProjectFileSuffix = ".prj";
        /// <summary>
        /// Cap on RecentNames. AddRecentName trims the list to this many after inserting, so with
        /// 10 names already stored, adding a new one drops the name that was oldest.
        /// </summary>
        private const int MaxRecentNames = 10;
        /// <summary>
        /// Chunk ID for the source bin's clips. WriteBinClips and AddBinClips must use the same ID
        /// for a bin, or a loaded project finds no clips for it.
        /// </summary>
        private static readonly Guid ID_ProjectBinSource = new Guid("5d0a7c3e-8f21-4b96-a4e7-1c9b2f60d835");
        private static readonly Guid ID_ProjectBinTarget = new Guid("b27e4f19-6a3d-4c80-9e52-7f0d1a8c3b64");
        /// <summary>
        /// Metadata key holding PublicAppName in a project file. ReadProjectFile rejects a file
        /// whose metadata lacks it, and InteractiveLoadProjectFile compares its value with
        /// PublicAppName.
        /// </summary>
        private static readonly Guid Key_AppName = new Guid("e6c13a8f-2d47-4f5b-b091-3a7e5d2c9f18");
        /// <summary>
        /// Key of the persistent value that holds the recent names joined with '\n'.
        /// </summary>
        private static readonly Guid EnvKey_RecentNames = new Guid("73f9b2d4-0c6e-4a1b-8d35-e2a94c7f1b06");
        /// <summary>
        /// Replaced by a fresh Project on new and load, so extension units kept in it do not carry
        /// over to another project.
        /// </summary>
        private Project mCurrentProject = new Project();
        /// <summary>
        /// Set by bin edits and AppendProject, and cleared by save, load, new and import. Changes
        /// go through the Modified property so that AligibleChanged is raised.
        /// </summary>
        private bool mModified = false;
        private List<string> mRecentNames = new List<string>();

        // Events
        [Description("Eine der Eigenschaften \"...Aligible\" kann sich verändert haben")]
        public event System.EventHandler AligibleChanged = null;
        [Description("Eigenschaft \"ProjectFileName\" wurde verändert")]
        public event System.EventHandler ProjectFileNameChanged = null;

        // Persistent
        private MediaBinComponent mMediaBinSource = null;
        private MediaBinComponent mMediaBinTarget = null;
        /// <summary>
        /// Optional. Every undo call in this class checks it for null, so without it the jobs run
        /// with no undo sections and no history files.
        /// </summary>
        private MedullaUndoServiceComponentClr mUndoService = null;
        /// <summary>
        /// Null means the project has no file yet; InteractiveSaveProject then falls back to Save
        /// As.
        /// </summary>
        private string mProjectFileName = null;
        /// <summary>
        /// Written into each project file and used as the caption of every message box.
        /// </summary>
        private string mPublicAppName = "";

        public ProjectManagerComponent()
        {
        }

        public ProjectManagerComponent(IContainer container)
        {
            // Registering with the container lets the container dispose this component along with
            // its others.
            container.Add(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Assigning null through the properties rather than the fields unhooks the bin
                // events. A disposed manager then no longer reacts to the bins, and their handler
                // lists no longer reference it.
                MediaBinSource = null;
                MediaBinTarget = null;
                // Setting the events to null drops all subscribers at once.
                AligibleChanged = null;
                ProjectFileNameChanged = null;
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------------------------------------------
        // Raising

        public void OnAligibleChanged(EventArgs e)
        {
            if (AligibleChanged != null) AligibleChanged(this, e);
        }

        public void OnProjectFileNameChanged(EventArgs e)
        {
            if (ProjectFileNameChanged != null) ProjectFileNameChanged(this, e);
        }

        //--------------------------------------------------------------------------------------
        // Persistent - Properties

        [DefaultValue(typeof(MediaBinComponent), "null")]
        [Category("Linking")]
        public MediaBinComponent MediaBinSource
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMediaBinSource; }
            set
            {
                // Skips the work when the same bin is assigned again. For a different bin, the old
                // bin's handlers are removed first, so no bin is ever hooked twice.
                if (mMediaBinSource != value)
                {
                    UnhookBin(mMediaBinSource);
                    mMediaBinSource = value;
                    // HookBin ignores null, so clearing the link only unhooks the old bin.
                    HookBin(mMediaBinSource);
                }
            }
        }

        [DefaultValue(typeof(MediaBinComponent), "null")]
        [Category("Linking")]
        public MediaBinComponent MediaBinTarget
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mMediaBinTarget; }
            set
            {
                if (mMediaBinTarget != value)
                {
                    UnhookBin(mMediaBinTarget);
                    mMediaBinTarget = value;
                    HookBin(mMediaBinTarget);
                }
            }
        }

        [DefaultValue(typeof(MedullaUndoServiceComponentClr), "null")]
        [Category("Linking")]
        public MedullaUndoServiceComponentClr UndoService
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mUndoService; }
            // Not hooked to any event; the field is read at each use, so it can be swapped between
            // jobs.
            set { mUndoService = value; }
        }

        [Description("Der Name der Applikation, wie ihn der Nutzer kennt; er wird in die Projektdatei geschrieben.")]
        [DefaultValue(typeof(string), "")]
        [Category("Customize")]
        public string PublicAppName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mPublicAppName; }
            set { mPublicAppName = value; }
        }

        /// <summary>
        /// The file of the current project; null while it has none (a new project).
        /// </summary>
        [Browsable(false)]
        public string ProjectFileName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return mProjectFileName; }
            private set
            {
                // ProjectFileNameChanged is raised only on a real change, so saving again to the
                // same file raises nothing.
                if (mProjectFileName != value)
                {
                    mProjectFileName = value;
                    OnProjectFileNameChanged(EventArgs.Empty);
                }
            }
        }

        [Browsable(false)]
        public IProject CurrentProject
        {
            // Exposes the private Project only through IProject. Callers reach its extension units
            // via GetObject.
            get { return mCurrentProject; }
        }

        /// <summary>
        /// The project files opened or saved last, the latest first.
        /// </summary>
        [Browsable(false)]
        public List<string> RecentNames
        {
            // Returns the live list, not a copy. LoadRecentName and AddRecentName change it in
            // place, and only AddRecentName writes it to the store.
            get { return mRecentNames; }
        }

        // the suffixes of project files, with their dot
        [Browsable(false)]
        public string[] OpenDialogFileSuffixes
        {
            // A fresh array on each call, so a caller may change it without affecting the suffix.
            get { return new string[] { ProjectFileSuffix }; }
        }

        [Browsable(false)]
        public bool NewProjectAligible
        {
            get { return true; }
        }

        [Browsable(false)]
        public bool LoadProjectAligible
        {
            get { return true; }
        }

        [Browsable(false)]
        public bool AppendProjectAligible
        {
            get { return true; }
        }

        // there are changes since the project was opened or saved
        [Browsable(false)]
        public bool SaveProjectAligible
        {
            // Follows Modified. A flip of Modified raises AligibleChanged through its setter, so
            // listeners can recheck this.
            get { return Modified; }
        }

        [Browsable(false)]
        public bool SaveProjectAsAligible
        {
            get { return true; }
        }

        [Browsable(false)]
        public bool ImportTeamProjectAligible
        {
            get { return true; }
        }

        // the bins hold clips to put into a team project
        [Browsable(false)]
        public bool ExportTeamProjectAligible
        {
            // Depends on the bins' current clips. Bin_BinClipsChanged raises AligibleChanged so
            // listeners recheck it when clips come or go.
            get { return HasClips; }
        }

        [Browsable(false)]
        public bool CreateTeamProjectAligible
        {
            get { return HasClips; }
        }

        private bool Modified
        {
            get { return mModified; }
            set
            {
                // Raising only on a real flip keeps repeated bin edits from firing AligibleChanged
                // each time.
                if (mModified != value)
                {
                    mModified = value;
                    OnAligibleChanged(EventArgs.Empty);
                }
            }
        }

        private bool HasClips
        {
            get
            {
                // Bins is empty when no bin is linked, so HasClips is false then.
                foreach (MediaBinComponent bin in Bins)
                {
                    if (bin.BinClips.Count > 0) return true;
                }
                return false;
            }
        }

        //--------------------------------------------------------------------------------------
        // Project

        /// <summary>
        /// Empties the bins (one undo step) and starts a project without a file.
        /// </summary>
        public void NewProject()
        {
            // The section is committed in finally, so it is closed even if a ClearBin throws. The
            // project state below is reset only when clearing succeeded.
            if (UndoService != null) UndoService.BeginSection("New Project");
            try
            {
                foreach (MediaBinComponent bin in Bins) bin.ClearBin();
            }
            finally
            {
                if (UndoService != null) UndoService.CommitSection();
            }
            mCurrentProject = new Project();
            ProjectFileName = null;
            // Set last, so any TouchCountChanged raised while clearing cannot leave the new
            // project marked as modified.
            Modified = false;
        }

        /// <summary>
        /// Replaces the clips of the bins by those of a project file (one undo step) and merges its
        /// history into the undo history. Throws when the file cannot be read; the bins are left
        /// as they are then.
        /// </summary>
        public void LoadProject(string fileName)
        {
            // ReadProjectFile runs before anything changes, so a bad file throws while the bins
            // are still untouched.
            LoadProject(ReadProjectFile(fileName), fileName);
        }

        /// <summary>
        /// Adds the clips of a project file to the bins (one undo step) and merges its history into
        /// the undo history.
        /// </summary>
        public void AppendProject(string fileName)
        {
            // The using disposes the read tree even when adding clips throws.
            using (MedullaSerialization root = ReadProjectFile(fileName))
            {
                if (UndoService != null) UndoService.BeginSection("Append Project");
                try
                {
                    // False for setCaretClip, where loading passes true, so appending does not ask
                    // the bin to move its caret clip.
                    AddBinClips(MediaBinSource, root, ID_ProjectBinSource, false);
                    AddBinClips(MediaBinTarget, root, ID_ProjectBinTarget, false);
                }
                finally
                {
                    if (UndoService != null) UndoService.CommitSection();
                }
            }
            // The file's history is brought in only after its clips were added and the undo
            // section was committed.
            if (UndoService != null) UndoService.LoadProjectHistory(fileName);
            // Appending changes the clips without giving the project a new file, so the project
            // has unsaved changes afterwards.
            Modified = true;
        }

        /// <summary>
        /// Writes the project to a file, which then is the project's file.
        /// </summary>
        public void SaveProject(string fileName)
        {
            // If writing throws, the file name, the recent list and Modified stay as they were.
            WriteProjectFile(fileName);
            ProjectFileName = fileName;
            // AddRecentName also writes the whole list to the persistent store.
            AddRecentName(fileName);
            Modified = false;
        }

        /// <summary>
        /// The project counts as saved: there are no unsaved changes.
        /// </summary>
        public void CurrentProjectSaved()
        {
            // For callers that saved by other means. If the project was modified, this also raises
            // AligibleChanged.
            Modified = false;
        }

        public void LoadRecentName()
        {
            // Cleared first, so a missing key yields an empty list rather than stale names.
            mRecentNames.Clear();
            using (ValueSet store = MedullaClr.Medulla.PersistentEnvarc(Envarc_Location.Application))
            {
                if (store.Contains(EnvKey_RecentNames))
                {
                    // Empty entries are skipped. For example, "a.prj\n\nb.prj" gives two names,
                    // and an empty stored string gives none.
                    foreach (string name in store.GetString(EnvKey_RecentNames).Split('\n'))
                    {
                        if (name.Length > 0) mRecentNames.Add(name);
                    }
                }
            }
        }

        //--------------------------------------------------------------------------------------
        // Team project

        /// <summary>
        /// Writes the project into a folder (created when needed) as a team project: a project
        /// file named after the folder, and a copy of each clip's media file. The current project
        /// stays as it is.
        /// </summary>
        public void ExportTeamProject(string folder)
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(folder);
            // Trimming a trailing separator after GetFullPath makes GetFileName return the
            // folder's own name. For example, "C:\Team\Show\" yields "C:\Team\Show\Show.prj".
            // WriteProjectFile also writes the undo history beside it.
            WriteProjectFile(Path.Combine(folder, Path.GetFileName(Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar)) + ProjectFileSuffix));
            foreach (MediaBinComponent bin in Bins)
            {
                foreach (MediaClip clip in bin.BinClips)
                {
                    // Copies keep only the media file name. An existing copy is never overwritten,
                    // so of several clips with the same media file name, only the first one copied
                    // lands in the folder. Clips whose media file is missing are skipped.
                    string copy = Path.Combine(folder, Path.GetFileName(clip.FileName));
                    if (File.Exists(clip.FileName) && !File.Exists(copy)) File.Copy(clip.FileName, copy);
                }
            }
        }

        /// <summary>
        /// Loads the project file of a team project folder; its clips then use the media copies
        /// of the folder.
        /// </summary>
        public void ImportTeamProject(string folder)
        {
            // Only files[0] is loaded when the folder holds several project files.
            string[] files = Directory.GetFiles(folder, "*" + ProjectFileSuffix);
            if (files.Length == 0) throw new FileNotFoundException("The folder holds no project file.", folder);
            // LoadProject clears the bins and fills them from the file. It makes the file the
            // project's file and a recent name, and throws if the file is not a project file.
            LoadProject(files[0]);
            foreach (MediaBinComponent bin in Bins)
            {
                foreach (MediaClip clip in bin.BinClips)
                {
                    string copy = Path.Combine(folder, Path.GetFileName(clip.FileName));
                    // Points each clip at the folder's copy with the same file name, matched by
                    // name only as in ExportTeamProject. Clips with no copy keep their original
                    // path.
                    if (File.Exists(copy)) clip.FileName = copy;
                }
            }
            // Reset after repointing, so changes to the clips' file names do not count as unsaved
            // changes.
            Modified = false;
        }

        /// <summary>
        /// Makes the project a team project in a folder and goes on with the team project.
        /// </summary>
        public void CreateTeamProject(string folder)
        {
            // Export then import: the current clips become the folder's project, now pointing at
            // the copied media. The team project file becomes ProjectFileName.
            ExportTeamProject(folder);
            ImportTeamProject(folder);
        }

        //--------------------------------------------------------------------------------------
        // Interactive: with file dialogs, questions and error messages; false when the user
        // cancelled or the job failed.

        public bool InteractiveNewProject()
        {
            // Unsaved changes are offered for saving first. Cancelling, or a failed save, stops
            // the job.
            if (!QuerySaveChanges()) return false;
            NewProject();
            return true;
        }

        public bool InteractiveLoadProject()
        {
            string fileName = OpenProjectFileDialog("Open Project");
            if (fileName == null) return false;
            // Passes true, so a project written by another application triggers the question.
            return InteractiveLoadProjectFile(fileName, true);
        }

        /// <summary>
        /// With showIfForeign, a project written by another application is opened only when the
        /// user agrees.
        /// </summary>
        public bool InteractiveLoadProjectFile(string fileName, bool showIfForeign)
        {
            // Asked before the file is read, so a cancel stops before any reading.
            if (!QuerySaveChanges()) return false;
            try
            {
                // Read here rather than through the public LoadProject, so its metadata can be
                // checked before the bins change.
                MedullaSerialization root = ReadProjectFile(fileName);
                string appName = root.ObtainMetas().GetString(Key_AppName);
                // Asked only when both names are known and they differ. For example, a file with
                // an app name but an empty PublicAppName opens without asking.
                if (showIfForeign && !String.IsNullOrEmpty(appName) && !String.IsNullOrEmpty(PublicAppName) && (appName != PublicAppName))
                {
                    if (MessageBox.Show(String.Format("The project \"{0}\" was created with {1}.\nOpen it anyway?", Path.GetFileName(fileName), appName),
                        PublicAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return false;
                }
                // The private overload takes over root and disposes it.
                LoadProject(root, fileName);
                return true;
            }
            catch (Exception ex)
            {
                // Errors from reading or loading are shown and reported as false; no exception
                // leaves this method.
                ShowError(ex);
                return false;
            }
        }

        public bool InteractiveAppendProject()
        {
            string fileName = OpenProjectFileDialog("Append Project");
            if (fileName == null) return false;
            // Unlike loading, appending does not offer to save first, because the current clips
            // are kept.
            return InteractiveAppendProjectFile(fileName);
        }

        public bool InteractiveAppendProjectFile(string fileName)
        {
            try
            {
                AppendProject(fileName);
                return true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return false;
            }
        }

        public bool InteractiveSaveProject()
        {
            // A project with no file yet goes through Save As to get a name.
            if (String.IsNullOrEmpty(ProjectFileName)) return InteractiveSaveProjectAs();
            try
            {
                SaveProject(ProjectFileName);
                return true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return false;
            }
        }

        public bool InteractiveSaveProjectAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Save Project As";
                dialog.Filter = ProjectFileFilter;
                // DefaultExt takes the suffix without its dot, here "prj".
                dialog.DefaultExt = ProjectFileSuffix.Substring(1);
                dialog.AddExtension = true;
                // Prefills the dialog with the current file so Save As starts from it.
                if (!String.IsNullOrEmpty(ProjectFileName)) dialog.FileName = ProjectFileName;
                if (dialog.ShowDialog() != DialogResult.OK) return false;
                try
                {
                    SaveProject(dialog.FileName);
                    return true;
                }
                catch (Exception ex)
                {
                    ShowError(ex);
                    return false;
                }
            }
        }

        public bool InteractiveImportTeamProject()
        {
            // False hides the new-folder button, since importing needs an existing folder.
            string folder = FolderDialog("Choose the folder of the team project to import.", false);
            if (folder == null) return false;
            // Asked only after a folder was chosen, so cancelling the folder dialog asks nothing.
            if (!QuerySaveChanges()) return false;
            try
            {
                ImportTeamProject(folder);
                return true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return false;
            }
        }

        /// <summary>
        /// folder: the team project's folder; null to choose it.
        /// </summary>
        public bool InteractiveExportTeamProject(string folder)
        {
            // A null folder opens the dialog; if the dialog is cancelled too, the method returns
            // false.
            if (folder == null) folder = FolderDialog("Choose the folder to export the team project into.", true);
            if (folder == null) return false;
            try
            {
                ExportTeamProject(folder);
                return true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return false;
            }
        }

        public bool InteractiveCreateTeamProject()
        {
            // Does not offer to save first. The current clips, saved or not, are written into the
            // team project and then loaded from it.
            string folder = FolderDialog("Choose the folder of the new team project.", true);
            if (folder == null) return false;
            try
            {
                CreateTeamProject(folder);
                return true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return false;
            }
        }

        //--------------------------------------------------------------------------------------
        // Internal

        private MediaBinComponent[] Bins
        {
            get
            {
                // Rebuilt on each use, holding the source bin then the target bin and skipping
                // unlinked ones, so it has zero to two entries.
                List<MediaBinComponent> bins = new List<MediaBinComponent>();
                if (MediaBinSource != null) bins.Add(MediaBinSource);
                if (MediaBinTarget != null) bins.Add(MediaBinTarget);
                return bins.ToArray();
            }
        }

        private string ProjectFileFilter
        {
            // Gives "Project (*.prj)|*.prj".
            get { return String.Format("Project (*{0})|*{0}", ProjectFileSuffix); }
        }

        private void HookBin(MediaBinComponent bin)
        {
            if (bin != null)
            {
                // Each hook is undone by UnhookBin when the matching property changes, and through
                // the properties in Dispose.
                bin.TouchCountChanged += Bin_TouchCountChanged;
                bin.BinClipsChanged += Bin_BinClipsChanged;
            }
        }

        private void UnhookBin(MediaBinComponent bin)
        {
            if (bin != null)
            {
                bin.TouchCountChanged -= Bin_TouchCountChanged;
                bin.BinClipsChanged -= Bin_BinClipsChanged;
            }
        }

        void Bin_TouchCountChanged(object sender, EventArgs e)
        {
            // Any touch on a linked bin makes the project unsaved.
            Modified = true;
        }

        void Bin_BinClipsChanged(object sender, EventArgs e)
        {
            // A change of clips may flip HasClips, so the team project eligibilities may change.
            OnAligibleChanged(EventArgs.Empty);
        }

        // Throws when the file is no project file.
        private MedullaSerialization ReadProjectFile(string fileName)
        {
            MedullaSerialization root = new MedullaSerialization();
            root.LoadFromFile(fileName);
            // A file is accepted only when its metadata holds Key_AppName, even with an empty
            // value. WriteProjectFile always writes that key.
            if ((root.ObtainMetas() == null) || !root.ObtainMetas().Contains(Key_AppName)) throw new InvalidDataException("Not a project file: " + fileName);
            return root;
        }

        private void LoadProject(MedullaSerialization root, string fileName)
        {
            // Clearing and adding form one undo section, which is committed even when adding
            // fails.
            if (UndoService != null) UndoService.BeginSection("Load Project");
            try
            {
                foreach (MediaBinComponent bin in Bins) bin.ClearBin();
                AddBinClips(MediaBinSource, root, ID_ProjectBinSource, true);
                AddBinClips(MediaBinTarget, root, ID_ProjectBinTarget, true);
            }
            finally
            {
                if (UndoService != null) UndoService.CommitSection();
            }
            // Callers hand over root: it is disposed here, after the clips were read from it, and
            // must not be used afterwards.
            root.Dispose();
            mCurrentProject = new Project();
            // The file's history is loaded after the load section was committed.
            if (UndoService != null) UndoService.LoadProjectHistory(fileName);
            ProjectFileName = fileName;
            AddRecentName(fileName);
            // Set last, after the bins were filled, so the freshly loaded project has no unsaved
            // changes.
            Modified = false;
        }

        private void WriteProjectFile(string fileName)
        {
            using (MedullaSerialization root = new MedullaSerialization())
            {
                // The app name key that ReadProjectFile requires is written even when
                // PublicAppName is empty.
                root.ObtainMetas().SetString(Key_AppName, PublicAppName);
                WriteBinClips(MediaBinSource, root, ID_ProjectBinSource);
                WriteBinClips(MediaBinTarget, root, ID_ProjectBinTarget);
                root.SaveToFile(fileName);
            }
            // The history is written only after the project file was saved. If saving the file
            // throws, no history is written.
            if (UndoService != null) UndoService.SaveProjectHistory(fileName);
        }

        /// <summary>
        /// An unlinked bin writes no chunk. AddBinClips then finds nothing under its ID and leaves
        /// that bin untouched on load.
        /// </summary>
        private static void WriteBinClips(MediaBinComponent bin, MedullaSerialization root, Guid id)
        {
            if (bin != null)
            {
                using (MedullaSerialization sw = new MedullaSerialization())
                {
                    // Opens a chunk under id inside root; the bin's clips go into it, and
                    // CommitFinished ends it.
                    sw.CreateEnum(root, id);
                    bin.SerializeBinClips(sw);
                    sw.CommitFinished();
                }
            }
        }

        /// <summary>
        /// Adds the clips stored for a bin, with the mementos that undo it: the order and the caret
        /// before, each added clip after (undo replays them in reverse).
        /// </summary>
        private void AddBinClips(MediaBinComponent bin, MedullaSerialization root, Guid id, bool setCaretClip)
        {
            if (bin == null) return;
            using (MedullaSerialization sr = new MedullaSerialization())
            {
                // A bin stored without clips has no clips chunk; DeserializeBinClips would clear the
                // bin for it.
                using (MedullaSerialization clips = new MedullaSerialization())
                {
                    // clips only probes for the clips chunk and is disposed at once; the clips are
                    // read through sr. Returning here leaves the bin unchanged and adds no
                    // mementos.
                    if (!sr.OpenIfExist(root, id) || !clips.OpenIfExist(sr, MediaParam.ID_BinClips)) return;
                }
                ImportMediaClipCollectionInfo inf = new ImportMediaClipCollectionInfo();
                inf.SetCaretClip = setCaretClip;
                if (UndoService != null)
                {
                    // Recorded before deserializing, so they capture the clip order and the caret
                    // as they were before the add.
                    UndoService.AddMementoWrapper(new MediaBinComponent.UndoMementoClip(bin, bin.BinClips, MediaBinComponent.UndoCmd.ClipOrder));
                    UndoService.AddMementoWrapper(new MediaBinComponent.UndoMementoClip(bin, MediaBinComponent.UndoCmd.CaretClip));
                }
                bin.DeserializeBinClips(sr, inf);
                if (UndoService != null)
                {
                    foreach (ImportMediaClipInfo imi in inf.ClipInfos)
                    {
                        // Each added clip is found by its current GID, giving undo one memento per
                        // clip to remove.
                        UndoService.AddMementoWrapper(new MediaBinComponent.UndoMementoClip(bin, bin.BinClips.FindByGID(imi.CurrentGID), MediaBinComponent.UndoCmd.AddClip));
                    }
                }
            }
        }

        private void AddRecentName(string fileName)
        {
            // Compared without case, so "A.prj" and "a.prj" count as one entry; the spelling just
            // used goes to the front.
            mRecentNames.RemoveAll(delegate(string name) { return String.Equals(name, fileName, StringComparison.OrdinalIgnoreCase); });
            mRecentNames.Insert(0, fileName);
            // With 11 names this is RemoveRange(10, 1), dropping the last one.
            if (mRecentNames.Count > MaxRecentNames) mRecentNames.RemoveRange(MaxRecentNames, mRecentNames.Count - MaxRecentNames);
            using (ValueSet store = MedullaClr.Medulla.PersistentEnvarc(Envarc_Location.Application))
            {
                // The whole list is rewritten each time, joined with '\n' just as LoadRecentName
                // splits it.
                store.SetString(EnvKey_RecentNames, String.Join("\n", mRecentNames.ToArray()));
            }
        }

        // Asks whether to save unsaved changes; false when the user cancels or saving failed.
        private bool QuerySaveChanges()
        {
            // No prompt when there are no unsaved changes.
            if (!Modified) return true;
            // Yields, for example, ` "show.prj"` with a leading space, or an empty string for a
            // project without a file.
            string name = String.IsNullOrEmpty(ProjectFileName) ? "" : " \"" + Path.GetFileName(ProjectFileName) + "\"";
            switch (MessageBox.Show("Save the changes of the project" + name + "?", PublicAppName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                // Saving may go through Save As. If that is cancelled or fails, the calling job
                // stops.
                case DialogResult.Yes: return InteractiveSaveProject();
                case DialogResult.No: return true;
                // Cancel, or closing the box, stops the calling job.
                default: return false;
            }
        }

        private string OpenProjectFileDialog(string title)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = title;
                dialog.Filter = ProjectFileFilter;
                // The dialog refuses names of files that do not exist.
                dialog.CheckFileExists = true;
                if (dialog.ShowDialog() != DialogResult.OK) return null;
                return dialog.FileName;
            }
        }

        private static string FolderDialog(string description, bool newFolder)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = description;
                dialog.ShowNewFolderButton = newFolder;
                if (dialog.ShowDialog() != DialogResult.OK) return null;
                return dialog.SelectedPath;
            }
        }

        private void ShowError(Exception ex)
        {
            // Passes the exception to Medulla.VerboseException, then shows only its message to the
            // user.
            MedullaClr.Medulla.VerboseException(ex);
            MessageBox.Show(ex.Message, PublicAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// The current project: it keeps the extension units (per clip data) in memory.
        /// </summary>
        private class Project : IProject, IProjectExtensionUnits
        {
            /// <summary>
            /// Units keyed by ID. They live only as long as this Project instance.
            /// </summary>
            private Dictionary<Guid, ComObject> Units = new Dictionary<Guid, ComObject>();

            public object GetObject(Type type)
            {
                // Returns this object for any type it is or implements, such as
                // IProjectExtensionUnits, and null otherwise.
                return type.IsInstanceOfType(this) ? this : null;
            }

            public object GetUnit(Guid id, bool create)
            {
                ComObject unit;
                // With create false, an unknown id returns null, the default left by TryGetValue.
                if (!Units.TryGetValue(id, out unit) && create)
                {
                    ValueSetObject set = new ValueSetObject();
                    set.Create();
                    unit = ComObject.FromIValue(set);
                    // The created unit is stored, so a later call with the same id returns the
                    // same object.
                    Units[id] = unit;
                }
                return unit;
            }

            public void SetUnit(Guid id, ComObject unit)
            {
                // Replaces any unit already stored under id.
                Units[id] = unit;
            }
        }
    }
}
