/*
 * A component that wraps a native undo service reached through raw interface pointers, with
 * pointer fields for the service, memento lists, a section recorder and modified counters. The
 * public members are thin entry points: single-step Undo and Redo, overloads that supply an empty
 * string, and history load and save that derive a history file name from a project or media file.
 * NavigationChanged and MementosChanged carry change notifications to managed listeners. Memento
 * and Branch hold their own native pointers and release them through the dispose pattern. PrvInit,
 * run by both constructors, starts every pointer at null.
 */
using Microsoft.VisualC;
using melveLia.Medulla;
using melveLia.Sys;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
namespace melveLia.MedullaClr
{
	public partial class MedullaUndoServiceComponentClr : Component, ISupportInitialize
	{
		private IContainer components;

		/// <summary>
		/// Native state is released in PrvDispose before the container; the finally makes sure base
		/// disposal still happens if that throws.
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

		public MedullaUndoServiceComponentClr(IContainer container)
		{
			// flag is set only after PrvInit succeeds; any earlier throw disposes the partly built
			// component in the finally.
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

		public MedullaUndoServiceComponentClr()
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

		/// <summary>
		/// It holds only a back reference to the owning service, assigned in PrvInit.
		/// </summary>
		public class FlatMementoCollection
		{
			internal MedullaUndoServiceComponentClr Base;
		}

		public partial class Memento : IDisposable
		{

			/// <summary>
			/// These are raw native pointers owned by the memento and released by DestroyNative.
			/// </summary>
			private unsafe IUndoMemento* mMemento;
			private unsafe IValueSet* mOptions;

			private void FinalizeNative()
			{
				Dispose();
			}

			/// <summary>
			/// Both paths end in DestroyNative: false calls FinalizeNative, which calls Dispose(),
			/// which calls Dispose(true).
			/// </summary>
			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					this.DestroyNative();
				}
				else
				{
					this.FinalizeNative();
				}
			}

			public void Dispose()
			{
				this.Dispose(true);
				// SuppressFinalize prevents any finalizer from running after the native pointers
				// have already been released.
				GC.SuppressFinalize(this);
			}
		}
		public event EventHandler NavigationChanged;

