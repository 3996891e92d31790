/*
 * Connects designer-assigned Krypton context menu items for project and logging commands to their
 * handlers, holds the component's designer configuration, and drives media import, scene
 * detection, clip splitting and export. Each menu item property setter moves its Click
 * subscription from the old item to the new one, so only the item currently assigned triggers the
 * command. The media file dialog, the folder browser and the overlay button all lead into
 * AutoImportMedia or AutoImportMediaFolder. Those two run under a wait cursor and an undo
 * parenthese that is closed when the import finishes and aborted if an exception cuts it short.
 * PerformExport first gates on PrepareMediaExport and then picks the dialog-based export or a
 * direct start of the transcode service, based on UseMediaExport2021.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using System.Diagnostics.CodeAnalysis;
using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Information;


namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public partial class RibbonMediaTranscodeUIGrearComponent
        :
        System.ComponentModel.Component,
        System.ComponentModel.ISupportInitialize,
        melveLia.MedullaClr.MediaClr.Service.IAppKeyCodeHandler
    {
        #region ProjectMenu Command Properties

        #region ProjectSaveContextMenuItem
        /// <summary>
        /// Designer-facing slot for the project save item; the null default lets the designer omit
        /// the property when no item is assigned, and the category groups it in the property grid.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Project Menu")]
        public KryptonContextMenuItem ProjectSaveContextMenuItem
        {
            get
            {
                return this.mProjectSaveContextMenuItem;
            }
            set
            {
                // Skipping an unchanged assignment matters because the add below would otherwise
                // subscribe the same item a second time, and one click would then save twice.
                if (this.mProjectSaveContextMenuItem != value)
                {
                    // Unhooking the outgoing item first stops a replaced menu item from still
                    // triggering a save after it has been swapped out.
                    if (null != this.mProjectSaveContextMenuItem)
                        this.mProjectSaveContextMenuItem.Click -= new System.EventHandler(this.ProjectSaveContextMenuItem_Click);

                    this.mProjectSaveContextMenuItem = value;

                    // Assigning null is allowed and only detaches; the component then has no save
                    // item until a new one is set.
                    if (null != this.mProjectSaveContextMenuItem)
                        this.mProjectSaveContextMenuItem.Click += new System.EventHandler(this.ProjectSaveContextMenuItem_Click);
                }
            }
        }
        /// <summary>
        /// Sender and arguments are ignored, so whichever item is currently assigned simply logs
        /// the event and hands off to OnSaveProject.
        /// </summary>
        private void ProjectSaveContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "ProjectSaveContextMenuItem_Click");
            OnSaveProject();
        }
        #endregion ProjectSaveContextMenuItem

        #region ProjectSaveAsContextMenuItem
        /// <summary>
        /// Same detach-then-attach pattern as the save item, bound to the save-as handler.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Project Menu")]
        public KryptonContextMenuItem ProjectSaveAsContextMenuItem
        {
            get
            {
                return this.mProjectSaveAsContextMenuItem;
            }
            set
            {
                if (this.mProjectSaveAsContextMenuItem != value)
                {
                    if (null != this.mProjectSaveAsContextMenuItem)
                        this.mProjectSaveAsContextMenuItem.Click -= new System.EventHandler(this.ProjectSaveAsContextMenuItem_Click);

                    this.mProjectSaveAsContextMenuItem = value;

                    if (null != this.mProjectSaveAsContextMenuItem)
                        this.mProjectSaveAsContextMenuItem.Click += new System.EventHandler(this.ProjectSaveAsContextMenuItem_Click);
                }
            }
        }
        /// <summary>
        /// Logs and delegates to OnSaveAsProject; any exception from it propagates to the caller of
        /// the Click event.
        /// </summary>
        private void ProjectSaveAsContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "ProjectSaveContextMenuItem_Click");
            OnSaveAsProject();
        }
        #endregion ProjectSaveAsContextMenuItem

        #region ProjectImportTeamContextMenuItem
        /// <summary>
        /// Holds the team import item; replacing it moves the Click subscription to the new item.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Project Menu")]
        public KryptonContextMenuItem ProjectImportTeamContextMenuItem
        {
            get
            {
                return this.mProjectImportTeamContextMenuItem;
            }
            set
            {
                if (this.mProjectImportTeamContextMenuItem != value)
                {
                    if (null != this.mProjectImportTeamContextMenuItem)
                        this.mProjectImportTeamContextMenuItem.Click -= new System.EventHandler(this.ProjectImportTeamContextMenuItem_Click);

                    this.mProjectImportTeamContextMenuItem = value;

                    if (null != this.mProjectImportTeamContextMenuItem)
                        this.mProjectImportTeamContextMenuItem.Click += new System.EventHandler(this.ProjectImportTeamContextMenuItem_Click);
                }
            }
        }
        /// <summary>
        /// Logs and forwards to OnImportTeamProject without catching exceptions.
        /// </summary>
        private void ProjectImportTeamContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "ProjectImportTeamContextMenuItem_Click");
            OnImportTeamProject();
        }

#endregion ProjectImportTeamContextMenuItem

        #region ProjectExportTeamContextMenuItem
        /// <summary>
        /// Holds the team export item; null detaches the current one.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Project Menu")]
        public KryptonContextMenuItem ProjectExportTeamContextMenuItem
        {
            get
            {
                return this.mProjectExportTeamContextMenuItem;
            }
            set
            {
                if (this.mProjectExportTeamContextMenuItem != value)
                {
                    if (null != this.mProjectExportTeamContextMenuItem)
                        this.mProjectExportTeamContextMenuItem.Click -= new System.EventHandler(this.ProjectExportTeamContextMenuItem_Click);

                    this.mProjectExportTeamContextMenuItem = value;

                    if (null != this.mProjectExportTeamContextMenuItem)
                        this.mProjectExportTeamContextMenuItem.Click += new System.EventHandler(this.ProjectExportTeamContextMenuItem_Click);
                }
            }
        }
        /// <summary>
        /// Logs and forwards to OnExportTeamProject without catching exceptions.
        /// </summary>
        private void ProjectExportTeamContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "ProjectExportTeamContextMenuItem_Click");
            OnExportTeamProject();
        }

        #endregion ProjectExportTeamContextMenuItem

        #region ProjectCreateTeamContextMenuItem
        /// <summary>
        /// Holds the team creation item; its handler differs from the others by catching failures.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Project Menu")]
        public KryptonContextMenuItem ProjectCreateTeamContextMenuItem
        {
            get
            {
                return this.mProjectCreateTeamContextMenuItem;
            }
            set
            {
                if (this.mProjectCreateTeamContextMenuItem != value)
                {
                    if (null != this.mProjectCreateTeamContextMenuItem)
                        this.mProjectCreateTeamContextMenuItem.Click -= new System.EventHandler(this.ProjectCreateTeamContextMenuItem_Click);

                    this.mProjectCreateTeamContextMenuItem = value;

                    if (null != this.mProjectCreateTeamContextMenuItem)
                        this.mProjectCreateTeamContextMenuItem.Click += new System.EventHandler(this.ProjectCreateTeamContextMenuItem_Click);
                }
            }
        }
        /// <summary>
        /// Unlike every other menu handler in this part of the class, this one wraps its action in
        /// try/catch, so an exception from OnCreateTeamProject is logged through VerboseException
        /// instead of propagating out of the Click event.
        /// </summary>
        private void ProjectCreateTeamContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "ProjectCreateTeamContextMenuItem_Click");
            try
            {
                OnCreateTeamProject();
            }
            catch (Exception exc)
            {
                Medulla.VerboseException(exc);
            }

        }
        #endregion ProjectCreateTeamContextMenuItem

        #region ProjectMediaExportContextMenuItem
        /// <summary>
        /// Holds the media export item; its click goes to PerformExportPublish, not to
        /// PerformExport below.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Project Menu")]
        public KryptonContextMenuItem ProjectMediaExportContextMenuItem
        {
            get
            {
                return this.mProjectMediaExportContextMenuItem;
            }
            set
            {
                if (this.mProjectMediaExportContextMenuItem != value)
                {
                    if (null != this.mProjectMediaExportContextMenuItem)
                        this.mProjectMediaExportContextMenuItem.Click -= new System.EventHandler(this.ProjectMediaExportContextMenuItem_Click);

                    this.mProjectMediaExportContextMenuItem = value;

                    if (null != this.mProjectMediaExportContextMenuItem)
                        this.mProjectMediaExportContextMenuItem.Click += new System.EventHandler(this.ProjectMediaExportContextMenuItem_Click);
                }
            }
        }

        /// <summary>
        /// Logs and delegates to PerformExportPublish; the result of that call is not examined
        /// here.
        /// </summary>
        private void ProjectMediaExportContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "ProjectMediaExportContextMenuItem_Click");
            PerformExportPublish();
        }
        #endregion ProjectMediaExportContextMenuItem

        #region ProjectMediaImportContextMenuItem
        /// <summary>
        /// Holds the media import item; its click needs MediaBinSource to be set.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Project Menu")]
        public KryptonContextMenuItem ProjectMediaImportContextMenuItem
        {
            get
            {
                return this.mProjectMediaImportContextMenuItem;
            }
            set
            {
                if (this.mProjectMediaImportContextMenuItem != value)
                {
                    if (null != this.mProjectMediaImportContextMenuItem)
                        this.mProjectMediaImportContextMenuItem.Click -= new System.EventHandler(this.ProjectMediaImportContextMenuItem_Click);

                    this.mProjectMediaImportContextMenuItem = value;

                    if (null != this.mProjectMediaImportContextMenuItem)
                        this.mProjectMediaImportContextMenuItem.Click += new System.EventHandler(this.ProjectMediaImportContextMenuItem_Click);
                }
            }
        }
        private void ProjectMediaImportContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "ProjectMediaImportContextMenuItem_Click");
            // Precondition: MediaBinSource must be assigned before this item can be used; the
            // check throws from the click handler before any dialog opens, because imported files
            // would otherwise have no bin to go into.
            if (null == this.MediaBinSource)
                throw new System.ArgumentNullException("MediaBinSource");

            // The parameterless overload is used so that UpdateSceneDetectionState runs before
            // UseSceneDetection is read.
            this.OpenImportMediaDialog();
        }
#endregion ProjectMediaImportContextMenuItem
        #endregion ProjectMenu Command Properties

        #region LoggingMenu Command Properties
        /// <summary>
        /// Holds the logging save-as-PDF item, using the same subscription swap as the project
        /// items.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Logging Menu")]
        public KryptonContextMenuItem LoggingSavePdfContextMenuItem
        {
            get
            {
                return this.mLoggingSavePdfContextMenuItem;
            }
            set
            {
                if (this.mLoggingSavePdfContextMenuItem != value)
                {
                    if (null != this.mLoggingSavePdfContextMenuItem)
                        this.mLoggingSavePdfContextMenuItem.Click -= new System.EventHandler(this.LoggingSavePdfContextMenuItem_Click);

                    this.mLoggingSavePdfContextMenuItem = value;

                    if (null != this.mLoggingSavePdfContextMenuItem)
                        this.mLoggingSavePdfContextMenuItem.Click += new System.EventHandler(this.LoggingSavePdfContextMenuItem_Click);
                }
            }
        }
        /// <summary>
        /// Logs and delegates to OnSaveLogging.
        /// </summary>
        private void LoggingSavePdfContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "LoggingSavePdfContextMenuItem_Click");
            this.OnSaveLogging();
        }

        /// <summary>
        /// Holds the item that shows the log; null detaches the current item.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Logging Menu")]
        public KryptonContextMenuItem LoggingShowContextMenuItem
        {
            get
            {
                return this.mLoggingShowContextMenuItem;
            }
            set
            {
                if (this.mLoggingShowContextMenuItem != value)
                {
                    if (null != this.mLoggingShowContextMenuItem)
                        this.mLoggingShowContextMenuItem.Click -= new System.EventHandler(this.LoggingShowContextMenuItem_Click);

                    this.mLoggingShowContextMenuItem = value;

                    if (null != this.mLoggingShowContextMenuItem)
                        this.mLoggingShowContextMenuItem.Click += new System.EventHandler(this.LoggingShowContextMenuItem_Click);
                }
            }
        }
        /// <summary>
        /// Logs and delegates to OnShowLogging.
        /// </summary>
        private void LoggingShowContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "LoggingShowContextMenuItem_Click");
            this.OnShowLogging();
        }

        /// <summary>
        /// Holds the logging print item; reassignment moves the Click subscription.
        /// </summary>
        [DefaultValue(typeof(KryptonContextMenuItem), "null")]
        [Category("Logging Menu")]
        public KryptonContextMenuItem LoggingPrintContextMenuItem
        {
            get
            {
                return this.mLoggingPrintContextMenuItem;
            }
            set
            {
                if (this.mLoggingPrintContextMenuItem != value)
                {
                    if (null != this.mLoggingPrintContextMenuItem)
                        this.mLoggingPrintContextMenuItem.Click -= new System.EventHandler(this.LoggingPrintContextMenuItem_Click);

                    this.mLoggingPrintContextMenuItem = value;

                    if (null != this.mLoggingPrintContextMenuItem)
                        this.mLoggingPrintContextMenuItem.Click += new System.EventHandler(this.LoggingPrintContextMenuItem_Click);
                }
            }
        }
        /// <summary>
        /// Logs and delegates to OnPrintLogging.
        /// </summary>
        private void LoggingPrintContextMenuItem_Click(object sender, System.EventArgs e)
        {
            Medulla.VerboseEvent(SLOC(), "LoggingPrintContextMenuItem_Click");
            this.OnPrintLogging();
        }

        #endregion LoggingMenu Command Properties

        #region Suppressed Dialog Forms Handling
        /// <summary>
        /// The component owns this form: assigning a different value disposes the previous form,
        /// and assigning null disposes the current one and clears the slot.
        /// </summary>
        private FormExportedMedia ExportedMediaWindow
        {
            get{ return this.mExportedMediaWindow; }
            set
            { 
                if (this.mExportedMediaWindow != value)
                {
                    // The null-conditional call makes the first assignment, when no form exists
                    // yet, a plain store.
                    this.mExportedMediaWindow?.Dispose();
                    this.mExportedMediaWindow = value;
                }
            }
        }

        /// <summary>
        /// Hidden from the property grid because it is a runtime object; like ExportedMediaWindow,
        /// replacing it disposes the previous form.
        /// </summary>
        [Browsable(false)]
        public FormVideoTutorial VideoTutorialWindow
        { 
            get
            { 
                return this.mVideoTutorialWindow; 
            }
            set
            { 
                if (this.mVideoTutorialWindow != value)
                { 
                    this.mVideoTutorialWindow?.Dispose();
                    this.mVideoTutorialWindow = value;
                }
            }
        }
        #endregion Suppressed Dialog Forms Handling

        #region Media Service Timer
        /// <summary>
        /// Holds at most one wait-cursor span; assigning a new span or null disposes the old one,
        /// which is how the using blocks elsewhere end a span.
        /// </summary>
        private WaitCursorSpan MediaServiceWaitObject
        { 
            get{ return mMediaServiceWaitObject; }
            set
            { 
                if (mMediaServiceWaitObject != value)
                {
                    mMediaServiceWaitObject?.Dispose();
                    mMediaServiceWaitObject = value;
                }
            }
        }
        #endregion Media Service Timer

        #region Properties
        /// <summary>
        /// DefaultValue only tells the designer which value it can omit; the auto-property itself
        /// starts as null unless something assigns it.
        /// </summary>
        [Category("Config")]
        [DefaultValue("")]        
        public string HelpFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Same designer-only default as HelpFileName; the runtime starting value is null.
        /// </summary>
        [Category("Config")]
        [DefaultValue("")]
        public string HelpFileNamePDF
        {
            get;
            set;
        }

        /// <summary>
        /// DefaultValue(false) matches the bool default, so the designer writes the value only when
        /// it is set to true.
        /// </summary>
        [Category("Config")]
        [DefaultValue(false)]
        public bool LoadStartupMedia
        {
            get;
            set;
        }

        [Category("Config")]
        [DefaultValue(false)]
        public bool LoadStartupProject
        {
            get; 
            set;
        }

        [Category("Config")]
        [DefaultValue(false)]
        public bool ExpireEnabled
        {
            get;
            set;
        }

        [Category("Config")]
        public DateTime ExpireDate
        {
            get;
            set;
        }

        [Category("Config")]
        [DefaultValue("")]
        public string ExpireURL
        {
            get;
            set;
        }

        [Category("Config")]
        [DefaultValue(0)]
        public int ExpireAction
        {
            get;
            set;
        }

        /// <summary>
        /// Used as the detectScene argument by the AutoImportMedia(string[]),
        /// AutoImportMediaFolder(string) and OpenImportMediaDialog() overloads.
        /// </summary>
        [Category("Config")]
        [DefaultValue(false)]
        public bool UseSceneDetection
        {
            get;
            set;
        }

        [Category("Config")]
        [DefaultValue(false)]
        public bool TutorialEnabled
        {
            get;
            set;
        }

        [Category("Config")]
        [DefaultValue(false)]
        public bool BlockUnlicenedExtendedExport
        {
            get;
            set;
        }

        [Category("Config")]
        [DefaultValue(false)]
        public bool OglGPURequired
        {
            get;
            set;
        }
        
        [Category("Config")]
        [DefaultValue(false)]
        public bool TerminateByInsufficientOglGPU
        {
            get;
            set;
        }
        
        [Category("Config")]
        [DefaultValue(false)]
        public bool UndoEnabled
        {
            get;
            set;
        }
        
        [Category("Config")]
        [DefaultValue(false)]
        public bool HB { get; private set; }

        [Category("Config")]
        [DefaultValue(false)]
        public bool SkipStartupUnlockDialog
        {
            get;
            set;
        }

        [Category("Config")]
        [DefaultValue(false)]
        public bool CatchHelpKey
        {
            get;
            set;
        }

        /// <summary>
        /// Read by PerformExport: true routes to PerformMediaExport2021, false to
        /// PerformDirectMediaExport.
        /// </summary>
        [Category("Config")]
        [DefaultValue(false)]
        public bool UseMediaExport2021
        {
            get;
            set;
        }

        /// <summary>
        /// Backed by mTryout; the DefaultValue names the enum member the designer treats as
        /// default, which does not by itself initialise the field.
        /// </summary>
        [Category("Config")]
        [Browsable(true)]
        [DefaultValue(typeof(TryoutBehavior), "DurationRestriction")]
        public TryoutBehavior Tryout
        {
            get { return mTryout; }
            set{ mTryout = value; }
        }

        /// <summary>
        /// Backed by mMinimumRequiredPhyMemory; the 2000 default applies only to designer
        /// serialization, not to the field's starting value.
        /// </summary>
        [Category("Config")]
        [DefaultValue(2000)]
        public Int32 MinimumRequiredPhyMemoryMB
        {
            get{ return this.mMinimumRequiredPhyMemory; }
            set{ this.mMinimumRequiredPhyMemory = value; }
        }
        #endregion Properties

        #region private methods
        private void Warning(string txt)
        {
        }
        #endregion private methods

        #region Media Import

        #region AutoImportMedia(...)
        /// <summary>
        /// Imports the given files into MediaBinSource as one undoable step, either directly or
        /// through the scene detection dialog.
        /// </summary>
        public void AutoImportMedia(string[] fileNames, bool detectScene)
        {
            // A null or empty list returns before any wait cursor or undo parenthese is created,
            // so nothing is recorded for an empty import.
            if (null == fileNames)
                return;
            if (0 == fileNames.Length)
                return;

            // Declared outside the try so that finally can see it; it is set back to null after a
            // successful Close, which tells finally not to abort.
            MedullaUndoServiceComponentClr.Parenthese undoParenthese = null;
            using (new WaitCursorSpan())
            {
                try
                {
                    Medulla.VerboseEvent(SLOC(), "RibbonMediaTranscodeUIGrearComponent::AutoImportMedia");

                    // The undo service is optional; without it the import still runs, just without
                    // an undo group.
                    if (null != this.UndoService)
                        undoParenthese = this.UndoService.OpenDialogParenthese("Import Media File(s)");
                    // check image sequence
                    
                    string[] orgFileNames = 
                        (this.ImportFolderAsSequences)
                        ? MediaClr.Service.MediaServiceComponent.ConvertImageSequenceFileNames(fileNames, true)
                        : fileNames;

                    // Scene detection is turned off whenever ImportFolderAsSequences is false, and
                    // also when the conversion changed the list. For example, three frame files
                    // converted to one sequence entry differ in length (3 vs 1). When the
                    // converted list comes back empty, the length test decides first, so
                    // orgFileNames[0] is never read. Detection therefore survives only when the
                    // flag is on and the conversion returned the same count with the same first
                    // name.
                    if (orgFileNames.Length != fileNames.Length
                        || orgFileNames[0] != fileNames[0]
                        || !this.ImportFolderAsSequences 
                        )
                        detectScene = false; // no scene detection for image sequences

                    if (detectScene)
                    {
                        // Before detection starts, the user is asked whether to switch the shared
                        // export target mode to CollectFiles; answering No leaves the mode
                        // unchanged and detection still proceeds.
                        if (ExportFileFormatSmartControl.PeristentTargetMode != Krypton.ExportFileFormatSmartControl.TargetMode.CollectFiles)
                        {
                            if ( DialogResult.Yes
                                == MessageDialog("ImportClipsAskExportCollectFiles", Localize.Dialog_ImportClipsAskExportCollectFiles_BA3DBE0CB1F5483DB53C1121C7CB440E, MessageBoxButtons.YesNo))
                                ExportFileFormatSmartControl.PeristentTargetMode = Krypton.ExportFileFormatSmartControl.TargetMode.CollectFiles;
                        }

                        // Raised before the first scene detection dialog opens, so listeners are
                        // notified before any clips are added.
                        this.OnSceneDetectionStarted(EventArgs.Empty);

                        // The bool result is not used; the array overload stops at the first file
                        // whose dialog is cancelled or fails to open, and files after it are
                        // skipped while the undo group is still closed normally.
                        this.AddMediaBySceneDetection(fileNames);
                    }
                    else
                    {
                        // A second span nested inside the outer one; the cursor stays busy until
                        // the outer span is disposed.
                        using (new WaitCursorSpan())
                        {
                            this.MediaBinSource.AddMediaRange(fileNames);
                        }
                    }

                    // Close commits the undo group; clearing the variable afterwards keeps finally
                    // from also aborting it.
                    if (null != undoParenthese)
                    {
                        undoParenthese.Close();
                        undoParenthese.Dispose();
                        undoParenthese = null;
                    }
                }
                catch (Exception exc)
                {
                    // Failures are only logged, not rethrown, so the caller gets no sign that the
                    // import failed or stopped partway.
                    Medulla.VerboseException(exc);
                }
                finally
                {
                    // A non-null parenthese here means an exception occurred before Close, so the
                    // partly recorded import is aborted rather than committed.
                    if (undoParenthese != null)
                    {
                        undoParenthese.Abort();
                        undoParenthese.Dispose();
                    }
                } // undo dialog parenthese
            } // using wait cursor
        }

        /// <summary>
        /// Convenience overload that takes the scene detection choice from UseSceneDetection.
        /// </summary>
        public void AutoImportMedia(string[] fileNames)
        {
            AutoImportMedia(fileNames, this.UseSceneDetection);
        }
        #endregion AutoImportMedia(...)

        #region AutoImportMediaFolder(...)
        /// <summary>
        /// Scans the given folders, then adds images and movies to MediaBinSource as one undoable
        /// step while the main window title shows progress.
        /// </summary>
        public void AutoImportMediaFolder(IEnumerable<string> dirNames, bool detectScene )
        {
            MedullaUndoServiceComponentClr.Parenthese undoParenthese = null;

            // The current title is saved so that finally can put it back; it stays null when there
            // is no main form, and then nothing is restored.
            string oldWindowText = null;
            if (null != this.ApplicationMainForm)
            { 
                oldWindowText = this.ApplicationMainForm.Text;
            }
            using (new WaitCursorSpan())
            {
                try
                {
                    var imageFileNames = new List<string>();
                    var movieFileNames = new List<string>();

                    Medulla.VerboseEvent(SLOC(), "RibbonMediaTranscodeUIGrearComponent::AutoImportMediaFolder");

                    if (null != this.UndoService)
                        undoParenthese = this.UndoService.OpenDialogParenthese("Import Media Folder(s)");

                    if (this.ApplicationMainForm != null)
                    { 
                        // Update repaints at once because this method keeps the UI thread busy
                        // until the import ends, so the new title would not otherwise be painted.
                        this.ApplicationMainForm.Text = "Scanning files ...";
                        this.ApplicationMainForm.Update();
                    }

                    // dirNames is enumerated up to three times, so it should yield the same names
                    // on every pass; a null sequence throws here and ends up in the catch block.
                    // The fourth argument is the negation of ImportFolderAsSequences.
                    foreach (var dirName in dirNames)
                    { 
                        MediaClr.Service.MediaServiceComponent.CollectSubFolderMediaFiles(dirName, imageFileNames, movieFileNames, !this.ImportFolderAsSequences);
                    }

                    // A retry pass with the last argument forced to true runs only when the first
                    // pass found nothing. For example, with ImportFolderAsSequences on, the first
                    // pass passes false and, if both lists stay empty, the second pass passes
                    // true.
                    if (0 == movieFileNames.Count && 0 == imageFileNames.Count )
                    {
                        foreach (var dirName in dirNames)
                        {
                            MediaClr.Service.MediaServiceComponent.CollectSubFolderMediaFiles(dirName, imageFileNames, movieFileNames, true );
                        }
                    }

                    // Collected images are added only when folders are not imported as sequences,
                    // and then with automatic sequence binning on. In every other case the else
                    // branch clears the title instead.
                    if ((imageFileNames.Count != 0) && !this.ImportFolderAsSequences)
                    {
                        if (this.ApplicationMainForm != null)
                        { 
                            this.ApplicationMainForm.Text = string.Format("Importing {0} Images ...", imageFileNames.Count);
                            this.ApplicationMainForm.Update();
                        }
                        this.MediaBinSource.AddMediaRange(imageFileNames, /*autoSequenceBin*/true );
                    }
                    else
                    if (this.ApplicationMainForm != null)
                    {
                        this.ApplicationMainForm.Text = "";
                        this.ApplicationMainForm.Update();
                    }

                    // With folder-as-sequence import on and no movies found, each folder itself is
                    // added as one media entry; any image names collected in that case are not
                    // added individually.
                    if (0 == movieFileNames.Count && this.ImportFolderAsSequences)
                    {
                        foreach (var dirName in dirNames)
                        {
                            this.MediaBinSource.AddMedia(dirName);
                        }
                    }
                    else
                    if (0 != movieFileNames.Count)
                    {
                        // detectScene is used as passed in; unlike AutoImportMedia, this path
                        // applies no image sequence check before scene detection.
                        if (detectScene)
                        {
                            this.AddMediaBySceneDetection(movieFileNames.ToArray());
                        }
                        else
                        {
                            foreach (string fileName in movieFileNames)
                            {
                                this.MediaBinSource.AddMedia(fileName);
                            }
                        }
                    }

                    // After import, when the bin has no caret clip but has a selection, the first
                    // selected clip becomes the caret, so later caret-based operations such as
                    // CutAndAddClip have a clip to work on.
                    if (    null == this.MediaBinSource.CaretClip
                        &&  this.MediaBinSource.SelectedClips.Count > 0
                        )
                    {
                        this.MediaBinSource.CaretClip = this.MediaBinSource.SelectedClips[0];
                    }

                    // Same commit-then-clear handshake with finally as in AutoImportMedia.
                    if (null != undoParenthese)
                    {
                        undoParenthese.Close();
                        undoParenthese.Dispose();
                        undoParenthese = null;
                    }
                }
                catch (Exception exc)
                {
                    Medulla.VerboseException(exc);
                }
                finally
                {
                    if (undoParenthese != null)
                    {
                        undoParenthese.Abort();
                        undoParenthese.Dispose();
                    }
                    // The saved title is restored on success and on failure, overriding both the
                    // progress text and the empty title set above.
                    if (    null != this.ApplicationMainForm
                        &&  null != oldWindowText
                        )
                    { 
                        this.ApplicationMainForm.Text = oldWindowText;
                    }
                } // undo dialog parenthese
            } // using wait cursor
        }

        /// <summary>
        /// Wraps a single folder in an array for the sequence overload.
        /// </summary>
        public void AutoImportMediaFolder(string dirName, bool detectScene )
        {
            AutoImportMediaFolder(new string[]{dirName}, detectScene );
        }

        /// <summary>
        /// Despite its plural name, this parameter is a single folder path; scene detection follows
        /// UseSceneDetection.
        /// </summary>
        public void AutoImportMediaFolder(string dirNames)
        {
            AutoImportMediaFolder(dirNames, this.UseSceneDetection );
        }
        #endregion AutoImportMediaFolder(...)

        #region OpenImportMediaDialog(...)

        /// <summary>
        /// Playback is stopped before the modal dialog opens; if the dialog is not confirmed with
        /// OK, nothing is imported.
        /// </summary>
        public void OpenImportMediaDialog(bool detectScene)
        {
            if ( null != this.MediaPlayback )
                this.MediaPlayback.Stop();

            // FileNames holds every file chosen in the dialog, which AutoImportMedia imports as
            // one undo step.
            if (System.Windows.Forms.DialogResult.OK == this.openMediaFileDialog.ShowDialog())
            {
                this.AutoImportMedia(this.openMediaFileDialog.FileNames, detectScene);
            }
        }

        /// <summary>
        /// UpdateSceneDetectionState is called before UseSceneDetection is read, so whatever state
        /// it refreshes is in place when the flag is passed on.
        /// </summary>
        public void OpenImportMediaDialog()
        {
            this.UpdateSceneDetectionState();
            this.OpenImportMediaDialog(this.UseSceneDetection);
        }
        #endregion OpenImportMediaDialog(...)

        /// <summary>
        /// Stops playback, lets the user pick one folder and imports it with the UseSceneDetection
        /// setting; unlike OpenImportMediaDialog(), it does not call UpdateSceneDetectionState
        /// first.
        /// </summary>
        public void OpenImportFolderMediaDialog()
        {
            if ( null != this.MediaPlayback )
                this.MediaPlayback.Stop();

            if (System.Windows.Forms.DialogResult.OK == this.openMediaFolderBrowserDialog.ShowDialog())
            {
                this.AutoImportMediaFolder(this.openMediaFolderBrowserDialog.SelectedPath);
            }
        }



        /// <summary>
        /// Builds the drop-or-click overlay from one localized string split at newlines or '|': the
        /// first part becomes the comment and the second the button text, each trimmed. For
        /// example, "A | B" gives comment "A" and button "B". A string with no separator sets only
        /// the comment, and the button keeps the "?!?" placeholder.
        /// </summary>
        public OverlayButtonControl CreateImportMediaOverlayButton()
        {
            string[] commentParts = Localize.Button_DropMediaOrClick_83B0D10AABEE4F788691103538F0BE36.Split(new Char[]{'\n', '|'});

            OverlayButtonControl ctrl = new OverlayButtonControl();
                ctrl.Dock = System.Windows.Forms.DockStyle.Top;
                ctrl.CommentText = "?!?";
                ctrl.ButtonText = "?!?";
                ctrl.ButtonImage = global::melveLia.MedullaClr.MediaClr.Krypton.Properties.Resources.Flat_add_file_s32;
            
            if (commentParts.Length >= 1)
                ctrl.CommentText = commentParts[0].Trim();    
            if (commentParts.Length >= 2)
                ctrl.ButtonText = commentParts[1].Trim();    

            // A click on the overlay opens the media import dialog through
            // FrameViewOverlayControl_Click.
            ctrl.Click += new System.EventHandler(this.FrameViewOverlayControl_Click);

            return ctrl;
        }

        /// <summary>
        /// Uses the parameterless overload, so the scene detection state is refreshed before the
        /// dialog opens.
        /// </summary>
        private void FrameViewOverlayControl_Click(object sender, System.EventArgs e)
        {
            this.OpenImportMediaDialog();
        }
        #endregion Media Import

        #region Scene Detection

        /// <summary>
        /// Opens a modal scene detection form for one file that adds its results to MediaBinSource.
        /// Returns false when OpenMedia fails, in which case no dialog is shown, or when the dialog
        /// closes with anything but OK.
        /// </summary>
        public bool AddMediaBySceneDetection(string fileName)
        {
            DialogResult dlgResult;
            using ( var formSceneDetection = new FormSceneDetection() )
            { 
                formSceneDetection.TargetBin = this.MediaBinSource;
                if ( !formSceneDetection.OpenMedia(fileName) )
                    return false;
                // The result is kept in a local so it can be checked after the using block has
                // disposed the form.
                dlgResult = formSceneDetection.ShowDialog(this.ApplicationMainForm);
            }

            if (DialogResult.OK != dlgResult)
                return false;

            return true;
        }

        /// <summary>
        /// Processes files in order and returns false at the first failure; clips added for earlier
        /// files stay in the bin. An empty array returns true, and a null array throws.
        /// </summary>
        public bool AddMediaBySceneDetection(string[] fileNames)
        {
            foreach (var fileName in fileNames)
            {
                if (!AddMediaBySceneDetection(fileName))
                    return false;
            }
            return true;
        }
        #endregion Scene Detection


        #region UnlockForm handling
        /// <summary>
        /// When delayed is true, only unlockTimer is started; otherwise UnlockTimer_Tick runs at
        /// once with a null sender, so that handler must not depend on its sender.
        /// </summary>
        public void OpenUnlockForm(bool delayed)
        {
            if (delayed)
            {
                this.unlockTimer.Start();
            }
            else
            {
                UnlockTimer_Tick(null, EventArgs.Empty);
            }


        }

        #endregion UnlockForm handling

        #region ClipTrimming
        /// <summary>
        /// Splits the caret clip at the current media time: the part before it goes into a
        /// duplicated clip and the original keeps the rest. Times outside the current cut range
        /// only widen the in-point or out-point.
        /// </summary>
        public void CutAndAddClip()
        {
            // Both components are required, and the checks throw before the wait cursor starts;
            // when there is no caret clip, the method does nothing and does not beep.
            if ( null == this.MediaBinSource )
                throw new ArgumentNullException("MediaBinSource");
      
            if ( null == this.MediaProperty )
                throw new ArgumentNullException("MediaProperty");
      
            using (new WaitCursorSpan())
            {
                if (null != this.MediaBinSource.CaretClip)
                {
                    var cutLevel = this.MediaProperty.ClippedStdLevel;
                    TimeCode cutIn = cutLevel.CutInTimeCode;
                    TimeCode cutOut = cutLevel.CutOutTimeCode;
                    TimeCode mediaTime = this.MediaProperty.MediaTimeCode;

                    // At or before the cut-in point, the in-point moves to the media time and no
                    // clip is made. For example, with a cut of 100 to 500 and the media time at
                    // 50, SetInOut(50, 500) is called and a beep sounds.
                    if ( mediaTime <= cutIn )
                    {
                        // set cut in to media time if cutIn behind current
                        this.MediaProperty.SetInOut( mediaTime, cutOut );
                        System.Media.SystemSounds.Beep.Play();
                        return;
                    }

                    // Past the cut-out point, the out-point is extended instead. For example, with
                    // a cut of 100 to 500 and the media time at 600, SetInOut(100, 600) is called
                    // and a beep sounds.
                    if ( mediaTime > cutOut )
                    {
                        // set cut out to media time if cutOut before current
                        this.MediaProperty.SetInOut( cutIn, mediaTime  );
                        System.Media.SystemSounds.Beep.Play();
                        return;
                    }
                    
                    // Reached only with cutIn < mediaTime <= cutOut. For example, with a cut of
                    // 100 to 500 and the media time at 300, the cut becomes 100 to 300, the caret
                    // clip is duplicated with bounds built from 100 and 500, and the original
                    // becomes 300 to 500. The order matters because the duplicate is taken while
                    // the first half is set.
                    if ( ( cutIn < cutOut ) && (mediaTime < cutOut ))
                    {
                        this.MediaProperty.Trimming = true;
                        this.MediaProperty.SetCutInOut( cutIn, mediaTime  );
                        this.MediaBinSource.DuplicateCaretClip( true, true, TimeBounds.FromFromAbsValue(cutIn, cutOut));
                        this.MediaProperty.SetCutInOut( mediaTime, cutOut  );
                        // The media time is set again after the cut change so that the position
                        // stays at the split point.
                        this.MediaProperty.MediaTimeCode = mediaTime;
                        return;
                    }

                    // Given the two earlier returns, this beep is reached only when the media time
                    // equals the cut-out point, because there is nothing left to split off.
                    System.Media.SystemSounds.Beep.Play();
                }
            }
            return;
        }
        #endregion ClipTrimming

        #region Project Open/SaveAs
        /// <summary>
        /// Uses the project manager's suffixes when one is set, otherwise only ".prj".
        /// </summary>
        private string[] GetProjectOpenSuffixes()
        { 
            if (null != this.ProjectManager)
                return this.ProjectManager.OpenDialogFileSuffixes;
            return new string[] { ".prj" };
        }

        /// <summary>
        /// Path.GetExtension returns the extension with its leading dot, so suffixes must include
        /// the dot, and the comparison ignores case: "Show.PRJ" matches ".prj". An empty or null
        /// name, null suffixes, or a name with no extension all return false.
        /// </summary>
        static private bool CheckProjectFileName(string fileName, string[] suffixes )
        {
            if (!string.IsNullOrEmpty(fileName ) && ( null != suffixes ))
            {
                string fileExt = System.IO.Path.GetExtension(fileName);
                if (!string.IsNullOrEmpty(fileExt))
                {
                    for (int idxSuffix = 0; idxSuffix < suffixes.Length; idxSuffix++)
                    {
                        if (string.Equals(fileExt, suffixes[idxSuffix]
                            , System.StringComparison.InvariantCultureIgnoreCase))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Instance form that checks against the suffixes the current project manager accepts.
        /// </summary>
        private bool CheckProjectFileName(string fileName)
        {
            return CheckProjectFileName(fileName, GetProjectOpenSuffixes());
        }

        #endregion Project Open/SaveAs

        #region Media File Name Check
        /// <summary>
        /// Splits MedullaMedia.MediaSuffixPattern at ';', strips one leading '*' and compares the
        /// result to the file's extension, ignoring case. For example, "*.mp4" becomes ".mp4" and
        /// matches "clip.MP4". Entries one character long or shorter, such as an empty piece after
        /// a trailing ';', are skipped. A null name returns false because Path.GetExtension returns
        /// null for it.
        /// </summary>
        static private bool CheckMediaFileName(string fileName)
        { 
            string fileExt = System.IO.Path.GetExtension(fileName);
            if (!string.IsNullOrEmpty(fileExt))
            {
                string[] suffixes = MedullaMedia.MediaSuffixPattern.Split(new Char[] { ';' });
                for (int idxSuffix = 0; idxSuffix < suffixes.Length; idxSuffix++)
                {
                    string curSuffix = suffixes[idxSuffix];
                    if (curSuffix.Length > 1)
                    {
                        if (curSuffix[0] == '*')
                            curSuffix = curSuffix.Substring(1);
                        if (string.Equals(fileExt, curSuffix
                            , System.StringComparison.InvariantCultureIgnoreCase))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion Media File Name Check

        #region Export Handling
        /// <summary>
        /// Nothing is exported unless PrepareMediaExport succeeds; the return value tells whether
        /// an export was accepted.
        /// </summary>
        bool PerformExport()
        {
            if (!this.PrepareMediaExport())
                return false;

            if (this.UseMediaExport2021)
                return PerformMediaExport2021();
            else
                return PerformDirectMediaExport();
        }

        bool PerformMediaExport2021()
        {
            // The exported media window is shown only when the modal export dialog closes with OK,
            // and that same condition is the return value.
            DialogResult dlgRes = Krypton.PropPageExportFileFormat2021.ShowModalDialog(this.ApplicationMainForm, this.MediaTranscodeService);

            if (dlgRes == DialogResult.OK)
                ShowExportedMediaWindow();

            return (dlgRes == DialogResult.OK);
        }

        /// <summary>
        /// Starts the transcode service directly; returns true only when the service reports that
        /// the export was scheduled.
        /// </summary>
        bool PerformDirectMediaExport()
        {
            string exportFileName = null;
            bool exportScheduled = false;
            try
            {
                // new in 6.0 silent single file export
                if (!this.MediaTranscodeService.CreateSingleFiles )
                {
                    // Only a monolithic export asks for one output name; a null or empty result is
                    // treated as a cancel and returns false before anything starts. In single-file
                    // mode, exportFileName stays null and is passed to Start as null.
                    exportFileName = this.GetMonolithicExportFileName();
                    if (string.IsNullOrEmpty(exportFileName))
                        return false;
                }

                // The exported media window is opened only when Start reports that the export was
                // scheduled.
                exportScheduled = this.MediaTranscodeService.Start(exportFileName);
                if (exportScheduled)
                    ShowExportedMediaWindow();
            }
            finally
            {
            }

            return exportScheduled;
        }
        #endregion Export Handling
    }
}
