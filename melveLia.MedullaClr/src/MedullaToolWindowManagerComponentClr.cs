/*
 * Tracks which tool windows are open, keyed by a Guid, and keeps each open Form in ActiveForms.
 * OpenWindow raises CreateToolWindow so a handler can build the form for an unknown ID, shows it
 * owned by MainForm and records it, then restores and activates it. A window closed through
 * CloseWindow or by the user is removed from the map and queued in DisposeForms, and the queue is
 * disposed on the next Application.Idle. Changed is raised after each open or close. ActiveForms
 * and DisposeForms exist only after PrvInit, which both constructors run.
 */
using Microsoft.VisualC;
using melveLia.Medulla;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
namespace melveLia.MedullaClr
{
	public class MedullaToolWindowManagerComponentClr : Component, ISupportInitialize
	{
		private IContainer components;

		/// <summary>
		/// PrvDispose unhooks the idle handler and closes every tracked window, then the container
		/// is disposed; the finally makes sure base.Dispose(true) runs even if either of those
		/// throws.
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

		public MedullaToolWindowManagerComponentClr(IContainer container)
		{
			// flag becomes true only after construction finishes; if Add, InitializeComponent or
			// PrvInit throws, the finally disposes the half-built component before the exception
			// propagates.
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

		public MedullaToolWindowManagerComponentClr()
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
		/// A CreateToolWindow handler is expected to fill Window; if every handler leaves it null,
		/// OpenWindow opens nothing.
		/// </summary>
		public class CreateToolWindowEventArgs : EventArgs
		{
			public Guid WindowID;

			public Form Window;

			public CreateToolWindowEventArgs(Guid windowID)
			{
				this.WindowID = windowID;
			}
		}

		[Category("Conf")]
		public Form MainForm
		{
			get;
			set;
		}

		private bool Initialized
		{
			get;
			set;
		}

		private Dictionary<Guid, Form> ActiveForms
		{
			get;
			set;
		}

		private bool IdleEventsStarted
		{
			get;
			set;
		}

		private void PrvInit()
		{
			Initialized = false;
			ActiveForms = new Dictionary<Guid, Form>();
			DisposeForms = new List<Form>();
		}

		private void PrvDispose()
		{
			StopIdelEvents();
			// ActiveForms can be null here only when a constructor failed before PrvInit assigned
			// it.
			if (ActiveForms != null)
			{
				CloseAllWindows();
			}
			MainForm = null;
		}

		private void PrvSetup()
		{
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

		public event EventHandler<MedullaToolWindowManagerComponentClr.CreateToolWindowEventArgs> CreateToolWindow;

		protected void raise_CreateToolWindow(object sender, MedullaToolWindowManagerComponentClr.CreateToolWindowEventArgs e)
		{
			EventHandler<MedullaToolWindowManagerComponentClr.CreateToolWindowEventArgs> eventHandler = this.CreateToolWindow;
			if (eventHandler != null)
			{
				eventHandler(sender, e);
			}
		}

		public virtual void OnCreateToolWindow(MedullaToolWindowManagerComponentClr.CreateToolWindowEventArgs e)
		{
			this.raise_CreateToolWindow(this, e);
		}

		public event EventHandler Changed;

		protected void raise_Changed(object sender, EventArgs e)
		{
			EventHandler eventHandler = this.Changed;
			if (eventHandler != null)
			{
				eventHandler(sender, e);
			}
		}

		public virtual void OnChanged(EventArgs e)
		{
			this.raise_Changed(this, e);
		}

		public void CloseAllWindows()
		{
			// The keys are copied first because CloseWindow removes entries, and changing the
			// dictionary while enumerating Keys throws InvalidOperationException.
			List<Guid> windows = new List<Guid>(new List<Guid>());
			foreach (Guid item in ActiveForms.Keys)
			{
				windows.Add(item);
			}
			foreach (Guid guid in windows)
			{
				CloseWindow(guid);
			}
		}

		public void CloseWindow(Guid windowID)
		{
			Form form = null;
			Exception ex = null;
			try
			{
				if (ActiveForms.ContainsKey(windowID))
				{
					form = ActiveForms[windowID];
					ActiveForms.Remove(windowID);
					// The entry is removed and OnWindowClosed unhooked before Close, so the Closed
					// event that Close triggers does not run the close handling a second time.
					form.Closed -= OnWindowClosed;
					form.Close();
					// The form is not disposed here; it is queued and disposed on the next idle
					// pass.
					AddToDelayedDisposeQueue(form);
					OnChanged(EventArgs.Empty);
				}
			}
			catch (Exception ex2)
			{
				// Errors are only logged through Medulla.DebugException; the caller gets no
				// exception and no indication of failure.
				ex = ex2;
				Medulla.DebugException(ex);
			}
		}

		public void OpenWindow(Guid windowID)
		{
			MedullaToolWindowManagerComponentClr.CreateToolWindowEventArgs createToolWindowEventArgs = null;
			Form form = null;
			Exception ex = null;
			try
			{
				// Only an unknown ID goes through creation; an ID that is already open skips
				// straight to restore and activate. If no handler supplies a window, the method
				// returns without raising Changed.
				if (!ActiveForms.ContainsKey(windowID))
				{
					createToolWindowEventArgs = new MedullaToolWindowManagerComponentClr.CreateToolWindowEventArgs(windowID);
					OnCreateToolWindow(createToolWindowEventArgs);
					if (createToolWindowEventArgs.Window == null)
					{
						return;
					}
					// Show(MainForm) makes the tool window owned by MainForm; if MainForm is null,
					// the window is unowned.
					createToolWindowEventArgs.Window.Show(MainForm);
					createToolWindowEventArgs.Window.Closed += OnWindowClosed;
					ActiveForms.Add(windowID, createToolWindowEventArgs.Window);
				}
				form = ActiveForms[windowID];
				// A minimized window is restored first, because otherwise Activate would leave it
				// minimized.
				if (form.WindowState == FormWindowState.Minimized)
				{
					form.WindowState = FormWindowState.Normal;
				}
				form.Activate();
				OnChanged(EventArgs.Empty);
			}
			catch (Exception ex2)
			{
				ex = ex2;
				Medulla.DebugException(ex2);
			}
		}

		public bool IsWindowOpened(Guid windowID)
		{
			return ActiveForms.ContainsKey(windowID);
		}

		private void OnWindowClosed(object sender, EventArgs e)
		{
			Form form = null;
			Exception ex = null;
			form = (Form)sender;
			try
			{
				// This handles a window closed by the user: it searches the values linearly for
				// the sender. The break is required, because the Remove would make the next step
				// of the foreach throw.
				foreach (Guid guid2 in ActiveForms.Keys)
				{
					if (ActiveForms[guid2] == form)
					{
						ActiveForms.Remove(guid2);
						form.Closed -= OnWindowClosed;
						AddToDelayedDisposeQueue(form);
						OnChanged(EventArgs.Empty);
						break;
					}
				}
			}
			catch (Exception ex2)
			{
				ex = ex2;
				Medulla.DebugException(ex2);
			}
		}

		private List<Form> DisposeForms
		{
			get;
			set;
		}

		private void OnIdle(object sender, EventArgs e)
		{
			// The handler unhooks itself first, so it runs once per batch;
			// AddToDelayedDisposeQueue hooks it again when new forms arrive.
			StopIdelEvents();
			PerformDisposeForms();
		}

		private void PerformDisposeForms()
		{
			Exception ex = null;
			Form form = null;
			try
			{
				// Each form is removed before Dispose. If a Dispose throws, that form is already
				// dropped, and the rest stay queued until a later AddToDelayedDisposeQueue
				// restarts idle events.
				while (DisposeForms.Count > 0)
				{
					form = DisposeForms[0];
					DisposeForms.RemoveAt(0);
					form.Dispose();
				}
			}
			catch (Exception ex2)
			{
				ex = ex2;
				Medulla.DebugException(ex);
			}
		}

		private void AddToDelayedDisposeQueue(Form win)
		{
			DisposeForms.Add(win);
			StartIdelEvents();
		}

		private void StartIdelEvents()
		{
			// The flag stops OnIdle from being subscribed twice, which would make it run twice per
			// idle.
			if (!IdleEventsStarted)
			{
				IdleEventsStarted = true;
				Application.Idle += OnIdle;
			}
		}

		private void StopIdelEvents()
		{
			if (IdleEventsStarted)
			{
				IdleEventsStarted = false;
				Application.Idle -= OnIdle;
			}
		}
	}
}