		protected void raise_NavigationChanged(object sender, EventArgs e)
		{
			EventHandler eventHandler = this.NavigationChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, e);
			}
		}

		public void OnNavigationChanged(EventArgs e)
		{
			this.raise_NavigationChanged(this, e);
		}
		
		public event EventHandler MementosChanged;
		
		protected void raise_MementosChanged(object sender, EventArgs e)
		{
			EventHandler eventHandler = this.MementosChanged;
			if (eventHandler != null)
			{
				eventHandler(sender, e);
			}
		}
		
		public void OnMementosChanged(EventArgs e)
		{
			this.raise_MementosChanged(this, e);
		}

		[Browsable(false)]
		public unsafe ComObject UndoService
		{
			get
			{
				// The raw mService pointer is passed as IUnknown* to
				// ModuleFunctions.WrapComObject; right after PrvInit that pointer is null.
				return ModuleFunctions.WrapComObject((IUnknown*)this.mService);
			}
		}

		[Browsable(false)]
		public bool UndoEnabled
		{
			get
			{
				return this.mUndoEnabled;
			}
			private set
			{
				this.mUndoEnabled = value;
			}
		}

		[Browsable(false)]
		public bool RedoEnabled
		{
			get
			{
				return this.mRedoEnabled;
			}
			private set
			{
				this.mRedoEnabled = value;
			}
		}

		[Browsable(false)]
		public FlatMementoCollection FlatMementos
		{
			get
			{
				return this.mFlatMementoCollection;
			}
		}

		private unsafe void PrvInit()
		{
			// Every native pointer starts at null, and the counters start at zero.
			this.DisableNotifyCount = 0;
			this.mOpenSectionCount = 0;
			this.Initialized = false;
			this.mService = null;
			this.mMementos = null;
			this.mFlatMementos = null;
			this.mFlatMementoGUID = null;
			this.mSectionRecorder = null;
			this.mSectionTextWriterTextList = null;
			this.mNavigationModifiedCounter = null;
			this.mMementosModifiedCounter = null;
			this.mLocalizeDict = null;
			// The collection gets a back reference to this service.
			this.mFlatMementoCollection = new FlatMementoCollection();
			this.mFlatMementoCollection.Base = this;
		}

		public virtual void BeginInit()
		{
			this.Initialized = false;
		}

		public virtual void EndInit()
		{
			this.Initialized = true;
			if (!base.DesignMode && !Medulla.IsInDesigner)
			{
				this.PrvSetup();
			}
		}

		private bool Initialized
		{
			get;
			set;
		}

		private int DisableNotifyCount
		{
			get;
			set;
		}

		public void Undo()
		{
			// This is one step; the count overload is Undo(int).
			this.Undo(1);
		}

		public void Redo()
		{
			this.Redo(1);
		}

		public void AddMementoWrapper(IUndoMementoWrapperClr m)
		{
			// "" is passed as the second argument to the two-argument overload.
			this.AddMementoWrapper(m, "");
		}

		public void AddTextCmd(Guid cmdID)
		{
			this.AddTextCmd(cmdID, "");
		}

		public bool LoadProjectHistory(string projectFileName)
		{
			// The result is whatever LoadHistory returns for the derived history path.
			return this.LoadHistory(HistoryFileName(projectFileName));
		}

		public void SaveProjectHistory(string projectFileName)
		{
			this.SaveHistory(HistoryFileName(projectFileName));
		}

		public bool HasMediaHistory(string mediaFileName)
		{
			// This only checks whether the derived history file exists; nothing is read.
			string path = HistoryFileName(mediaFileName);
			return File.Exists(path);
		}

		public bool AddMediaHistory(string mediaFileName)
		{
			return this.LoadHistory(HistoryFileName(mediaFileName));
		}

		public void SaveMediaHistory(string mediaFileName)
		{
			this.SaveHistory(HistoryFileName(mediaFileName));
		}

		public void UpdateMementos()
		{
			Exception ex = null;
			try
			{
				// DisableNotifyCount is raised for the whole refresh and lowered in the finally,
				// so the counter balances even when ValidateFlatMementos throws. Nested calls
				// stack, and any exception is only logged.
				this.DisableNotifyCount++;
				this.ValidateFlatMementos();
				this.OnMementosChanged(EventArgs.Empty);
			}
			catch (Exception ex2)
			{
				ex = ex2;
				Medulla.DebugException(ex2);
			}
			finally
			{
				this.DisableNotifyCount--;
			}
		}

		/// <summary>
		/// Only the extension is replaced: "song.wav" becomes "song.prodadhistory", and a name
		/// without an extension gets one appended. So a project and a media file with the same base
		/// name in the same folder share one history file.
		/// </summary>
		private static string HistoryFileName(string fn)
		{
			return Path.ChangeExtension(fn, ".prodadhistory");
		}

		public partial class Branch : IDisposable
		{

			private unsafe IUndoBranch* mBranch;

			private void FinalizeNative()
			{
				Dispose();
			}

			protected virtual void Dispose(bool disposing)
			{
				if (disposing)
				{
					this.DestroyNative();
				}
				else
				{
					this.FinalizeNative();
				}
			}

			public void Dispose()
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		private unsafe IUndoSuperSectionRecorder* mSectionRecorder;

		private unsafe ICollection* mSectionTextWriterTextList;

		private unsafe IModifiedCounter* mNavigationModifiedCounter;

		private unsafe IModifiedCounter* mMementosModifiedCounter;

		private unsafe IValueUndoService* mService;

		private unsafe IList* mMementos;

		private unsafe IList* mFlatMementos;

		private unsafe IListGUID* mFlatMementoGUID;

		private unsafe IValueSet* mLocalizeDict;

		private uint NavLastMC;

		private uint MementosLastMC;

		private bool mUndoEnabled;

		private bool mRedoEnabled;

		private MedullaUndoServiceComponentClr.FlatMementoCollection mFlatMementoCollection;

		private int mOpenSectionCount;
	}
}
