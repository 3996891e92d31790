/*
 * A component that holds a native value tree, with designer-set FileID, RootName and an event
 * flag. EndInit calls PrvSetup only when not in a designer. Load and save go through files, with
 * AutoSave and AutoLoad using a per-user path built from FileID. The item Data and DataFilter
 * accessors forward to generic object accessors with a fixed value key, and TreeStructureModified
 * is raised only when RaiseTreeStructureModifiedEvent is enabled.
 */
using Microsoft.VisualC;
using melveLia.Medulla;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
namespace melveLia.MedullaClr
{
	public partial class MedullaValueTreeComponentClr : Component, ISupportInitialize
	{
		private IContainer components;

		/// <summary>
		/// PrvDispose runs before the container is disposed, and base.Dispose(true) still runs if
		/// either throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					PrvDispose();
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}

		public MedullaValueTreeComponentClr(IContainer container)
		{
			// If Add, InitializeComponent or PrvInit throws, the finally disposes the component
			// before the exception leaves the constructor.
			bool flag = false;
			try
			{
				container.Add(this);
				InitializeComponent();
				PrvInit();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public MedullaValueTreeComponentClr()
		{
			bool flag = false;
			try
			{
				InitializeComponent();
				PrvInit();
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		private void InitializeComponent()
		{
			this.components = new Container();
		}

		private unsafe void PrvInit()
		{
			Initialized = false;
			TreeLocked = false;
			mTree = null;
			MasterPresetRevision = 0;
			// "Root" matches the DefaultValue attribute on RootName, so the designer treats this
			// starting value as the default.
			RootName = "Root";
		}

		public virtual void BeginInit()
		{
			Initialized = false;
		}

		public virtual void EndInit()
		{
			Initialized = true;
			if (!base.DesignMode && !Medulla.IsInDesigner)
			{
				PrvSetup();
			}
		}

		public event EventHandler TreeStructureModified;

		protected void raise_TreeStructureModified(object sender, EventArgs e)
		{
			EventHandler eventHandler = this.TreeStructureModified;
			if (eventHandler != null)
			{
				eventHandler(sender, e);
			}
		}

		public void OnTreeStructureModified()
		{
			// This overload raises the event with EventArgs.Empty.
			this.OnTreeStructureModified(EventArgs.Empty);
		}

		public virtual void OnTreeStructureModified(EventArgs e)
		{
			this.raise_TreeStructureModified(this, e);
		}

		[Category("Conf"), DefaultValue(typeof(Guid), "00000000-0000-0000-0000-000000000000")]
		public Guid FileID
		{
			get;
			set;
		}

		[DefaultValue("Root"), Category("Conf")]
		public string RootName
		{
			get;
			set;
		}

		[DefaultValue(false), Category("Conf")]
		public bool RaiseTreeStructureModifiedEvent
		{
			get;
			set;
		}

		public void RaiseModifiedEvent()
		{
			// RaiseTreeStructureModifiedEvent defaults to false, so callers of this method get no
			// event until it is turned on.
			if (RaiseTreeStructureModifiedEvent)
			{
				OnTreeStructureModified();
			}
		}

		public void TouchMasterPresetRevision()
		{
			// A plain int increment; in an unchecked context it wraps past int.MaxValue.
			MasterPresetRevision++;
		}

		public Guid[] LoadFromFile(string fileName, Guid targetParentKey)
		{
			// CombineMode.Add is the default for loading under a parent key.
			return LoadFromFile(fileName, targetParentKey, CombineMode.Add);
		}

		public void AutoSave()
		{
			SaveToFile(GetAutoFileName());
		}

		public void AutoLoad()
		{
			LoadFromFile(GetAutoFileName());
		}

		public string GetAutoFileName()
		{
			Guid fileID = FileID;
			// The file is the FileID in Guid "D" format with a ".valuetree" extension, under
			// Application.UserAppDataPath; instances with the same FileID share one file.
			return Path.Combine(Application.UserAppDataPath, fileID.ToString() + ".valuetree");
		}

		public void VerbosePrint(string txt)
		{
			uint flags = ModuleFunctions.NativeDebugFlags();
			// Output happens only when flag value 4 is set in the native debug flags. Empty text
			// skips the line, but DebugPrint still runs.
			if ((flags & 4u) != 0u)
			{
				if (!string.IsNullOrEmpty(txt))
				{
					Medulla.VerboseWriteLine(txt);
				}
				DebugPrint();
			}
		}

		public void SetItemData(Guid parentKey, Guid nodeKey, ComObject data)
		{
			// Data and DataFilter differ only in the fixed key passed to the generic object
			// accessors.
			SetItemObject(parentKey, nodeKey, Medulla.ValueKey_Data, data);
		}

		public ComObject GetItemData(Guid parentKey, Guid nodeKey)
		{
			return GetItemObject(parentKey, nodeKey, Medulla.ValueKey_Data);
		}

		public bool HasItemData(Guid parentKey, Guid nodeKey)
		{
			return HasItemObject(parentKey, nodeKey, Medulla.ValueKey_Data);
		}

		public void SetItemDataFilter(Guid parentKey, Guid nodeKey, ComObject data)
		{
			SetItemObject(parentKey, nodeKey, Medulla.ValueKey_DataFilter, data);
		}

		public ComObject GetItemDataFilter(Guid parentKey, Guid nodeKey)
		{
			return GetItemObject(parentKey, nodeKey, Medulla.ValueKey_DataFilter);
		}

		public bool HasItemDataFilter(Guid parentKey, Guid nodeKey)
		{
			return HasItemObject(parentKey, nodeKey, Medulla.ValueKey_DataFilter);
		}

		/// <summary>
		/// The values are assigned explicitly, so reordering the members does not change their
		/// numbers.
		/// </summary>
		public enum CombineMode
		{

			Merge = 2,

			Replace = 1,

			Add = 0,

			ReplaceMaster = 4,

			ReplaceMasterIfNewer = 3
		}

		private unsafe IValueTree* mTree;

		private bool Initialized;

		private bool TreeLocked;

		private int MasterPresetRevision;
	}
}
