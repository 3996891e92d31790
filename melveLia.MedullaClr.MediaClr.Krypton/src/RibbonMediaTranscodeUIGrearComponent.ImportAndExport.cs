/*
 * Ribbon component glue for importing, cutting and exporting media, plus menu wiring. Each menu
 * item property moves its Click handler from the old item to the new one, and each handler logs
 * the click and then delegates. Imports go from a file or folder dialog into AutoImportMedia or
 * AutoImportMediaFolder. Those add files to MediaBinSource, either directly or through a scene
 * detection dialog, inside an undo parenthese that is closed on success and aborted otherwise.
 * Export runs PrepareMediaExport (codec, enabled, licence and tryout checks) and then either the
 * 2021 dialog or a direct start with a save dialog. PerformExpire compares today with ExpireDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Workspace;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

#region Using directives

using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Navigator;

#endregion

namespace melveLia.MedullaClr.MediaClr.Krypton
{
public partial class RibbonMediaTranscodeUIGrearComponent : System.ComponentModel.Component, ISupportInitialize, melveLia.MedullaClr.MediaClr.Service.IAppKeyCodeHandler
{
	#region Event Handling

	/// <summary>
	/// Logs the click and hands the import of a team project to OnImportTeamProject.
	/// </summary>
	private void ProjectImportTeamContextMenuItem_Click(object sender, System.EventArgs e)
	{
		Medulla.VerboseEvent("ProjectImportTeamContextMenuItem_Click");

		OnImportTeamProject();
	}

	/// <summary>
	/// Assigning the same item does nothing. Otherwise the handler is removed from the previous
	/// item before being added to the new one, so the old item stops triggering the handler and no
	/// item is hooked twice. Assigning null simply unhooks. The other menu item properties follow
	/// the same pattern.
	/// </summary>
	[Category("Project Menu")]
	[DefaultValue(typeof(KryptonContextMenuItem), "null")]
	public KryptonContextMenuItem ProjectExportTeamContextMenuItem {
		get {
			return mProjectExportTeamContextMenuItem;
		}
		set {
			if(mProjectExportTeamContextMenuItem != value)
			{
				if(mProjectExportTeamContextMenuItem != null)
				{
					mProjectExportTeamContextMenuItem.Click -= new System.EventHandler(this.ProjectExportTeamContextMenuItem_Click);
				}
				mProjectExportTeamContextMenuItem = value;
				if(mProjectExportTeamContextMenuItem != null)
				{
					mProjectExportTeamContextMenuItem.Click += new System.EventHandler(this.ProjectExportTeamContextMenuItem_Click);
				}
			}
		}
	}

	private void ProjectExportTeamContextMenuItem_Click(object sender, System.EventArgs e)
	{
		Medulla.VerboseEvent("ProjectExportTeamContextMenuItem_Click");

		OnExportTeamProject();
	}

	[Category("Project Menu")]
	[DefaultValue(typeof(KryptonContextMenuItem), "null")]
	public KryptonContextMenuItem ProjectCreateTeamContextMenuItem {
		get {
			return mProjectCreateTeamContextMenuItem;
		}
		set {
			if(mProjectCreateTeamContextMenuItem != value)
			{
				if(mProjectCreateTeamContextMenuItem != null)
				{
					mProjectCreateTeamContextMenuItem.Click -= new System.EventHandler(this.ProjectCreateTeamContextMenuItem_Click);
				}
				mProjectCreateTeamContextMenuItem = value;
				if(mProjectCreateTeamContextMenuItem != null)
				{
					mProjectCreateTeamContextMenuItem.Click += new System.EventHandler(this.ProjectCreateTeamContextMenuItem_Click);
				}
			}
		}
	}

	private void ProjectCreateTeamContextMenuItem_Click(object sender, System.EventArgs e)
	{
		Medulla.VerboseEvent("ProjectCreateTeamContextMenuItem_Click");

		OnCreateTeamProject();
	}

	[Category("Project Menu")]
	[DefaultValue(typeof(KryptonContextMenuItem), "null")]
	public KryptonContextMenuItem ProjectMediaExportContextMenuItem {
		get {
			return mProjectMediaExportContextMenuItem;
		}
		set {
			if(mProjectMediaExportContextMenuItem != value)
			{
				if(mProjectMediaExportContextMenuItem != null)
				{
					mProjectMediaExportContextMenuItem.Click -= new System.EventHandler(this.ProjectMediaExportContextMenuItem_Click);
				}
				mProjectMediaExportContextMenuItem = value;
				if(mProjectMediaExportContextMenuItem != null)
				{
					mProjectMediaExportContextMenuItem.Click += new System.EventHandler(this.ProjectMediaExportContextMenuItem_Click);
				}
			}
		}
	}

	/// <summary>
	/// Goes through PerformExportPublish, which discards the result of PerformExport, so the menu
	/// shows no failure state.
	/// </summary>
	private void ProjectMediaExportContextMenuItem_Click(object sender, System.EventArgs e)
    {
        Medulla.VerboseEvent("ProjectMediaExportContextMenuItem_Click");
        PerformExportPublish();
    }

	[Category("Project Menu")]
	[DefaultValue(typeof(KryptonContextMenuItem), "null")]
	public KryptonContextMenuItem ProjectMediaImportContextMenuItem {
		get {
			return mProjectMediaImportContextMenuItem;
		}
		set {
			if(mProjectMediaImportContextMenuItem != value)
			{
				if(mProjectMediaImportContextMenuItem != null)
				{
					mProjectMediaImportContextMenuItem.Click -= new System.EventHandler(this.ProjectMediaImportContextMenuItem_Click);
				}
				mProjectMediaImportContextMenuItem = value;
				if(mProjectMediaImportContextMenuItem != null)
				{
					mProjectMediaImportContextMenuItem.Click += new System.EventHandler(this.ProjectMediaImportContextMenuItem_Click);
				}
			}
		}
	}

	/// <summary>
	/// Throws before any dialog opens when no source bin is set, because the chosen files would be
	/// added to MediaBinSource.
	/// </summary>
	private void ProjectMediaImportContextMenuItem_Click(object sender, System.EventArgs e)
	{
		Medulla.VerboseEvent("ProjectMediaImportContextMenuItem_Click");

		if(MediaBinSource == null)
			throw new System.NullReferenceException("MediaBinSource");

		OpenImportMediaDialog();
	}

	[Category("Logging Menu")]
	[DefaultValue(typeof(KryptonContextMenuItem), "null")]
	public KryptonContextMenuItem LoggingSavePdfContextMenuItem {
		get {
			return mLoggingSavePdfContextMenuItem;
		}
		set {
			if(mLoggingSavePdfContextMenuItem != value)
			{
				if(mLoggingSavePdfContextMenuItem != null)
				{
					mLoggingSavePdfContextMenuItem.Click -= new System.EventHandler(this.LoggingSavePdfContextMenuItem_Click);
				}
				mLoggingSavePdfContextMenuItem = value;
				if(mLoggingSavePdfContextMenuItem != null)
				{
					mLoggingSavePdfContextMenuItem.Click += new System.EventHandler(this.LoggingSavePdfContextMenuItem_Click);
				}
			}
		}
	}

	private void LoggingSavePdfContextMenuItem_Click(object sender, System.EventArgs e)
	{
		Medulla.VerboseEvent("LoggingSavePdfContextMenuItem_Click");

		OnSaveLogging();
	}

	[Category("Logging Menu")]
	[DefaultValue(typeof(KryptonContextMenuItem), "null")]
	public KryptonContextMenuItem LoggingShowContextMenuItem {
		get {
			return mLoggingShowContextMenuItem;
		}
		set {
			if(mLoggingShowContextMenuItem != value)
			{
				if(mLoggingShowContextMenuItem != null)
				{
					mLoggingShowContextMenuItem.Click -= new System.EventHandler(this.LoggingShowContextMenuItem_Click);
				}
				mLoggingShowContextMenuItem = value;
				if(mLoggingShowContextMenuItem != null)
				{
					mLoggingShowContextMenuItem.Click += new System.EventHandler(this.LoggingShowContextMenuItem_Click);
				}
			}
		}
	}

	private void LoggingShowContextMenuItem_Click(object sender, System.EventArgs e)
	{
		Medulla.VerboseEvent("LoggingShowContextMenuItem_Click");

		OnShowLogging();
	}

	[Category("Logging Menu")]
	[DefaultValue(typeof(KryptonContextMenuItem), "null")]
	public KryptonContextMenuItem LoggingPrintContextMenuItem {
		get {
			return mLoggingPrintContextMenuItem;
		}
		set {
			if(mLoggingPrintContextMenuItem != value)
			{
				if(mLoggingPrintContextMenuItem != null)
				{
					mLoggingPrintContextMenuItem.Click -= new System.EventHandler(this.LoggingPrintContextMenuItem_Click);
				}
				mLoggingPrintContextMenuItem = value;
				if(mLoggingPrintContextMenuItem != null)
				{
					mLoggingPrintContextMenuItem.Click += new System.EventHandler(this.LoggingPrintContextMenuItem_Click);
				}
			}
		}
	}

	private void LoggingPrintContextMenuItem_Click(object sender, System.EventArgs e)
	{
		Medulla.VerboseEvent("LoggingPrintContextMenuItem_Click");

		OnPrintLogging();
	}
	#endregion

	#region Windows

	/// <summary>
	/// Replacing the window disposes the previous form. Assigning null disposes the current one,
	/// and assigning the same instance does nothing.
	/// </summary>
	private FormExportedMedia ExportedMediaWindow {
		get {
			return mExportedMediaWindow;
		}
		set {
			if(mExportedMediaWindow != value)
			{
				mExportedMediaWindow?.Dispose();
					
				mExportedMediaWindow = value;
			}
		}
	}
	/// <summary>
	/// Hidden from the designer property grid; a new value disposes the previous tutorial form.
	/// </summary>
	[Browsable(false)]
	public FormVideoTutorial VideoTutorialWindow {
		get {
			return mVideoTutorialWindow;
		}
		set {
			if(mVideoTutorialWindow != value)
			{
				mVideoTutorialWindow?.Dispose();
					
				mVideoTutorialWindow = value;
			}
		}
	}
	#endregion

	#region Media service wait object
	/// <summary>
	/// Replacing the wait object disposes the previous one first, so only one is ever held.
	/// </summary>
	private WaitCursorSpan MediaServiceWaitObject {
		get {
			return mMediaServiceWaitObject;
		}
		set {
			if(mMediaServiceWaitObject != value)
			{
				if(mMediaServiceWaitObject != null)
					mMediaServiceWaitObject.Dispose();
				mMediaServiceWaitObject = value;
			}
		}
	}
	#endregion

	#region Config

	[Category("Config")]
	[DefaultValue("")]
	public string HelpFileName {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue("")]
	public string HelpFileNamePDF {
		get;
		set;
	}
	[Category("Config")]
	[DefaultValue(false)]
	public bool LoadStartupMedia {
		get;
		set;
	}
	[Category("Config")]
	[DefaultValue(false)]
	public bool LoadStartupProject {
		get;
		set;
	}
	[Category("Config")]
	[DefaultValue(false)]
	public bool ExpireEnabled {
		get;
		set;
	}
	/// <summary>
	/// Has no designer default. PerformExpire treats only days strictly after this date as expired.
	/// </summary>
	[Category("Config")]
	public DateTime ExpireDate {
		get;
		set;
	}
	[Category("Config")]
	[DefaultValue("")]
	public string ExpireURL {
		get;
		set;
	}
	/// <summary>
	/// Zero makes an expired build force the application to close; any other value only shows the
	/// expiry message.
	/// </summary>
	[Category("Config")]
	[DefaultValue((int)0)]
	public int ExpireAction {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool UseSceneDetection {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool TutorialEnabled {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool BlockUnlicenedExtendedExport {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool OglGPURequired {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool TerminateByInsufficientOglGPU {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool UndoEnabled {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool HB {
		get;
		private set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool SkipStartupUnlockDialog {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool CatchHelpKey {
		get;
		set;
	}

	[Category("Config")]
	[DefaultValue(false)]
	public bool UseMediaExport2021 {
		get;
		set;
	}

	private void Warning(string txt)
	{
	}

	/// <summary>
	/// Read by PrepareMediaExport. None turns tryout mode off, DurationRestriction warns but
	/// still exports, and Blocking refuses export in tryout mode.
	/// </summary>
	[Category("Config")]
	[Browsable(true)]
	[DefaultValue(typeof(TryoutBehavior), "DurationRestriction")]
	public TryoutBehavior Tryout {
		get {
			return mTryout;
		}
		set {
			this.mTryout = value;
		}
	}

	[Category("Config")]
	[DefaultValue((int)2000)]
	public int MinimumRequiredPhyMemoryMB {
		get {
			return mMinimumRequiredPhyMemory;
		}
		set {
			this.mMinimumRequiredPhyMemory = value;
		}
	}
	#endregion

	#region Media service

	/// <summary>
	/// Null or empty input returns before any wait cursor or undo parenthese is opened.
	/// </summary>
	public void AutoImportMedia(string[] fileNames, bool detectScene)
	{
		if(fileNames == null)
		{
			return;
		}

		if(fileNames.Length == 0)
		{
			return;
		}

		// Kept non-null only until Close succeeds, so the finally block aborts the undo group
		// exactly when the import did not complete.
		MedullaUndoServiceComponentClr.Parenthese parenthese = null;
		using(var disposable = new WaitCursorSpan())
		{
			try
			{
				Medulla.VerboseEvent("RibbonMediaTranscodeUIGrearComponent::AutoImportMedia");
				if(UndoService != null)
					parenthese = UndoService.OpenDialogParenthese("Import Media File(s)");

				// The converted list is used only for the check below; both import branches still
				// receive the original fileNames.
				string[] exFileNames = ImportFolderAsSequences ? MediaServiceComponent.ConvertImageSequenceFileNames(fileNames, true) : fileNames;
				// Detection survives only when sequence import is on and conversion kept the count
				// and the first name. For example, 3 movies in and 3 out with the same first name
				// keep it on, while 100 frames folded into 1 sequence turn it off.
				if(exFileNames.Length != fileNames.Length || exFileNames[0] != fileNames[0] || !ImportFolderAsSequences)
				{
					// clip list wurde geändert bei der konvertierung
					// detection unterbinden bzw. eindeutig machen
					detectScene = false;
				}

				// The question is asked only when detection is still on and the target is not
				// already CollectFiles. Yes switches the persistent target mode; No leaves it
				// unchanged and the import continues.
				if(detectScene 
					&& ExportFileFormatSmartControl.PeristentTargetMode != ExportFileFormatSmartControl.TargetMode.CollectFiles 
					&& this.MessageDialog("ImportClipsAskExportCollectFiles", Localize.Dialog_ImportClipsAskExportCollectFiles_BA3DBE0CB1F5483DB53C1121C7CB440E
									, MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					ExportFileFormatSmartControl.PeristentTargetMode = ExportFileFormatSmartControl.TargetMode.CollectFiles;
				}
					
				// The scene detection path raises the started event, then runs one dialog per file
				// and stops at the first one that fails or is cancelled. Its result is not checked
				// here.
				if(detectScene)
				{
					OnSceneDetectionStarted(EventArgs.Empty);
					AddMediaBySceneDetection(fileNames);
				}
				else
				{
					using (new WaitCursorSpan())
					{
						MediaBinSource.AddMediaRange(fileNames);
					}
				}
				// Reached only when the import did not throw; clearing the reference keeps the
				// finally block from aborting a group that is already closed.
				if(parenthese != null)
				{
					parenthese.Close();
					parenthese.Dispose();
					parenthese = null;
				}
			}
			catch(Exception exc)
			{
				// Exceptions are logged and swallowed, so callers get no sign that the import
				// failed.
				Medulla.VerboseException(exc);
			}
			finally
			{
				if(parenthese != null)
				{
					parenthese.Abort();
					parenthese.Dispose();
				}
			}
		}
	}
	/// <summary>
	/// Uses the configured UseSceneDetection flag.
	/// </summary>
	public void AutoImportMedia(string[] fileNames)
	{
		this.AutoImportMedia(fileNames, UseSceneDetection);
	}

	public void AutoImportMediaFolder(IEnumerable<string> dirNames, bool detectScene)
	{
		MedullaUndoServiceComponentClr.Parenthese parenthese = null;
		// Saved so the finally block can restore the title after it has been used as progress
		// text.
		var oldTitleText = ApplicationMainForm?.Text;
		using(var disposable = new WaitCursorSpan())
		{
			try
			{
				List<string> fileNames = new List<string>();
				List<string> movieFileNames = new List<string>();

				Medulla.VerboseEvent("RibbonMediaTranscodeUIGrearComponent::AutoImportMediaFolder");

				if(UndoService != null)
					parenthese = UndoService.OpenDialogParenthese("Import Media Folder(s)");

				if(ApplicationMainForm != null)
				{
					ApplicationMainForm.Text = "Scanning files ...";
					ApplicationMainForm.Update();
				}

				// First pass: the last argument is the inverse of ImportFolderAsSequences. Loose
				// images go to fileNames and movies to movieFileNames.
				foreach(var dirName in dirNames)
				{
					MediaServiceComponent.CollectSubFolderMediaFiles(dirName, fileNames, movieFileNames, !ImportFolderAsSequences);
				}

				// The retry passes true for the last argument, which differs from the first pass
				// only when ImportFolderAsSequences is set.
				if(movieFileNames.Count == 0 && fileNames.Count == 0)
				{
					// dirs wo imgsequenz und lone image
					// z.b. bei sortierte gemixte folders
					foreach(var dirName in dirNames)
					{
						MediaServiceComponent.CollectSubFolderMediaFiles(dirName, fileNames, movieFileNames, true);
					}
				}
				// Loose images are added as one range only when sequence import is off; otherwise
				// the progress title is just cleared.
				if(fileNames.Count != 0 && !ImportFolderAsSequences)
				{
					if(ApplicationMainForm != null)
					{
						ApplicationMainForm.Text = string.Format("Importing {0} Images ...", fileNames.Count);
						ApplicationMainForm.Update();
					}
					MediaBinSource.AddMediaRange(fileNames, true, false, false);
				}
				else
				{
					if(ApplicationMainForm != null)
					{
						ApplicationMainForm.Text = "";
						ApplicationMainForm.Update();
					}
				}
				// With sequence import on and no movies found, each folder itself is added as one
				// media item. When movies are found, only the movies are added and the folders are
				// not.
				if(movieFileNames.Count == 0 && ImportFolderAsSequences)
				{
					foreach(var dirName in dirNames)
					{
						MediaBinSource.AddMedia(dirName);
					}
				}
				else if(movieFileNames.Count != 0)
				{
					if(detectScene)
					{
						AddMediaBySceneDetection(movieFileNames.ToArray());
					}
					else
					{
						foreach(var movieFile in movieFileNames)
						{
							MediaBinSource.AddMedia(movieFile);
						}
					}
				}

				// Makes sure a caret clip exists after import by taking the first selected clip
				// when none is set.
				if(MediaBinSource.CaretClip == null && MediaBinSource.SelectedClips.Count > 0)
				{
					MediaBinSource.CaretClip = MediaBinSource.SelectedClips[0];
				}

				if(parenthese != null)
				{
					parenthese.Close();
					parenthese.Dispose();
					parenthese = null;
				}
			}
			catch(Exception exc)
			{
				Medulla.VerboseException(exc);
			}
			finally
			{
				if(parenthese != null)
				{
					parenthese.Abort();
					parenthese.Dispose();
				}

				// Restores the title only if the main form had one when the import began; the
				// "Scanning" text is otherwise left in place.
				if(ApplicationMainForm != null && oldTitleText != null)
				{
					ApplicationMainForm.Text = oldTitleText;
				}
			}
		}
	}

	public void AutoImportMediaFolder(string dirName, bool detectScene)
	{
		AutoImportMediaFolder(new string[] { dirName }, detectScene);
	}

	/// <summary>
	/// Despite its name, the parameter holds a single folder; the configured UseSceneDetection flag
	/// is applied.
	/// </summary>
	public void AutoImportMediaFolder(string dirNames)
	{
		AutoImportMediaFolder(dirNames, UseSceneDetection);
	}

	/// <summary>
	/// Playback is stopped before the dialog opens; Cancel imports nothing.
	/// </summary>
	public void OpenImportMediaDialog(bool detectScene)
	{
		MediaPlayback?.Stop();
		if(this.openMediaFileDialog.ShowDialog() == DialogResult.OK)
			AutoImportMedia(openMediaFileDialog.FileNames, detectScene);
	}

	/// <summary>
	/// UpdateSceneDetectionState runs before UseSceneDetection is read, so the flag passed on is
	/// the one it leaves behind.
	/// </summary>
	public void OpenImportMediaDialog()
	{
		UpdateSceneDetectionState();
		OpenImportMediaDialog(UseSceneDetection);
	}

	/// <summary>
	/// Uses the single-folder overload, so the configured scene detection flag applies.
	/// </summary>
	public void OpenImportFolderMediaDialog()
	{
		MediaPlayback?.Stop();
		if(this.openMediaFolderBrowserDialog.ShowDialog() == DialogResult.OK)
			AutoImportMediaFolder(openMediaFolderBrowserDialog.SelectedPath);
	}

	/// <summary>
	/// The localized text is split at a newline or '|', and each part is trimmed. Text "A|B" gives
	/// comment "A" and button "B". A missing part leaves the "?!?" placeholder shown.
	/// </summary>
	public OverlayButtonControl CreateImportMediaOverlayButton()
	{
		var parts = Localize.Button_DropMediaOrClick_83B0D10AABEE4F788691103538F0BE36.Split('\n', '|');
		var result = new OverlayButtonControl
		{
			Dock = DockStyle.Top,
			CommentText = "?!?",
			ButtonText = "?!?",
			ButtonImage = Properties.Resources.Flat_add_file_s32
		};

		if (parts.Length >= 1)
			result.CommentText = parts[0].Trim();
		if(parts.Length >= 2)
			result.ButtonText = parts[1].Trim();


		// Clicking the overlay opens the same import dialog as the menu, including the scene
		// detection state update.
		result.Click += FrameViewOverlayControl_Click;
		return result;
	}

	private void FrameViewOverlayControl_Click(object sender, EventArgs e)
	{
		this.OpenImportMediaDialog();
	}


	/// <summary>
	/// The form adds its results to MediaBinSource through TargetBin. The method returns false when
	/// the media cannot be opened or the dialog does not end with OK. The form is disposed in every
	/// case.
	/// </summary>
	public bool AddMediaBySceneDetection(string fileName)
	{
		using(var form = new FormSceneDetection())
		{
			form.TargetBin = this.MediaBinSource;
			if(!form.OpenMedia(fileName))
				return false;
			if(form.ShowDialog(this.ApplicationMainForm) != DialogResult.OK)
				return false;
		}
		return true;
	}

	/// <summary>
	/// Stops at the first file that fails or is cancelled, so later files are not processed; an
	/// empty array returns true.
	/// </summary>
	public bool AddMediaBySceneDetection(string[] fileNames)
	{
		foreach(var fileName in fileNames)
		{
			if(!AddMediaBySceneDetection(fileName))
				return false;
		}
		return true;
	}

	/// <summary>
	/// When delayed, the form opens on the timer's tick. Otherwise the tick handler is called at
	/// once with a null sender.
	/// </summary>
	public void OpenUnlockForm(bool delayed)
	{
		if(delayed)
		{
			unlockTimer.Start();
		}
		else
		{
			UnlockTimer_Tick(null, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Cuts the caret clip at the playhead. With cut in 10 and out 50, a playhead at 5 moves the in
	/// point to 5 and beeps, and a playhead at 60 moves the out point to 60 and beeps. A playhead
	/// at 30 splits the clip. A playhead at exactly 50 only beeps, and one at exactly 10 beeps
	/// without changing anything. With no caret clip, nothing happens.
	/// </summary>
	public void CutAndAddClip()
	{
		if(this.MediaBinSource == null)
			throw new NullReferenceException("MediaBinSource");

		if(this.MediaProperty == null)
			throw new NullReferenceException("MediaProperty");

		using (new WaitCursorSpan())
		{
			if(this.MediaBinSource.CaretClip != null)
			{
				var scl = this.MediaProperty.ClippedStdLevel;

				TimeCode oldInPoint = scl.CutInTimeCode;
				TimeCode oldOutPoint = scl.CutOutTimeCode;
				TimeCode newInPoint = this.MediaProperty.MediaTimeCode;

				if(newInPoint <= oldInPoint)
				{
					this.MediaProperty.SetInOut(newInPoint, oldOutPoint);
					System.Media.SystemSounds.Beep.Play();
				}
				else if(newInPoint > oldOutPoint)
				{
					this.MediaProperty.SetInOut(oldInPoint, newInPoint);
					System.Media.SystemSounds.Beep.Play();
				}
				else if(oldInPoint < oldOutPoint && newInPoint < oldOutPoint)
				{
					// Split case for a playhead at 30: the cut is set to 10–30, then
					// DuplicateCaretClip gets bounds 10–50, then the cut becomes 30–50 and the
					// playhead is placed at 30. Trimming is set first and is not reset in this
					// method.
					this.MediaProperty.Trimming = true;
					this.MediaProperty.SetCutInOut(oldInPoint, newInPoint);
					this.MediaBinSource.DuplicateCaretClip(true, true, TimeBounds.FromFromAbsValue(oldInPoint, oldOutPoint));
					this.MediaProperty.SetCutInOut(newInPoint, oldOutPoint);
					this.MediaProperty.MediaTimeCode = newInPoint;
				}
				else
				{
					System.Media.SystemSounds.Beep.Play();
				}
			}
		}
	}
	#endregion

	#region Public Methods
	/// <summary>
	/// Falls back to ".prj" when no project manager is attached.
	/// </summary>
	string[] GetProjectOpenSuffixes()
	{
		if(ProjectManager != null)
			return ProjectManager.OpenDialogFileSuffixes;
		return new string[] { ".prj" };
	}
	/// <summary>
	/// Path.GetExtension returns the extension with its dot, so suffixes must include the dot, and
	/// the comparison ignores case. An empty name, null suffixes or a name without an extension
	/// gives false.
	/// </summary>
	static bool CheckProjectFileName(string fileName, string[] suffixes)
	{
		if(!string.IsNullOrEmpty(fileName))
		{
			if(suffixes != null)
			{
				string ext = System.IO.Path.GetExtension(fileName);
				if(!string.IsNullOrEmpty(ext))
				{
					foreach(var suffix in suffixes)
					{
						if(string.Equals(ext, suffix, StringComparison.InvariantCultureIgnoreCase))
							return true;
					}
				}
			}
		}
		return false;
	}
	bool CheckProjectFileName(string fileName)
	{
		return CheckProjectFileName(fileName, GetProjectOpenSuffixes());
	}

	/// <summary>
	/// Each ';' entry of the pattern loses a leading '*'. Entries of one character or fewer are
	/// skipped. For example, "*.mp4" becomes ".mp4" and matches "clip.MP4".
	/// </summary>
	static bool CheckMediaFileName(string fileName)
	{
		string ext = System.IO.Path.GetExtension(fileName);
		if(!string.IsNullOrEmpty(ext))
		{
			foreach(var filter in MedullaMedia.MediaSuffixPattern.Split(';'))
			{
				string suffix = filter;
				if (suffix.Length > 1)
				{
					if (suffix[0] == '*')
						suffix = suffix.Substring(1);

					if (string.Equals(ext, suffix, StringComparison.InvariantCultureIgnoreCase))
						return true;
				}
			}
		}
		return false;
	}

	#endregion
	#region Implementation

	/// <summary>
	/// No export path starts unless every check in PrepareMediaExport has passed.
	/// </summary>
	bool PerformExport()
	{
		if(!PrepareMediaExport())
			return false;

		if(UseMediaExport2021)
			return PerformMediaExport2021();
		return PerformDirectMediaExport();
	}

	bool PerformMediaExport2021()
	{
		// An OK result from the modal dialog counts as a started export, and the exported media
		// window is shown.
		bool hasStarted = (PropPageExportFileFormat2021.ShowModalDialog(ApplicationMainForm, MediaTranscodeService) == DialogResult.OK);
		if(hasStarted)
			ShowExportedMediaWindow();
		return hasStarted;
	}

	bool PerformDirectMediaExport()
	{
		string fileName = null;
		bool hasStarted = false;
		try
		{
			// In single-files mode no name is asked for, and Start receives null. In monolithic
			// mode, cancelling the save dialog returns false before Start is called.
			if (!MediaTranscodeService.CreateSingleFiles)
			{
				// Get File Name
				fileName = GetMonolithicExportFileName();
				if (string.IsNullOrEmpty(fileName))
					return false;
			}

			hasStarted = MediaTranscodeService.Start(fileName);
			if(hasStarted)
				ShowExportedMediaWindow();
		}
		finally
		{
		}

		return hasStarted;
	}

    public enum TryoutBehavior { None, DurationRestriction, Blocking }

    /// <summary>
    /// Returns true only when the export may proceed. Every false return has already shown the user
    /// a message or dialog, so callers should just abort.
    /// </summary>
    private bool PrepareMediaExport()
    {
      if (MediaTranscodeService == null)
        throw new ArgumentNullException(SYMBOL.NAME(() => MediaTranscodeService));
      if (MediaBinTarget == null)
        throw new ArgumentNullException(SYMBOL.NAME(() => MediaBinTarget));
      if (MediaBinSource == null)
        throw new ArgumentNullException(SYMBOL.NAME(() => MediaBinSource));

      string DialogTitle = Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8;
      string DialogMessage = Localize.Dialog_ExportRestrict2Sec_122804FB4FC14355935B420C9E9613BC;
      string TranscoderNotInstalled = Localize.Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC;

      // Ensure that the source player has been stopped
      if (MediaPlayback != null)
        MediaPlayback.Stop();

      // Clear the media bin for the export process
      MediaBinTarget.ClearBin(true);

      if (MediaSingletonComponent.Singleton == null)
        throw new ArgumentNullException(SYMBOL.NAME(() => MediaSingletonComponent.Singleton));
      // The check for an installed transcoder comes before the export-enabled and licence checks,
      // so a missing codec install is always reported first. The target bin has already been
      // cleared by this point even when false is returned.
      if (!MedullaMedia.HasInstalledMediaTranscoder())
      {
        // When no transcoder is installed, show a notification and maybe ask the user for the recommended codecs list.
        MessageBox.Show(TranscoderNotInstalled, DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        MediaSingletonComponent.Singleton.PerformInstallRecommendedCodecs();
        return false;
      }

      if (!MediaBinSource.ExportMediaEnabled)
      {
        ShowExportMediaDisabled();
        return false;
      }

      // With TryoutBehavior.None, tryout is always forced off, so only the extended-feature check
      // below can turn it on again.
      if (Tryout == TryoutBehavior.None)
      {
        // The licensing system does not support the concept of tryout limitations.
        // Therefore ensure that tryout is off.
        (MediaTranscodeService as MediaTranscodeServiceComponent).TryoutMode = false;
      }
      else
      {
        // Update tryout mode, because user might just have unlocked the app which was still in tryout
        if (ApplicationService != null)
          MediaTranscodeService.TryoutMode = !FormUnlock.IsUnlocked(ApplicationService);
      }

      // Check extended export
      String reqFeature;
      // When extended export features are required but not licensed, tryout mode is forced on even
      // if the app is unlocked. With BlockUnlicenedExtendedExport set, the export is refused here;
      // otherwise it goes on under the tryout rules below.
      if (OnExportRequiresExtendedLiz(out reqFeature) && !ShowDialogIfNoExtended(reqFeature))
      {
        // We need to assume tryout enabled in case extended export features are not allowed.
        (MediaTranscodeService as MediaTranscodeServiceComponent).TryoutMode = true;
        if (BlockUnlicenedExtendedExport)
          return false;
      }

      // TryoutMode here reflects the last write above: forced off for None, set from the unlock
      // state, or forced on by the extended-feature check. DurationRestriction only warns and
      // still returns true, while Blocking refuses the export.
      if (MediaTranscodeService.TryoutMode)
      {
        switch (Tryout)
        {
          case TryoutBehavior.DurationRestriction:
            MessageBox.Show(DialogMessage, DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            break;
          case TryoutBehavior.Blocking:
            MessageBox.Show("Export is blocked in tryout mode", DialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
          default: break;
        }
      }
     
      return true;
    }
	/// <summary>
	/// Returns true only when the build has expired and ExpireAction is 0. With expiry enabled, a
	/// missing main form throws even before the date is checked.
	/// </summary>
	bool PerformExpire()
	{
		if(!ExpireEnabled)
			return false;

		bool forceClose = false;

		if(ApplicationMainForm == null)
			throw new NullReferenceException("ApplicationMainForm");

		// DateTime.Today is midnight, so the build still works on ExpireDate itself and expires
		// from the following day.
		if(DateTime.Today > ExpireDate)
		{
			if(!string.IsNullOrEmpty(ExpireURL))
			{
				try
				{
					// A failure to open the page is only logged, and the expiry message still
					// follows.
					Process.Start(ExpireURL);
				}
				catch(Exception exc)
				{
					Medulla.VerboseException(exc);
				}
			}

			// The caption becomes the public name, then the configuration in parentheses when one
			// exists, then the version, joined by two spaces each.
			var configuation = FormAbout.AssemblyConfiguration;
			if(string.IsNullOrEmpty(configuation))
			{
				configuation = "";
			}
			else
			{
				configuation = "  (" + configuation + ")";
			}

			var version = FormAbout.AssemblyVersion;

			MessageBox.Show("Usage time has expired!\r\n\r\nPlease contact melveLia (service@vendor.example)\r\nor install an update."
							, PublicAppName + configuation + "  " + version.ToString()
							, MessageBoxButtons.OK
							, MessageBoxIcon.Error);
			// Sets both the shared ForceCloseApp flag and the return value.
			if(ExpireAction == 0)
			{
				ForceCloseApp = true;
				forceClose = true;
			}

			// Opened after the message for every expired build, whatever ExpireAction is.
			try
			{
				Process.Start("https://www.vendor.example");
			}
			catch(Exception exc)
			{
				Medulla.VerboseException(exc);
			}
		}
		return forceClose;
	}

	void PerformPublish()
	{
	}

	/// <summary>
	/// The result of PerformExport is discarded.
	/// </summary>
	void PerformExportPublish()
	{
		PerformExport();
	}

	/// <summary>
	/// Pre-fills the save dialog with the last used name, changed to the suffix of the current
	/// container format. Cancel returns null.
	/// </summary>
	string GetMonolithicExportFileName()
	{
		string ext = MediaTranscodeServiceComponent.SuffixOf(MediaTranscodeService.VideoContainerFormat);
		saveExportFileDialog.Filter = MediaTranscodeServiceComponent.FileDialogFilterTextOf(MediaTranscodeService.VideoContainerFormat);

		string fileName = System.IO.Path.Combine(saveExportFileDialog.InitialDirectory, saveExportFileDialog.FileName);
		if(!string.IsNullOrEmpty(ext))
		{
			fileName = System.IO.Path.ChangeExtension(fileName, ext);
		}
		
		if(!string.IsNullOrEmpty(fileName))
		{
			saveExportFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(fileName);
			saveExportFileDialog.FileName = System.IO.Path.GetFileName(fileName);
		}
			
		// After OK, FileName normally holds a full path, and Path.Combine returns a rooted second
		// argument unchanged. "C:\out" plus "C:\out\a.avi" with suffix ".mp4" gives
		// "C:\out\a.mp4".
		if(this.saveExportFileDialog.ShowDialog() == DialogResult.OK)
		{
			fileName = System.IO.Path.Combine(saveExportFileDialog.InitialDirectory, saveExportFileDialog.FileName);
			if(!string.IsNullOrEmpty(ext))
			{
				fileName = System.IO.Path.ChangeExtension(fileName, ext);
			}
			// Stored back so that the next export opens at this folder and name.
			saveExportFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(fileName);
			saveExportFileDialog.FileName = System.IO.Path.GetFileName(fileName);
			return fileName;
		}
		return null;
	}
	#endregion
}
}
