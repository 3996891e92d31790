/*
 * Configures a MediaTranscodeServiceComponent for export from a format picker, a target-mode drop
 * button and a target-location button, and keeps those choices in Medulla's application value
 * store. The control is set up through ISupportInitialize: EndInit builds the four mode menu
 * entries and refreshes everything, and until then the Initialized flag stops service changes from
 * touching the display. Load and Save copy the mode, folder, file name and both check boxes to and
 * from one stored value set, while AutoApplyTargetPath and drag-drop set them from a path. Export
 * runs PrepareExport, which writes the settings into the service, checks for target collisions and
 * probes write access, then starts the service. UpdateTragetLocationControls rebuilds captions,
 * the file count and tooltips from transcoders the service creates for the current settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.ExportClr;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
	public partial class ExportFileFormatSmartControl : UserControl, ISupportInitialize
	{
		#region Fields
		/// <summary>
		/// True outside a BeginInit/EndInit pair; while false, FileFormatService changes skip the
		/// display refresh and targetLocationButton clicks are ignored. It starts true so a control
		/// created without BeginInit acts as initialized.
		/// </summary>
		private bool Initialized = true;
		/// <summary>
		/// Nesting counter raised around Load, Save and AutoApplyTargetPath and restored in their
		/// finally blocks; targetLocationButton_Click acts only while it is zero.
		/// </summary>
		private int DisableNotifyCount;
		/// <summary>
		/// Stays null until a mode is selected after ConstructUI has registered the items;
		/// SelectedTargetMode then reports OnlyCaretFile.
		/// </summary>
		private TargetModeItem SelectedTargetModeItem;
		/// <summary>
		/// Set when the user confirms a file in the save dialog or by EnableSilentExport, and
		/// cleared when a mode is picked from the menu; while set, the file modes export to
		/// FileName without opening the save dialog again.
		/// </summary>
		private bool SilentExport;
		/// <summary>
		/// Filled by SetItem during ConstructUI. FindTargetModeItem searches only this list, so
		/// before EndInit every lookup returns null and setting SelectedTargetMode has no effect.
		/// </summary>
		private List<TargetModeItem> TargetModeItems = new List<TargetModeItem>();
		/// <summary>
		/// Menu entries in the same order as TargetModeItems; each entry's Tag holds its item,
		/// which is how the check mark is moved to the active mode.
		/// </summary>
		private List<KryptonContextMenuItem> TargetModeMenuItems = new List<KryptonContextMenuItem>();
		#endregion

		#region [PUB] TYPES: TargetMode
		/// <summary>
		/// The value is stored as a signed 32-bit integer, so the numbers here decide how
		/// previously saved settings are read back.
		/// </summary>
		public enum TargetMode : int
		{
			ToSourceFolder = 0,
			ToNewFolder = 1,
			CollectFiles = 2,
			OnlyCaretFile = 3,
		}
		#endregion

		#region MenuItems
		/// <summary>
		/// Couples one mode with the caption and icon shown in its menu entry and in the drop
		/// button.
		/// </summary>
		private class TargetModeItem
		{
			#region [R] Properties
			public TargetMode Mode { get; set; }
			public string Text { get; set; }
			public Image Image { get; set; }
			#endregion
		}
		#endregion

		#region Envars
		/// <summary>
		/// Keys in the persistent application store: the first names this control's value set, the
		/// others name its folder, file, date-stamp and work-area entries.
		/// </summary>
		private static readonly Guid EnvGrpID = new Guid("{3CA6214B-7E27-4dcf-9601-58C2592D0C60}");
		private static readonly Guid EnvFolderID = new Guid("{5FC4D25F-3A3B-4586-9951-A9935E44F8DF}");
		private static readonly Guid EnvFileID = new Guid("{DD0BB1CB-57C4-4ea8-B88B-A9C96DFF8D03}");
		private static readonly Guid EnvKeepDStampID = new Guid("{2D8AC707-B087-4f1a-893F-26ABA47F97FC}");
		private static readonly Guid EnvOnlyWorkareID = new Guid("{ACC90648-C562-42f9-9981-CC878EA7103A}");
		#endregion

		#region Construction
		/// <summary>
		/// Only the designer controls exist after construction; localized texts and the mode menu
		/// are added by EndInit.
		/// </summary>
		public ExportFileFormatSmartControl()
		{
			this.InitializeComponent();
			DisableNotifyCount = 1;
			DisableNotifyCount = 0;
		}

		/// <summary>
		/// Called from Dispose. Setting FileFormatService to null goes through its setter, which
		/// unhooks the Modified handler and clears the combo box's service; nulling the event drops
		/// every subscriber.
		/// </summary>
		private void PrvDispose()
		{
			this.FileFormatService = null;
			this.TranscodeService = null;
			this.TriggerProcess = null;
		}

		public void BeginInit()
		{
			Initialized = false;
		}

		/// <summary>
		/// Outside the designer this builds the menu and refreshes the display once, so properties
		/// assigned between BeginInit and EndInit, such as FileFormatService, take visible effect
		/// here rather than in their setters.
		/// </summary>
		public void EndInit()
		{
			if (!this.DesignMode && !Medulla.IsInDesigner)
			{
				this.ConstructUI();
				this.UpdateControls();
			}
			Initialized = true;
		}
		#endregion


		#region [PUB] EVENTS: TriggerProcess
		/// <summary>
		/// Raised when a target location is confirmed through the location button while Shift or
		/// Ctrl is held.
		/// </summary>
		public event EventHandler TriggerProcess;
		#endregion
		#region [PUB] PROPERTIES: FileFormatService

		/// <summary>
		/// Moves the Modified subscription from the old service to the new one and hands the
		/// service to the format combo box; once initialized it also reapplies the file suffix and
		/// location texts. Assigning the instance already held does nothing.
		/// </summary>
		[Category("Linking")]
		public MediaExportFileFormatComponentClr FileFormatService
		{
			get
			{
				return mFileFormatService;
			}
			set
			{
				if (mFileFormatService != value)
				{
					if (mFileFormatService != null)
					{
						mFileFormatService.Modified -= this.FileFormatService_Modified;
					}

					mFileFormatService = value;

					if (mFileFormatService != null)
					{
						mFileFormatService.Modified += this.FileFormatService_Modified;
					}

					this.exportFileFormatCombobox.Service = value;

					if (Initialized)
					{
						this.UpdateTargetFileNameSuffix();
						this.UpdateTragetLocationControls();
					}
				}
			}
		}
		private MediaExportFileFormatComponentClr mFileFormatService;

		/// <summary>
		/// Keeps the save-dialog extension and the location display in step with the currently
		/// selected format; ignored while initializing or in the designer.
		/// </summary>
		private void FileFormatService_Modified(object sender, EventArgs e)
		{
			if (Initialized && !Medulla.IsInDesigner)
			{
				this.UpdateTargetFileNameSuffix();
				this.UpdateTragetLocationControls();
			}
		}
		#endregion
		#region [PUB] PROPERTIES: TranscodeService

		/// <summary>
		/// A plain reference with no event wiring; PrepareExport and SetupTranscodeService return
		/// false while it is null, and the location display then works without transcoders.
		/// </summary>
		[Category("Linking")]
		public MediaTranscodeServiceComponent TranscodeService
		{
			get
			{
				return mTranscodeService;
			}
			set
			{
				mTranscodeService = value;
			}
		}
		private MediaTranscodeServiceComponent mTranscodeService;
		#endregion
		#region [PUB] PROPERTIES: PeristentTargetMode

		/// <summary>
		/// Static access to the same stored mode that Load and Save use, usable without an
		/// instance; read and write errors are only logged.
		/// </summary>
		public static TargetMode PeristentTargetMode
		{
			get
			{
				// Returned unchanged when the group is missing or reading fails.
				var value = TargetMode.ToSourceFolder;
				try
				{
					using (var persistent = Medulla.PersistentEnvarc(Envarc_Location.Application))
					{
						if (persistent.Contains(EnvGrpID))
						{
							var grp = persistent.GetValueSet(EnvGrpID);
							value = (TargetMode)grp.GetSINT32(Medulla.ValueKey_Selected);
						}
					}
				}
				catch (Exception ex) { Medulla.DebugException(ex); }
				return value;
			}
			set
			{
				try
				{
					using (var persistent = Medulla.PersistentEnvarc(Envarc_Location.Application))
					using (var grp = new ValueSetObject())
					{
						// The fresh value set is stored only when the group does not exist yet;
						// otherwise just the selected value of the existing group is set.
						grp.Create();
						grp.SetSINT32(Medulla.ValueKey_Selected, (int)value);
						if (persistent.Contains(EnvGrpID))
							persistent.GetValueSet(EnvGrpID).SetSINT32(Medulla.ValueKey_Selected, (int)value);
						else
							persistent.SetValueSet(EnvGrpID, grp);
					}
				}
				catch (Exception ex) { Medulla.DebugException(ex); }
			}
		}
		#endregion
		#region [PUB] PROPERTIES: WorkAreaCheckboxVisible

		public bool WorkAreaCheckboxVisible
		{
			get
			{
				return this.workareCheckBox.Visible;
			}
			set
			{
				this.workareCheckBox.Visible = value;
			}
		}
		#endregion
		#region [PUB] PROPERTIES: Exportable

		/// <summary>
		/// True only when a format service is linked and has resolved a format; PrepareExport and
		/// Export do not consult this property.
		/// </summary>
		public bool Exportable
		{
			get
			{
				if (this.FileFormatService == null || this.FileFormatService.AutoSelectedFileFormat == null)
				{
					return false;
				}
				return true;
			}
		}
		#endregion
		#region [PRI] PROPERTIES: SelectedTargetMode

		/// <summary>
		/// Setting a mode that has no registered item, as before ConstructUI, leaves the selection
		/// unchanged.
		/// </summary>
		private TargetMode SelectedTargetMode
		{
			get
			{
				if (this.SelectedTargetModeItem == null)
				{
					return TargetMode.OnlyCaretFile;
				}

				return this.SelectedTargetModeItem.Mode;
			}
			set
			{
				var item = this.FindTargetModeItem(value);
				if (item != null)
				{
					this.SelectedTargetModeItem = item;
				}
			}
		}
		#endregion
		#region [PRI] PROPERTIES: FolderPath

		/// <summary>
		/// Kept in the folder browser itself, so the dialog opens at the last folder.
		/// </summary>
		private string FolderPath
		{
			get
			{
				return this.folderBrowserDialog.SelectedPath;
			}
			set
			{
				this.folderBrowserDialog.SelectedPath = value;
			}
		}
		#endregion
		#region [PRI] PROPERTIES: FileName

		/// <summary>
		/// Split across the save dialog's InitialDirectory and FileName. Once the user has picked a
		/// file, the dialog's FileName is a full path and Path.Combine returns it unchanged because
		/// it is rooted; with both parts empty the result is an empty string, which callers read as
		/// no file.
		/// </summary>
		private string FileName
		{
			get
			{
				return Path.Combine(this.saveFileDialog.InitialDirectory, this.saveFileDialog.FileName);
			}
			set
			{
				// Null or empty is ignored, so loading an empty stored name keeps the current one.
				// Example: C:\out\clip.mp4 becomes directory C:\out and name clip.mp4.
				if (!string.IsNullOrEmpty(value))
				{
					this.saveFileDialog.InitialDirectory = Path.GetDirectoryName(value);
					this.saveFileDialog.FileName = Path.GetFileName(value);
				}
			}
		}
		#endregion
		#region [PRI] PROPERTIES: KeepDateStamp

		private bool KeepDateStamp
		{
			get
			{
				return this.keepDateStampCheckBox.Checked;
			}
			set
			{
				this.keepDateStampCheckBox.Checked = value;
			}
		}
		#endregion
		#region [PRI] PROPERTIES: OnlyWorkarea

		private bool OnlyWorkarea
		{
			get
			{
				return this.workareCheckBox.Checked;
			}
			set
			{
				this.workareCheckBox.Checked = value;
			}
		}
		#endregion
		#region [PRI] PROPERTIES: FileSuffix

		/// <summary>
		/// Extension of the auto-selected format's container without its dot, e.g. ".mkv" gives
		/// "mkv"; no service, no format or no container gives an empty string.
		/// </summary>
		private string FileSuffix
		{
			get
			{
				var suffix = "";

				if (this.FileFormatService != null)
				{
					var format = this.FileFormatService.AutoSelectedFileFormat;
					if (format != null && format.Container != null)
					{
						suffix = format.Container.Suffix;
					}
				}

				if (!string.IsNullOrEmpty(suffix) && suffix.StartsWith("."))
				{
					suffix = suffix.Substring(1);
				}
				return suffix;
			}
		}
		#endregion
		#region [PRI] PROPERTIES: WorkareaEnabled

		/// <summary>
		/// Work-area export is offered only when the transcode service has media properties and
		/// Trimming is false.
		/// </summary>
		private bool WorkareaEnabled
		{
			get
			{
				if (this.TranscodeService == null || this.TranscodeService.MediaProperty == null || this.TranscodeService.MediaProperty.Trimming)
				{
					return false;
				}
				return true;
			}
		}
		#endregion
		#region [PRI] PROPERTIES: ExportAudioEnabled

		private bool ExportAudioEnabled
		{
			get
			{
				if (this.TranscodeService == null || this.TranscodeService.ExportAudioEnabled)
				{
					return false;
				}
				return true;
			}
		}
		#endregion
		#region [PUB] METHODS: Load, Save

		/// <summary>
		/// Copies the saved group, if present, into the mode, dialogs and check boxes; with no
		/// group everything stays as it was. Errors are logged, the counter is restored in finally,
		/// and the controls refresh even after a failure. The mode only takes effect once
		/// ConstructUI has registered the items.
		/// </summary>
		public void Load()
		{
			try
			{
				DisableNotifyCount++;

				using (var persistent = Medulla.PersistentEnvarc(Envarc_Location.Application))
				{
					if (persistent.Contains(EnvGrpID))
					{
						var grp = persistent.GetValueSet(EnvGrpID);
						this.SelectedTargetMode = (TargetMode)grp.GetSINT32(Medulla.ValueKey_Selected);
						this.FolderPath = grp.GetString(EnvFolderID);
						this.FileName = grp.GetString(EnvFileID);
						this.KeepDateStamp = grp.GetBool(EnvKeepDStampID);
						this.OnlyWorkarea = grp.GetBool(EnvOnlyWorkareID);
					}
				}
			}
			catch (Exception ex) { Medulla.DebugException(ex); }
			finally
			{
				DisableNotifyCount--;
			}
			this.UpdateControls();
		}

		/// <summary>
		/// Builds a complete new value set and stores it under the group key, replacing the
		/// previous one; folder and file may be saved as empty strings.
		/// </summary>
		public void Save()
		{
			try
			{
				DisableNotifyCount++;

				using (var persistent = Medulla.PersistentEnvarc(Envarc_Location.Application))
				using (var grp = new ValueSetObject())
				{
					grp.Create();
					grp.SetSINT32(Medulla.ValueKey_Selected, (int)this.SelectedTargetMode);
					grp.SetString(EnvFolderID, this.FolderPath);
					grp.SetString(EnvFileID, this.FileName);
					grp.SetBool(EnvKeepDStampID, this.KeepDateStamp);
					grp.SetBool(EnvOnlyWorkareID, this.OnlyWorkarea);

					persistent.SetValueSet(EnvGrpID, grp);
				}
			}
			catch (Exception ex) { Medulla.DebugException(ex); }
			finally
			{
				DisableNotifyCount--;
			}
		}
		#endregion
		#region [PUB] METHODS: PrepareExport

		/// <summary>
		/// Works in two passes: SetupTranscodeService(true) pushes the mode and options so the
		/// collision check sees them, and SetupTranscodeService(false) then makes sure a usable
		/// target exists, prompting if needed, and pushes the settings again.
		/// </summary>
		public bool PrepareExport()
		{
			string reason = null;

			if (this.TranscodeService == null)
			{
				return false;
			}

			if (!this.SetupTranscodeService(true))
			{
				return false;
			}
			// Null for the folder modes, the full target path for the file modes.
			var filename = this.GetMonolithicFileName();
			// The check is skipped while the relevant target is still empty, because the second
			// pass prompts for it.
			bool collision = true;
			switch (this.SelectedTargetMode)
			{
				case TargetMode.ToNewFolder:
					if (string.IsNullOrEmpty(this.FolderPath)) collision = false;
					break;
				case TargetMode.CollectFiles:
				case TargetMode.OnlyCaretFile:
					if (string.IsNullOrEmpty(this.FileName)) collision = false;
					break;
			}
			// After a collision the settings are changed so the next attempt differs: folder modes
			// fall back to OnlyCaretFile, file modes get a tick-count suffix, e.g. C:\out\clip.mp4
			// becomes C:\out\clip__123456. The extension is dropped here, and
			// UpdateTargetFileNameSuffix adds the format suffix back when it next runs. Either way
			// this call returns false.
			if (collision && !this.TranscodeService.CheckTragetFileCollision(filename, ref reason))
			{
				MessageBox.Show(reason, "Collision", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				switch (this.SelectedTargetMode)
				{
					case TargetMode.ToSourceFolder:
					case TargetMode.ToNewFolder:
						this.SelectedTargetMode = TargetMode.OnlyCaretFile;
						this.Save();
						break;
					case TargetMode.CollectFiles:
					case TargetMode.OnlyCaretFile:
						if (!string.IsNullOrEmpty(this.FileName))
						{
							this.FileName = Path.Combine(Path.GetDirectoryName(this.FileName), Path.GetFileNameWithoutExtension(this.FileName) + string.Format("__{0}", Environment.TickCount));
							this.Save();
						}
						break;
				}
				return false;
			}

			return this.SetupTranscodeService(false);
		}
		#endregion
		#region [PUB] METHODS: Export

		/// <summary>
		/// Any exception from preparation or start is reported and turned into false; Start
		/// receives a file name only in the file modes and null otherwise.
		/// </summary>
		public bool Export()
		{
			bool exported = false;

			try
			{
				exported = this.PrepareExport();
				if (exported)
				{
					exported = this.TranscodeService.Start(this.GetMonolithicFileName());
				}
			}
			catch (Exception ex)
			{
				Medulla.VerboseException(ex);
				exported = false;
			}
			return exported;
		}

		/// <summary>
		/// An existing directory selects ToNewFolder with that folder; an existing file selects
		/// OnlyCaretFile with that path; anything else changes nothing but still refreshes.
		/// SilentExport is left as it was.
		/// </summary>
		public void AutoApplyTargetPath(string targetPath)
		{
			try
			{
				DisableNotifyCount++;

				if (Directory.Exists(targetPath))
				{
					this.FolderPath = targetPath;
					this.SelectedTargetMode = TargetMode.ToNewFolder;
				}
				else if (File.Exists(targetPath))
				{
					this.FileName = targetPath;
					this.SelectedTargetMode = TargetMode.OnlyCaretFile;
				}
				this.UpdateControls();
			}
			catch (Exception ex) { Medulla.DebugException(ex); }
			finally { DisableNotifyCount--; }
		}
		#endregion

		#region [PRI] METHODS: drag-and-drop
		/// <summary>
		/// Shows the shared drag image and a sunken border as drop feedback; OnDragLeave and
		/// OnDragDrop set the border back to none.
		/// </summary>
		protected override void OnDragEnter(System.Windows.Forms.DragEventArgs drgevent)
		{
			base.OnDragEnter(drgevent);
			Medulla.DragImageList.DragEnter(this, drgevent.X, drgevent.Y);
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		}

		protected override void OnDragLeave(EventArgs e)
		{
			base.OnDragLeave(e);
			Medulla.DragImageList.DragLeave(this);
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;
		}

		/// <summary>
		/// Copy is allowed only when the file list holds exactly one entry; for data without a file
		/// list the effect is not set here.
		/// </summary>
		protected override void OnDragOver(System.Windows.Forms.DragEventArgs e)
		{
			var data = e.Data as DataObject;
			if (data != null && data.ContainsFileDropList())
			{
				var list = data.GetFileDropList();
				e.Effect = DragDropEffects.None;

				if (list.Count == 1)
				{
					e.Effect = DragDropEffects.Copy;
				}
			}
		}

		/// <summary>
		/// Only a single dropped path is applied; with several paths the drop just resets the
		/// border.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs e)
		{
			var data = e.Data as DataObject;
			if (data != null && data.ContainsFileDropList())
			{
				var dropList = data.GetFileDropList();
				if (dropList.Count == 1)
				{
					this.AutoApplyTargetPath(dropList[0]);
				}
			}
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;
		}
		#endregion

		#region [PRI] METHODS: control updates
		/// <summary>
		/// Order matters: the suffix is fixed first so the location texts show FileName with the
		/// right extension, and visibility follows the mode last. Errors are only logged.
		/// </summary>
		private void UpdateControls()
		{
			try
			{
				this.UpdateTargetFileNameSuffix();
				this.UpdateTragetLocationControls();
				this.UpdateControlVisibility();
			}
			catch (Exception ex) { Medulla.DebugException(ex); }
		}

		/// <summary>
		/// Only the two file modes write to one named file; the folder modes return null and leave
		/// the naming to the service.
		/// </summary>
		private string GetMonolithicFileName()
		{
			switch (this.SelectedTargetMode)
			{
				case TargetMode.CollectFiles:
				case TargetMode.OnlyCaretFile: return this.FileName;
			}
			return null;
		}

		private TargetModeItem FindTargetModeItem(TargetMode mode)
		{
			return this.TargetModeItems.Find(item => item.Mode == mode);
		}

		/// <summary>
		/// Each call appends to both lists and adds a Click handler to the menu entry; the entry's
		/// Tag links it back to its item.
		/// </summary>
		private void SetItem(KryptonContextMenuItem menu, TargetModeItem item)
		{
			this.TargetModeItems.Add(item);
			this.TargetModeMenuItems.Add(menu);
			menu.Tag = item;
			menu.Text = item.Text;
			menu.Image = item.Image;
			menu.Click += this.TargetModeItem_Click;
		}

		/// <summary>
		/// Replaces the designer texts with localized captions and tooltips, then registers the
		/// four modes.
		/// </summary>
		private void ConstructUI()
		{
			this.keepDateStampCheckBox.Text = Localize.Checkbox_KeepFileDate_7A7238C5FE214D398C6C8E9B01933DF7;
			this.toolTip.SetToolTip(this.keepDateStampCheckBox, Localize.ToolTip_KeepFileDate_244AE259B2974970B24788EF3BFD5640);
			this.workareCheckBox.Text = Localize.Checkbox_OnlyWorkArea_C425B2A5C79641679CD92E08980A0B89;
			this.toolTip.SetToolTip(this.workareCheckBox, Localize.ToolTip_OnlyWorkArea_43A4511999BD41CBA312B18EAF19A2D4);
			this.toolTip.SetToolTip(this.exportFileFormatCombobox.InnerControl, Localize.Standard_ExportFormatPreset_5795F221A9BE4B51A2728A2602B94AC4);
			this.toolTip.SetToolTip(this.editFormatButton, Localize.Standard_EditFormatSettings_D60A85BB59924B83BB8A15B13AF16767);
			this.formatLabel.Text = Localize.Standard_Format_811477533C114B37A6180E2048D997B6 + ":";
			this.targetLabel.Text = Localize.Standard_Type_8D52EAAE01804AA8851008BD36274508 + ":";

			this.SetItem(this.ToSourceFolderContextMenuItem, new TargetModeItem
			{
				Mode = TargetMode.ToSourceFolder,
				Text = Localize.Standard_ExportToSourceFolder_4FB256363C9D43D7A1E1EF2422C7C44E,
				Image = Properties.Resources.Flat_repeat_s16,
			});
			this.SetItem(this.ToNewFolderContextMenuItem, new TargetModeItem
			{
				Mode = TargetMode.ToNewFolder,
				Text = Localize.Standard_ExportToNewFolder_48DA2DF97EC84A1AA3512BC29FE025C3,
				Image = Properties.Resources.Flat_folder_open_s16,
			});
			this.SetItem(this.CollectFilesContextMenuItem, new TargetModeItem
			{
				Mode = TargetMode.CollectFiles,
				Text = Localize.Standard_ExportCollectFiles_97228B8D5B8745E0BA2E9BD7CEB36329,
				Image = Properties.Resources.Flat_save_s16,
			});
			this.SetItem(this.OnlyCaretContextMenuItem, new TargetModeItem
			{
				Mode = TargetMode.OnlyCaretFile,
				Text = Localize.Standard_ExportOnlyCaretFile_ECC7249E5A3C417A87377E8B77B0C73B,
				Image = Properties.Resources.Flat_save_as_s16,
			});
		}

		/// <summary>
		/// The location button is drawn LowProfile for ToSourceFolder and Standalone in the other
		/// modes; the work-area box follows WorkareaEnabled.
		/// </summary>
		private void UpdateControlVisibility()
		{
			switch (this.SelectedTargetMode)
			{
				case TargetMode.ToSourceFolder:
					this.keepDateStampCheckBox.Visible = true;
					this.targetLocationButton.ButtonStyle = ButtonStyle.LowProfile;
					break;
				case TargetMode.ToNewFolder:
					this.keepDateStampCheckBox.Visible = true;
					this.targetLocationButton.ButtonStyle = ButtonStyle.Standalone;
					break;
				case TargetMode.CollectFiles:
				case TargetMode.OnlyCaretFile:
					this.keepDateStampCheckBox.Visible = true;
					this.targetLocationButton.ButtonStyle = ButtonStyle.Standalone;
					break;
			}
			this.workareCheckBox.Enabled = this.WorkareaEnabled;
		}

		/// <summary>
		/// Folder modes, and any unlisted value, open the folder browser, and accepting it switches
		/// the mode to ToNewFolder even from ToSourceFolder. File modes open the save dialog,
		/// reapply the suffix and enable silent export so the next export reuses the chosen file.
		/// Cancel returns false and changes nothing.
		/// </summary>
		private bool ChooseTargetLocation()
		{
			var result = false;

			switch (this.SelectedTargetMode)
			{
				default:
				case TargetMode.ToSourceFolder:
				case TargetMode.ToNewFolder:
					{
						if (this.folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							this.SelectedTargetMode = TargetMode.ToNewFolder;
							this.UpdateTragetLocationControls();
							result = true;
						}
					}
					break;
				case TargetMode.CollectFiles:
				case TargetMode.OnlyCaretFile:
					{
						if (this.saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
						{
							this.UpdateTargetFileNameSuffix();
							this.UpdateTragetLocationControls();
							this.EnableSilentExport();
							result = true;
						}
					}
					break;
			}
			return result;
		}
		#endregion
		#region [PRI] METHODS: target configuration

		/// <summary>
		/// Example: suffix "mp4" sets the filter to the localized media-file text plus "|*.mp4" and
		/// turns C:\out\clip.mov into C:\out\clip.mp4. An empty suffix leaves the dialog and the
		/// name untouched.
		/// </summary>
		private void UpdateTargetFileNameSuffix()
		{
			var suffix = this.FileSuffix;
			if (!string.IsNullOrEmpty(suffix))
			{
				this.saveFileDialog.Filter = Localize.Standard_MediaFile_9F8FB9DC1BA14EB5B8D88FCF964A1797 + "|*." + suffix;
				this.saveFileDialog.DefaultExt = suffix;
				if (!string.IsNullOrEmpty(this.FileName))
				{
					this.FileName = Path.ChangeExtension(this.FileName, suffix);
				}
			}
		}

		/// <summary>
		/// Saves the service's state before the property dialog opens and reloads it only when the
		/// dialog returns OK; the fixed GUID is passed as the dialog's WindowID.
		/// </summary>
		private void PerformEditFormat()
		{
			var compound = new Guid("{07040AF9-C58F-4f94-A12A-715FFF5BB9E3}");

			this.FileFormatService.Save();

			using (var tabs = new FormTabProperties())
			{
				var page = new PropPageExportFileFormatEdit2021();
				tabs.Pages.Add(page);
				tabs.Text = Localize.Standard_EditFormatSettings_D60A85BB59924B83BB8A15B13AF16767;
				tabs.WindowID = compound;
				tabs.OKAsDefaultButton();
				tabs.DisableOkIfNotModified = true;
				tabs.AddComponent(page);
				if (tabs.ShowDialog(this.FindForm()) == DialogResult.OK)
				{
					this.FileFormatService.Load();
				}
			}
		}

		/// <summary>
		/// With onlyConfig true it only copies mode, date-stamp, time range and format into the
		/// service and never prompts. With false it first makes sure the target is usable,
		/// prompting through the dialogs when needed, and returns false on cancel or when the
		/// target cannot be written.
		/// </summary>
		private bool SetupTranscodeService(bool onlyConfig)
		{
			if (this.TranscodeService == null)
			{
				return false;
			}

			if (!onlyConfig)
			{
				switch (this.SelectedTargetMode)
				{
					case TargetMode.ToSourceFolder:
						break;
					case TargetMode.ToNewFolder:
						// A folder that fails the write probe gets one chance to be chosen again.
						if (!this.CheckFolder(this.FolderPath))
						{
							if (!this.ChooseTargetLocation() || !this.CheckFolder(this.FolderPath))
							{
								return false;
							}
						}
						break;
					case TargetMode.CollectFiles:
					case TargetMode.OnlyCaretFile:
						{
							// Silent path: the remembered file is reused without the save dialog.
							if (this.SilentExport && !string.IsNullOrEmpty(this.FileName))
							{
								// make sure nothing overwrites without asking for permission
								if (File.Exists(this.FileName))
								{
									if (MediaTranscodeServiceComponent.ShowFileOverwriteDialog(this.FileName) == DialogResult.Cancel)
									{
										return false;
									}
								}

								// CheckFile deletes an existing file as part of its probe, which
								// is why the overwrite question above has to come first.
								if (!this.CheckFile(this.FileName))
								{
									return false;
								}
							}
							else
							{
								if (!this.ChooseTargetLocation() || !this.CheckFile(this.FileName))
								{
									return false;
								}
							}
						}
						break;
				}
			}

			// Source-folder and collect both use AppFolder and differ in CreateSingleFiles;
			// ToNewFolder also passes the folder; OnlyCaretFile uses UserFile.
			switch (this.SelectedTargetMode)
			{
				case TargetMode.ToSourceFolder:
					this.TranscodeService.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.AppFolder;
					this.TranscodeService.CreateSingleFiles = true;
					break;
				case TargetMode.ToNewFolder:
					this.TranscodeService.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.UserFolder;
					this.TranscodeService.CreateSingleFiles = true;
					this.TranscodeService.TargetDirectoryPath = this.FolderPath;
					break;
				case TargetMode.CollectFiles:
					this.TranscodeService.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.AppFolder;
					this.TranscodeService.CreateSingleFiles = false;
					break;
				case TargetMode.OnlyCaretFile:
					this.TranscodeService.TargetPathMode = MediaTranscodeServiceComponent.TargetPathModeType.UserFile;
					this.TranscodeService.CreateSingleFiles = false;
					break;
			}
			this.TranscodeService.UseSourceFileDateStamp = this.KeepDateStamp;
			// The work area is used only when the service allows it and the box is checked;
			// otherwise the whole clip is exported.
			this.TranscodeService.TimeRangeType = this.WorkareaEnabled && this.OnlyWorkarea ? MediaTranscodeServiceComponent.TimeRangeTypeEnum.WorkArea : MediaTranscodeServiceComponent.TimeRangeTypeEnum.WholeClip;
			// Null when no format service is linked.
			this.TranscodeService.ExportFileFormat = this.FileFormatService?.AutoSelectedFileFormat;

			return true;
		}
		#endregion

		#region [PRI] METHODS: ...
		/// <summary>
		/// Creates the folder if missing, then proves write access by creating, writing one byte to
		/// and deleting a probe file, e.g. C:\out\._Testing_Can_Create_File_123456.tmp. Any
		/// exception is shown to the user and yields false.
		/// </summary>
		private bool CheckFolder(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			try
			{
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				string testFile = Path.Combine(path, string.Format("._Testing_Can_Create_File_{0}.tmp", Environment.TickCount));
				var stream = File.Create(testFile);
				if (stream != null)
				{
					stream.WriteByte(0x0d);
					stream.Close();
					File.Delete(testFile);
					return true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, ex.GetType().Name);
			}
			return false;
		}

		/// <summary>
		/// Same probe on the target path itself: an existing file there is deleted first, then a
		/// one-byte file is created and deleted again. Exceptions are shown and yield false.
		/// </summary>
		private bool CheckFile(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return false;
			}
			try
			{
				if (File.Exists(path))
				{
					File.Delete(path);
				}
				var stream = File.Create(path);
				if (stream != null)
				{
					stream.WriteByte(0x0d);
					stream.Close();
					File.Delete(path);
					return true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return false;
		}
		#endregion

		#region [PRI] METHODS: update-locations
		/// <summary>
		/// Shortens paths of 30 or more characters to their head, " ... " and the last two
		/// segments. Example: D:\Media\Projects\Summer\Clips\clip.mp4 finds the first separator at
		/// index 8, keeps D:\Media and gives D:\Media\ ... \Clips\clip.mp4. Shorter paths, paths
		/// with no separator from index 5 on, or fewer than two remaining segments are returned
		/// unchanged.
		/// </summary>
		private static string ToEllipsePath(string p)
		{
			if (p.Length < 30)
			{
				return p;
			}

			var ix = p.IndexOfAny(new char[] { '/', '\\' }, 5);
			if (ix < 0)
			{
				return p;
			}

			var drive = p.Substring(0, ix);
			var all = p.Substring(ix + 1).Split('/', '\\');
			if (all.Length < 2)
			{
				return p;
			}

			return Path.Combine(drive, " ... ", all[all.Length - 2], all[all.Length - 1]);
		}

		/// <summary>
		/// Pushes the current settings into the service so its clip lists reflect them, moves the
		/// menu check mark, enables CollectFiles only for more than one source clip and creates
		/// transcoders for the display. Errors are logged, and the three display updates still run
		/// with trans left null.
		/// </summary>
		private void UpdateTragetLocationControls()
		{
			var mode = this.SelectedTargetMode;

			MediaClipTranscoder[] trans = null;
			try
			{
				this.SetupTranscodeService(true);
				var outClips = this.TranscodeService?.SourceClipsToExport;
				var sourceClips = this.TranscodeService?.SourceClips;

				foreach (var menu in this.TargetModeMenuItems)
				{
					var item = menu.Tag as TargetModeItem;
					menu.Checked = mode == item.Mode;
				}

				if (outClips != null)
				{
					trans = this.TranscodeService.CreateTranscoders(outClips);
				}
				this.CollectFilesContextMenuItem.Enabled = sourceClips != null && sourceClips.Count > 1;
			}
			catch (Exception ex) { Medulla.VerboseException(ex); }

			UpdateTargetDropButton(mode);
			UpdateFilesLabel(mode, trans);
			UpdateTargetLocationButton(mode, trans);
		}

		/// <summary>
		/// After a blank line, lists up to eight entries: targets under a heading for ToNewFolder,
		/// sources under a heading for the file modes, and unheaded source =&gt; target pairs for
		/// ToSourceFolder. With no transcoders it returns an empty string.
		/// </summary>
		private string TargetLocationTooltip(TargetMode Mode, MediaClipTranscoder[] Trans)
		{
			string tip = "";

			if (Trans != null && Trans.Length != 0)
			{
				tip += "\n\n"; 
				switch (Mode)
				{
					default:
						if (Trans.Length == 1)
							tip += Localize.Standard_TargetFile_365874A4A23F4843A9B657101B2291B1 + ":";
						else
							tip += Localize.Standard_TargetFiles_0B26154ADEB04AE0A36C08F8D434F9E8 + ":";
						break;
					case TargetMode.CollectFiles:
					case TargetMode.OnlyCaretFile:
						if (Trans.Length == 1)
							tip += Localize.Standard_SourceFile_EE97FBA1A2974106A548738422A75FEB + ":";
						else
							tip += Localize.Standard_SourceFiles_4394BE156D7E41199C5DF6A594386C40 + ":";
						break;
					case TargetMode.ToSourceFolder:
						break;
				}

				for (int i = 0; i < Trans.Length; i++)
				{
					// At the ninth entry the loop adds an ellipsis line and stops, so at most
					// eight paths are listed.
					if (i == 8)
					{
						tip += "\n\t...";	// more than 8...
						break;
					}

					string location;
					switch (Mode)
					{
						default:
							{
								location = ExportFileFormatSmartControl.ToEllipsePath(Trans[i].TargetFileName);
								tip += "\n\t" + location;
							}
							break;
						case TargetMode.CollectFiles:
						case TargetMode.OnlyCaretFile:
							{
								location = ExportFileFormatSmartControl.ToEllipsePath(Trans[i].SourceFileName);
								tip += "\n\t" + location;
							}
							break;
						case TargetMode.ToSourceFolder:
							{
								location = ExportFileFormatSmartControl.ToEllipsePath(Trans[i].SourceFileName);
								tip += "\n" + location + " \t=> \t";
								location = ExportFileFormatSmartControl.ToEllipsePath(Trans[i].TargetFileName);
								tip += location;
							}
							break;
					}
				}
			}
			return tip;
		}

		/// <summary>
		/// The caption is tab-prefixed and pairs with a mode icon; the tooltip is the mode text
		/// followed by the transcoder list from TargetLocationTooltip.
		/// </summary>
		private void UpdateTargetLocationButton(TargetMode Mode, MediaClipTranscoder[] Trans)
		{
			string root = "";
			string folder = "";
			string tooltip = "";
			System.Drawing.Image icon = null;

			switch (Mode)
			{
				default:
					{
						root = "\t<" + Localize.Standard_ExportToSourceFolder_69109C4B008D44AFA4D49F4B2750F9EC + ">";
						icon = Properties.Resources.Flat_repeat_s16;
						tooltip = Localize.ToolTip_ExportToSourceFolder_Location_CE6316B12BF9402AB986F1B36E155BFB;
					}
					break;
				case TargetMode.ToNewFolder:
					{
						if (string.IsNullOrEmpty(this.FolderPath))
						{
							// DoNotVerify returns the common Videos path even if the folder does
							// not exist; this also becomes FolderPath, and CheckFolder creates it
							// on export.
							this.FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonVideos, Environment.SpecialFolderOption.DoNotVerify);
						}

						folder = this.FolderPath;

						root = "\t" + folder;
						icon = Properties.Resources.Flat_folder_open_s16;
						tooltip = Localize.ToolTip_ExportToNewFolder_Location_7AB38D49B3924D70AF0B488390E4278F + ":\n\t" + ToEllipsePath(folder + "\\");
					}
					break;
				case TargetMode.CollectFiles:
					{
						root = "\t" + this.FileName;
						icon = Properties.Resources.Flat_save_s16;
						tooltip = Localize.Standard_TargetFile_365874A4A23F4843A9B657101B2291B1 + ":" + "\n\t" + ToEllipsePath(this.FileName);
					}
					break;
				case TargetMode.OnlyCaretFile:
					{
						root = "\t" + this.FileName;
						icon = Properties.Resources.Flat_save_as_s16;
						tooltip = Localize.Standard_TargetFile_365874A4A23F4843A9B657101B2291B1 + ":" + "\n\t" + ToEllipsePath(this.FileName);
					}
					break;
			}

			if (string.IsNullOrEmpty(root))
			{
				root = "<" + Localize.Standard_NoTargetPathSelected_0E6A52C22C50482280C5826878E60C5A + ">";
			}

			this.targetLocationButton.Text = root;
			this.targetLocationButton.Values.Image = icon;
			tooltip += this.TargetLocationTooltip(Mode, Trans);
			this.toolTip.SetToolTip(this.targetLocationButton, tooltip);
		}

		/// <summary>
		/// Counts transcoders, hidden for OnlyCaretFile or when there are none. Example: three
		/// transcoders in CollectFiles show "3" with the plural source-files text; one shows the
		/// singular.
		/// </summary>
		private void UpdateFilesLabel(TargetMode Mode, MediaClipTranscoder[] Trans)
		{
			var count = 0;

			if (Trans != null && Trans.Length != 0 && Mode != TargetMode.OnlyCaretFile)
			{
				count = Trans.Length;
			}
			this.filesLabel.Text = string.Format("{0} {1}", count, count == 1 ? Localize.Standard_SourceFile_EE97FBA1A2974106A548738422A75FEB : Localize.Standard_SourceFiles_4394BE156D7E41199C5DF6A594386C40);
			this.filesLabel.Visible = count > 0;
		}

		/// <summary>
		/// Before ConstructUI no item exists, so the designer text stays.
		/// </summary>
		private void UpdateTargetDropButton(TargetMode Mode)
		{
			var item = this.FindTargetModeItem(Mode);
			if (item == null)
			{
				return;
			}
			this.targetDropButton.Text = item.Text;
			this.toolTip.SetToolTip(this.targetDropButton, "\"" + item.Text + "\"");
		}
		#endregion
		#region [PUB] METHODS: Silent Export

		private void ClearSilentExport()
		{
			this.SilentExport = false;
		}

		public void EnableSilentExport()
		{
			this.SilentExport = true;
		}
		#endregion

		#region [PRI] EVENTS: TargetModeItem_Click
		/// <summary>
		/// Picking a mode from the menu clears silent export, so a file mode asks for its file
		/// again on the next export.
		/// </summary>
		private void TargetModeItem_Click(object sender, EventArgs e)
		{
			var item = (sender as KryptonContextMenuItem).Tag as TargetModeItem;
			this.SelectedTargetMode = item.Mode;
			this.UpdateTragetLocationControls();
			this.UpdateControlVisibility();
			this.ClearSilentExport();
		}
		#endregion
		#region [PRI] EVENTS: targetLocationButton_Click
		/// <summary>
		/// The modifier keys are read after the dialog closes, so Shift or Ctrl held while
		/// confirming raises TriggerProcess; ignored during Load or Save or before EndInit.
		/// </summary>
		private void targetLocationButton_Click(object sender, EventArgs e)
		{
			if (DisableNotifyCount == 0 && Initialized)
			{
				try
				{
					if (this.ChooseTargetLocation())
					{
						if ((Control.ModifierKeys & (Keys.Shift | Keys.Control)) != 0)
						{
							if (this.TriggerProcess != null)
							{
								this.TriggerProcess(this, EventArgs.Empty);
							}
						}
					}
				}
				catch (Exception ex)
				{
					Medulla.VerboseException(ex);
				}
			}
		}
		#endregion
		#region [PRI] EVENTS: editFormatButton_Click
		private void editFormatButton_Click(object sender, EventArgs e)
		{
			this.PerformEditFormat();
		}
		#endregion
	}
}
