/*
 * Prepares and guards media export, asks for the export file path, enforces a usage expiry date,
 * loads media and project files named on the command line, adds About, Help, Tutorial, News,
 * undo/redo and update buttons to the ribbon, and finds localized files such as the help file.
 * Export preparation stops playback and clears the target bin, then runs codec, enable and licence
 * checks, returning false to refuse. Both startup loaders read the process command line, skipping
 * the program path and any argument starting with '-'. The localized lookup tries four folder
 * layouts in a fixed order, each with a chain of culture names, and returns the full path of the
 * first file that exists.
 */
using melveLia.MedullaClr.MediaClr.FormControls;
using melveLia.MedullaClr.MediaClr.Krypton.Properties;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.Service.Properties;
using melveLia.pApplication;
using melveLia.pProject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using melveLia.pSystemClr;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Workspace;
using ComponentFactory.Krypton.Navigator;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
  public partial class RibbonMediaTranscodeUIGrearComponent : Component, ISupportInitialize, IAppKeyCodeHandler
  {
	/// <summary>
	/// Missing services throw. Failed checks return false after showing a message. Order matters,
	/// because playback is stopped and the target bin is cleared before the codec, enabled and
	/// licence checks run.
	/// </summary>
	bool PrepareMediaExport()
	{
		if(MediaTranscodeService == null)
			throw new NullReferenceException("MediaTranscodeService");

		if(MediaBinTarget == null)
			throw new NullReferenceException("MediaBinTarget");

		if(MediaBinSource == null)
			throw new NullReferenceException("MediaBinSource");

		string title = Localize.Title_Information_58C9BE9A8F304891AFA16494DC05C8D8;
		string restrictionMsg = Localize.Dialog_ExportRestrict2Sec_122804FB4FC14355935B420C9E9613BC;
		string nocodMsg = Localize.Dialog_CodecsNotInstalled_2556C00438DF448CAB9716ECA5798DBC;

		MediaPlayback?.Stop();

		// Cleared before any check can refuse, so a refused export still leaves the target bin
		// empty.
		MediaBinTarget.ClearBin(true);

		// The singleton is checked only after playback has stopped and the bin has been cleared,
		// so a missing singleton throws with the target already emptied.
		if(MediaSingletonComponent.Singleton == null)
			throw new NullReferenceException("MediaSingletonComponent.Singleton");


		// Check for codecs
		if(!MedullaMedia.HasInstalledMediaTranscoder())
		{
			MessageBox.Show(nocodMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			// After the warning, the recommended codec install is started, and this attempt is
			// abandoned either way.
			MediaSingletonComponent.Singleton.PerformInstallRecommendedCodecs();
			return false;
		}


		// A source bin with export disabled refuses the export after ShowExportMediaDisabled has
		// reported it.
		if(!MediaBinSource.ExportMediaEnabled)
		{
			ShowExportMediaDisabled();
			return false;
		}


		// Without an application service and no Licensed setting, TryoutMode keeps whatever value
		// it already had.
		if(Tryout == TryoutBehavior.Licensed)
			MediaTranscodeService.TryoutMode = false;
		else if(ApplicationService != null)
			MediaTranscodeService.TryoutMode = FormUnlock.IsUnlocked(ApplicationService) == false;

		// OnExportRequiresExtendedLiz fills optionalLiz, which is passed to ShowDialogIfNoExtended
		// only when an extended licence is required.
		string optionalLiz;
		// If the extended licence dialog returns false, tryout mode is forced even for licensed
		// builds. BlockUnlicenedExtendedExport then refuses the export entirely.
		if(this.OnExportRequiresExtendedLiz(out optionalLiz))
		{
			if(!ShowDialogIfNoExtended(optionalLiz))
			{
				MediaTranscodeService.TryoutMode = true;
				if(BlockUnlicenedExtendedExport)
				{
					return false;
				}
			}
		}

		// Tryout mode can be set here even under Licensed, through the extended licence step. In
		// that case neither switch case matches and the export proceeds with no message.
		if(MediaTranscodeService.TryoutMode == true)
		{
			// DurationRestriction warns and continues, Blocking warns and refuses, and any other
			// Tryout value falls through to return true without a message.
			switch(Tryout)
			{
			case TryoutBehavior.DurationRestriction:
			{
				MessageBox.Show(restrictionMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				break;
			}
			case TryoutBehavior.Blocking:
			{
				MessageBox.Show("Export is blocked in tryout mode", title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			}
		}

		return true;
	}

    /// <summary>
    /// Returns false straight away when ExpireEnabled is off, before the main form check, so a null
    /// main form throws only when expiry is enabled. The result is true only when the date has
    /// passed and ExpireAction is 0. Today is midnight of the current date, so on the expiry day
    /// itself the check does not fire and expiry begins on the following day.
    /// </summary>
    private bool PerformExpire()
    {
      if (!ExpireEnabled)
        return false;
      bool closeApplication = false;

      if (ApplicationMainForm == null)
        throw new ArgumentNullException(SYMBOL.NAME(() => ApplicationMainForm));

      if (DateTime.Today > ExpireDate)
      {
        // Open website
        if (!string.IsNullOrEmpty(ExpireURL))
        {
          // A failed browser launch is logged and ignored, so the expiry message is still shown.
          try
          {
            Process.Start(ExpireURL);
          }
          catch (Exception ex)
          {
            Medulla.VerboseException(ex);
          }
        }

        // Prepare version strings
        string verconf = melveLia.MedullaClr.MediaClr.Service.FormAbout.AssemblyConfiguration;
        // verconf becomes either empty or a parenthesised suffix for the caption. For example, a
        // configuration of Beta gives "  (Beta)" between PublicAppName and the version number.
        if (String.IsNullOrEmpty(verconf)) verconf = "";
        else verconf = "  (" + verconf + ")";
        Version verno = melveLia.MedullaClr.MediaClr.Service.FormAbout.AssemblyVersion;

        MessageBox.Show("Usage time has expired!" + "\r\n\r\nPlease contact melveLia (service@vendor.example)\r\nor install an update.", PublicAppName + verconf + "  " + verno.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);

        // Close application
        if (ExpireAction == 0)
        {
          // Only ExpireAction 0 asks for closing. Any other value shows the message and opens the
          // pages, and the method returns false.
          ForceCloseApp = true;
          closeApplication = true;
        }

        try
        {
          // This second page is opened whether or not ExpireURL was set and whether or not the
          // first launch succeeded.
          Process.Start(@"https://www.vendor.example");
        }
        catch (Exception ex)
        {
          Medulla.VerboseException(ex);
        }
      }

      return closeApplication;
    }

    private void PerformPublish()
    {

    }

    private void PerformExportPublish()
    {
      PerformExport();
    }

    /// <summary>
    /// Shows the save dialog with the filter and extension of the current VideoContainerFormat and
    /// returns the chosen full path, or null on cancel. The dialog's InitialDirectory and FileName
    /// are written back, so the next call starts from the last choice.
    /// </summary>
    private string GetMonolithicExportFileName()
    {
      // Source suffix
      String renderingSuffix = melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.SuffixOf(MediaTranscodeService.VideoContainerFormat);

      // Translate file dialog filter
      saveExportFileDialog.Filter = melveLia.MedullaClr.MediaClr.Service.MediaTranscodeServiceComponent.FileDialogFilterTextOf(MediaTranscodeService.VideoContainerFormat);

      // Suggest full path file name
      String fullPathFileName = System.IO.Path.Combine(saveExportFileDialog.InitialDirectory, saveExportFileDialog.FileName);

      // The container suffix replaces any existing extension. For example, InitialDirectory C:\Out
      // with FileName clip.avi and suffix mp4 suggests C:\Out\clip.mp4. Path.ChangeExtension adds
      // the dot if the suffix lacks one.
      if (!String.IsNullOrEmpty(renderingSuffix))
        fullPathFileName = System.IO.Path.ChangeExtension(fullPathFileName, renderingSuffix);

      // Initialize settings
      if (!String.IsNullOrEmpty(fullPathFileName))
      {
        // Splitting the path back into folder and name makes the dialog open in the suggested
        // folder with the corrected name.
        saveExportFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(fullPathFileName);
        saveExportFileDialog.FileName = System.IO.Path.GetFileName(fullPathFileName);
      }

      // Show dialog
      if (saveExportFileDialog.ShowDialog() == DialogResult.OK)
      {
        // Recalculate full path file name

        fullPathFileName = System.IO.Path.Combine(saveExportFileDialog.InitialDirectory, saveExportFileDialog.FileName);

        // After OK, FileName holds a rooted path, so Path.Combine returns it unchanged. Whatever
        // extension the user typed is then replaced by the container's suffix.
        if (!String.IsNullOrEmpty(renderingSuffix))
          fullPathFileName = System.IO.Path.ChangeExtension(fullPathFileName, renderingSuffix);

        // Store back
        saveExportFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(fullPathFileName);
        saveExportFileDialog.FileName = System.IO.Path.GetFileName(fullPathFileName);

        return fullPathFileName;
      }
      else
      {
        return null;
      }
    }

    /// <summary>
    /// Index 0 of GetCommandLineArgs is the program path, so the loop starts at 1.
    /// </summary>
    private void LoadStartupMediaFromArgs()
    {
      if (MediaBinSource == null)
        throw new ArgumentNullException(SYMBOL.NAME(() => MediaBinSource));

      List<String> startupFilesList = new List<string>();

      // Get selected file(s)
      String[] startupFiles = System.Environment.GetCommandLineArgs();

      // Matche paths and stuff
      for (int i = 1; i < startupFiles.Length; i++)
      {
        if (!String.IsNullOrEmpty(startupFiles[i]))
        {
          // Arguments beginning with '-' are treated as switches and skipped.
          if (startupFiles[i][0] != '-')
          {
            String fullFilePath = startupFiles[i];
            String fileSuffix = System.IO.Path.GetExtension(fullFilePath);

            bool addFile = false;

            // An argument without an extension is kept only when it is rooted. This lets absolute
            // folder paths through, while relative names without an extension are dropped.
            if (String.IsNullOrEmpty(fileSuffix))
            {
              if (System.IO.Path.IsPathRooted(fullFilePath))
                addFile = true;
            }
            else
            {
              // Each ';'-separated entry of MediaSuffixPattern loses its first character before
              // the comparison. For example, an entry "*.mp4" becomes ".mp4", which matches
              // GetExtension's dotted result regardless of case.
              foreach (String mediaSuffixFilter in MedullaMedia.MediaSuffixPattern.Split(';'))
              {
                String mediaSuffix = mediaSuffixFilter.Substring(1);

                if (String.Equals(fileSuffix, mediaSuffix, StringComparison.InvariantCultureIgnoreCase))
                {
                  addFile = true;
                  break;
                }
              }
            }

            if (addFile)
            {
              // Only paths that exist as a file or a directory are collected, and all of them are
              // handed over in a single AddMediaRange call.
              if (System.IO.File.Exists(fullFilePath) || System.IO.Directory.Exists(fullFilePath))
                startupFilesList.Add(fullFilePath);
            }
          }
        }
      }

      // Add to source
      if (startupFilesList.Count > 0)
      {
        MediaBinSource.AddMediaRange(startupFilesList);
      }
    }

    private void LoadStartupProjectFromArgs()
    {
      if (ProjectManager == null)
        throw new ArgumentNullException(SYMBOL.NAME(() => ProjectManager));

      // Get suffixes
      String[] projectOpenSuffixes = GetProjectOpenSuffixes();
      List<String> projectFilesList = new List<string>();

      // Get selected file(s)
      String[] cmdFiles = System.Environment.GetCommandLineArgs();

      // Filter paths and files
      for (int i = 1; i < cmdFiles.Length; i++)
      {
        if (!String.IsNullOrEmpty(cmdFiles[i]))
        {
          if (cmdFiles[i][0] != '-')
          {
            String fullFilePath = cmdFiles[i];

            // Unlike the media loader, this loader accepts no directories. The path must be an
            // existing file that CheckProjectFileName accepts against the suffixes from
            // GetProjectOpenSuffixes.
            if (System.IO.File.Exists(fullFilePath) && CheckProjectFileName(fullFilePath, projectOpenSuffixes))
              projectFilesList.Add(fullFilePath);
          }
        }
      }

      // Need recent list
      if ((projectFilesList.Count > 0) && (ProjectManager.RecentNames.Count == 0))
        ProjectManager.LoadRecentName();

      // Open file(s)
      if (projectFilesList.Count == 1)
        ProjectManager.InteractiveLoadProjectFile(projectFilesList[0], false);
      else
      if (projectFilesList.Count > 1)
      {
        // Several project files start a new project and are appended in argument order. A single
        // file is loaded directly, and with none nothing is opened. Before either, the recent
        // names are loaded if the list is still empty.
        ProjectManager.InteractiveNewProject();
        foreach (String fullFilePath in projectFilesList)
          ProjectManager.InteractiveAppendProjectFile(fullFilePath);
      }
    }

    /// <summary>
    /// Copies the ribbon check button's state into UseSceneDetection. Without a button the current
    /// value is kept.
    /// </summary>
    private void UpdateSceneDetectionState()
    {
      if (RibbonSceneDetectionCheckButton != null)
      {
        UseSceneDetection = RibbonSceneDetectionCheckButton.Checked;
      }
    }

    /// <summary>
    /// Like the other ribbon creators, this returns without effect when Ribbon is null. The icon is
    /// scaled with RibbonButtonSpecsPadding and RibbonButtonSpecsSize for the display's pixel
    /// density.
    /// </summary>
    private void CreateRibbonAboutButton()
    {
      if (Ribbon == null)
        return;

      ButtonSpecAny buttonSpecAny = new ButtonSpecAny()
      {
        Image = FormControls.HighDpiSupport.ToPixelDisplay(RibbonButtonSpecsPadding,
                                                            RibbonButtonSpecsSize,
                                                            Resources.Flat_info_s32)
      };
      buttonSpecAny.Click += AboutButtonSpecAny_Click;

      Ribbon.ButtonSpecs.Add(buttonSpecAny);
    }

    private void AboutButtonSpecAny_Click(object sender, EventArgs e)
    {
      Medulla.VerboseEvent(SYMBOL.LOC(), "Ribbon: AboutButton_Click");
      // The click is logged before the null check, so a missing main form is still logged before
      // the exception.
      if (ApplicationMainForm == null)
        throw new ArgumentNullException(SYMBOL.NAME(() => ApplicationMainForm));

      FormAbout.ShowModalDialog(ApplicationMainForm, ApplicationService);
    }

    private void CreateRibbonHelpButton()
    {
      if (Ribbon == null)
        return;

      ButtonSpecAny buttonSpecAny = new ButtonSpecAny()
      {
        Image = FormControls.HighDpiSupport.ToPixelDisplay(RibbonButtonSpecsPadding,
                                                            RibbonButtonSpecsSize,
                                                            Resources.Flat_help_s32)
      };
      buttonSpecAny.Click += HelpButtonSpecAny_Click;

      Ribbon.ButtonSpecs.Add(buttonSpecAny);
    }

    private void HelpButtonSpecAny_Click(object sender, EventArgs e)
    {
      Medulla.VerboseEvent(SYMBOL.LOC(), "Ribbon HelpButton_Click");
      ShowHelp();
    }

    private void CreateRibbonTutorialButton()
    {
      if (Ribbon == null)
        return;

      ButtonSpecAny buttonSpecAny = new ButtonSpecAny()
      {
        Image = FormControls.HighDpiSupport.ToPixelDisplay(RibbonButtonSpecsPadding,
                                                            RibbonButtonSpecsSize,
                                                            Resources.Flat_lightbulb_s32),
        ToolTipBody = Localize.Standard_Tutorials_6BE3E196FAE0470EB1B6BA3A33E250D4,
        AllowInheritToolTipTitle = true
      };
      buttonSpecAny.Click += TutorialButtonSpecAny_Click;

      Ribbon.ButtonSpecs.Add(buttonSpecAny);
    }

    private void TutorialButtonSpecAny_Click(object sender, EventArgs e)
    {
      Medulla.VerboseEvent(SYMBOL.LOC(), "Ribbon: TutorialButton_Click");
      if (ApplicationMainForm == null)
        throw new ArgumentNullException(SYMBOL.NAME(() => ApplicationMainForm));

      
      ShowTutorialListWindow();
    }

    private void EmailButtonSpecAny_Click(object sender, EventArgs e)
    {
      Medulla.VerboseEvent(SYMBOL.LOC(), "EmailButtonSpecAny_Click");
      FormAbout.SendSupportEmail(ApplicationService);
    }

    /// <summary>
    /// The button is added hidden, with the FormClose palette style drawn in black, and is kept in
    /// mRibbonNewsButton.
    /// </summary>
    private void CreateRibbonNewsButton()
    {
      if (Ribbon == null)
        return;

      ButtonSpecAny buttonSpecAny = new ButtonSpecAny();
      buttonSpecAny.Click += NewsButtonSpecAny_Click;
      buttonSpecAny.AllowInheritToolTipTitle = true;
      buttonSpecAny.Visible = false;
      buttonSpecAny.ColorMap = Color.Black;
      buttonSpecAny.Style = PaletteButtonStyle.FormClose;

      buttonSpecAny.ToolTipBody = Localize.Standard_Messages_BF9E4A4012214ECD8BB2A4C91E5EB572;

      Ribbon.ButtonSpecs.Add(buttonSpecAny);

      this.mRibbonNewsButton = buttonSpecAny;
    }

    private void NewsButtonSpecAny_Click(object sender, EventArgs e)
    {
      Medulla.VerboseEvent(SYMBOL.LOC(), "NewsButton_Click");
      ShowNewsWindow();
    }
   
    /// <summary>
    /// Creates the Quick Access Toolbar undo and redo buttons, bound to Ctrl+Z and Ctrl+Y, and
    /// keeps them in mQATUndoButton and mQATRedoButton.
    /// </summary>
    private void CreateRibbonUndoButtons()
    {
      if (Ribbon == null)
        return;

      // Create
      mQATUndoButton = new KryptonRibbonQATButton();
      mQATRedoButton = new KryptonRibbonQATButton();

      // Images
      mQATUndoButton.Image = Resources.Flat_undo_s16;
      mQATRedoButton.Image = Resources.Flat_redo_s16;

      // Bind shortcut
      mQATUndoButton.ShortcutKeys = Keys.Control | Keys.Z;
      mQATRedoButton.ShortcutKeys = Keys.Control | Keys.Y;

      // Labels
      mQATUndoButton.Text = Localize.Button_Undo_EAF9C9C1FFF4450BBC907B1F4BA79E07;
      mQATRedoButton.Text = Localize.Button_Redo_AC24E51DC5424A208BE5232E184E9434;

      this.SetTooltipText(mQATUndoButton, Localize.ToolTip_Undo_BAB90D684CE949949B21F4263B6E5269);
      this.SetTooltipText(mQATRedoButton, Localize.ToolTip_Redo_1A518E004463414B8F589A0CD6073FF1);

      mQATUndoButton.Click += new EventHandler(QATUndoButton_Click);
      mQATRedoButton.Click += new EventHandler(QATRedoButton_Click);

      // Add to ribbon
      Ribbon.QATButtons.AddRange(new Component[] { mQATUndoButton, mQATRedoButton });
    }

    /// <summary>
    /// UndoService is read once into a local. If it is null, the click only shows the wait cursor,
    /// which the using block restores on exit, even if Undo throws.
    /// </summary>
    private void QATUndoButton_Click(object sender, EventArgs e)
    {
      Medulla.VerboseEvent(SYMBOL.LOC(), "Ribbon: UndoButton_Click");
      using (new WaitCursorSpan())
      {
        var undoService = UndoService;
        if (undoService == null)
          return;

        undoService.Undo();
      }
    }

    private void QATRedoButton_Click(object sender, EventArgs e)
    {
      Medulla.VerboseEvent(SYMBOL.LOC(), "Ribbon: RedoButton_Click");

      using (new WaitCursorSpan())
      {
        var undoService = UndoService;
        if (undoService == null)
          return;

        undoService.Redo();
      }
    }

    /// <summary>
    /// The update indicator is added hidden and kept in mUpdateAvailableButtonSpecAny.
    /// </summary>
    private void CreateRibbonUpdateAvailableButton()
    {
      if (Ribbon == null)
        return;

      this.mUpdateAvailableButtonSpecAny = new ButtonSpecAny()
      {
        Style = PaletteButtonStyle.Standalone,
        Image = Resources.Flat_downloading_updates_s16,
        Visible = false
      };

      Ribbon.ButtonSpecs.Add(mUpdateAvailableButtonSpecAny);
    }

    /// <summary>
    /// Builds a candidate path under the main assembly's folder according to mode. Mode 0 and any
    /// unknown value use Resources\loc\file, mode 1 uses loc\file, mode 2 uses file, and mode 3
    /// uses Resources\file. For example, mode 0 with loc "fr" and "help/x.chm" checks
    /// &lt;dir&gt;\Resources\fr\help\x.chm. Returns the full path if the file exists, otherwise
    /// null.
    /// </summary>
    private static String GetFileViaLoc(String fileName, String loc, int mode)
    {
      String mainLocationPath = System.IO.Path.GetDirectoryName(FormAbout.MainAssembly.Location);

      // Forward slashes become the platform separator, so callers can pass subfolder paths written
      // with '/'.
      fileName = fileName.Replace('/', System.IO.Path.DirectorySeparatorChar);

      switch (mode)
      {
        case 0:
        default:
          mainLocationPath = System.IO.Path.Combine(mainLocationPath, "Resources");
          mainLocationPath = System.IO.Path.Combine(mainLocationPath, loc);
          mainLocationPath = System.IO.Path.Combine(mainLocationPath, fileName);
          break;
        case 1:
          mainLocationPath = System.IO.Path.Combine(mainLocationPath, loc);
          mainLocationPath = System.IO.Path.Combine(mainLocationPath, fileName);
          break;
        case 2:
          mainLocationPath = System.IO.Path.Combine(mainLocationPath, fileName);
          break;
        case 3:
          mainLocationPath = System.IO.Path.Combine(mainLocationPath, "Resources");
          mainLocationPath = System.IO.Path.Combine(mainLocationPath, fileName);
          break;
      }
      
      if (System.IO.File.Exists(mainLocationPath))
      {
        try
        {
          System.IO.FileInfo fileInfo = new System.IO.FileInfo(mainLocationPath);
          return fileInfo.FullName;
        }
        catch (Exception ex)
        {
          // A FileInfo failure is logged, and the method falls through to return null.
          Medulla.DebugException(ex);
        }
      }

      return null;
    }

    /// <summary>
    /// Tries culture names from most to least specific: the two-letter ISO name, the two-letter
    /// language name, the UI culture name and its parent, then "en" and finally "de". The first hit
    /// wins. Modes 2 and 3 ignore loc, so every attempt in those modes checks the same path.
    /// </summary>
    private static String GetFileViaLoc(String fileName, int mode)
    {
      String result = null;

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, melveLia.pSystemClr.Localize.TwoLetterISOName, mode);

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, melveLia.pSystemClr.Localize.TwoLetterLanguageName, mode);

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, System.Threading.Thread.CurrentThread.CurrentUICulture.Name, mode);

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, System.Threading.Thread.CurrentThread.CurrentUICulture.Parent.Name, mode);

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, "en", mode);

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, "de", mode);

      return result;
    }

    /// <summary>
    /// Tries the modes in the order 0, 3, 1, 2, which means Resources\&lt;culture&gt;, then
    /// Resources, then &lt;culture&gt;, then the assembly folder itself. Returns null when nothing
    /// is found.
    /// </summary>
    public static String DetectLocalizedFileName(String fileName)
    {
      String result = null;

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, 0);

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, 3);

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, 1);

      if (String.IsNullOrEmpty(result))
        result = GetFileViaLoc(fileName, 2);

      return result;
    }

    /// <summary>
    /// A single string argument binds to the non-params overload. This overload returns the first
    /// name that resolves, or null when none resolves or the array is empty.
    /// </summary>
    public static String DetectLocalizedFileName(params String[] fileName)
    {
      foreach (String fileItem in fileName)
      {
        String result = DetectLocalizedFileName(fileItem);
        if (!String.IsNullOrEmpty(result))
          return result;
      }

      return null;
    }

    /// <summary>
    /// If no localized copy of HelpFileName is found, HelpNamespace is set to null.
    /// </summary>
    private void InitializeHelp()
    {
      // Initialize the help 
      if ((HelpProvider != null) && (!String.IsNullOrEmpty(HelpFileName)))
      {
        String localizedHelpFile = DetectLocalizedFileName(HelpFileName);
        HelpProvider.HelpNamespace = localizedHelpFile;
      }
    }
  }
}
