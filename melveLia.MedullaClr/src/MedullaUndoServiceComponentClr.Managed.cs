// MedullaUndoServiceComponentClr, managed part: the undo history that the native engine kept
// (steps of mementos, sections, dialog parentheses, the .prodadhistory files).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
namespace melveLia.MedullaClr
{
	public partial class MedullaUndoServiceComponentClr
	{
		/// <summary>
		/// One step of the history: the mementos recorded for one action, undone together in
		/// reverse order and redone in the order they were added. A step read from a history file
		/// has no mementos: it tells what was done, and cannot be undone.
		/// </summary>
		public partial class Memento
		{
			internal Guid ID;

			internal DateTime Time;

			internal string Text;

			internal List<IUndoMementoWrapperClr> Wrappers = new List<IUndoMementoWrapperClr>();

			internal List<KeyValuePair<Guid, string>> TextCmds = new List<KeyValuePair<Guid, string>>();

			internal Memento(Guid id, DateTime time, string text)
			{
				this.ID = id;
				this.Time = time;
				this.Text = text;
			}

			internal bool Undoable
			{
				get
				{
					return this.Wrappers.Count > 0;
				}
			}

			internal void Undo(int first)
			{
				for (int i = this.Wrappers.Count - 1; i >= first; i--)
				{
					Marshal.ThrowExceptionForHR(this.Wrappers[i].Undo());
				}
			}

			internal void Redo()
			{
				foreach (IUndoMementoWrapperClr wrapper in this.Wrappers)
				{
					Marshal.ThrowExceptionForHR(wrapper.Redo());
				}
			}

			/// <summary>
			/// Drops the mementos from index first on (and the text commands from textFirst on).
			/// </summary>
			internal void Drop(int first, int textFirst)
			{
				for (int i = first; i < this.Wrappers.Count; i++)
				{
					this.Wrappers[i].Distroy();
				}
				this.Wrappers.RemoveRange(first, this.Wrappers.Count - first);
				this.TextCmds.RemoveRange(textFirst, this.TextCmds.Count - textFirst);
			}

			/// <summary>
			/// E.g. "Add Media: clip.mp4".
			/// </summary>
			internal string DisplayText
			{
				get
				{
					List<string> texts = new List<string>();
					foreach (KeyValuePair<Guid, string> cmd in this.TextCmds)
					{
						if (!string.IsNullOrEmpty(cmd.Value))
						{
							texts.Add(cmd.Value);
						}
					}
					if (texts.Count == 0)
					{
						return this.Text;
					}
					return this.Text + ": " + string.Join(", ", texts.ToArray());
				}
			}

			private unsafe void DestroyNative()
			{
				this.Drop(0, 0);
				this.mMemento = null;
				this.mOptions = null;
			}
		}

		/// <summary>
		/// A run of steps taken out of the history, e.g. the undone steps that a new action makes
		/// unreachable. Disposing it drops them.
		/// </summary>
		public partial class Branch
		{
			internal List<Memento> Mementos;

			internal Branch(List<Memento> mementos)
			{
				this.Mementos = mementos;
			}

			private unsafe void DestroyNative()
			{
				foreach (Memento memento in this.Mementos)
				{
					memento.Dispose();
				}
				this.Mementos.Clear();
				this.mBranch = null;
			}
		}

		/// <summary>
		/// Brackets what a dialog does into one undo step: Close keeps it, Abort undoes what was
		/// recorded so far and drops it. Dispose closes a parenthese that is still open.
		/// </summary>
		public class Parenthese : IDisposable
		{
			private MedullaUndoServiceComponentClr Service;

			private bool IsOpen;

			internal Parenthese(MedullaUndoServiceComponentClr service, string title)
			{
				this.Service = service;
				this.Service.BeginSection(title);
				this.IsOpen = true;
			}

			public void Close()
			{
				if (this.IsOpen)
				{
					this.IsOpen = false;
					this.Service.CommitSection();
				}
			}

			public void Abort()
			{
				if (this.IsOpen)
				{
					this.IsOpen = false;
					this.Service.RollbackSection();
				}
			}

			public void Dispose()
			{
				this.Close();
			}
		}

		// Chunk ids and meta keys of the .prodadhistory files.
		private static readonly Guid HistoryStepID = new Guid("8b2e5f14-c3a7-4d96-b0e8-71f4a9d2c635");

		private static readonly Guid HistoryTextCmdID = new Guid("d5c7a031-9e6b-4f28-a4d1-3b8e0f7c9a52");

		private static readonly Guid HistoryKey_ID = new Guid("4e91b6d8-2a05-4c73-9f1e-c6d8b3a70e24");

		private static readonly Guid HistoryKey_Time = new Guid("a0f3c8e5-71d2-4b69-8e4a-5d2c9b1f6a03");

		private static readonly Guid HistoryKey_Text = new Guid("6c2d9a47-e815-4f0b-b3c6-98a1e4d7f250");

		private static readonly Guid HistoryKey_Cmd = new Guid("f7e1b3c9-4d68-4a20-95bf-0c3e6a8d1b74");

		/// <summary>
		/// The steps, oldest first; steps [0, mDoneCount) are done, the rest were undone and can
		/// be redone.
		/// </summary>
		private List<Memento> mHistory;

		private int mDoneCount;

		/// <summary>
		/// The step that the open sections record into, and where each open section began in it.
		/// </summary>
		private Memento mSection;

		private Stack<int[]> mSectionMarks;

		/// <summary>
		/// The steps as of the last ValidateFlatMementos.
		/// </summary>
		private List<Memento> mFlatList;

		private uint mNavigationMC;

		private uint mMementosMC;

		private void PrvSetup()
		{
			this.mHistory = new List<Memento>();
			this.mDoneCount = 0;
			this.mSection = null;
			this.mSectionMarks = new Stack<int[]>();
			this.mFlatList = new List<Memento>();
		}

		private void PrvDispose()
		{
			if (this.mSection != null)
			{
				this.mSection.Dispose();
				this.mSection = null;
			}
			if (this.mHistory != null)
			{
				new Branch(this.mHistory).Dispose();
			}
		}

		public void Undo(int count)
		{
			for (int i = 0; i < count && this.mDoneCount > 0 && this.mHistory[this.mDoneCount - 1].Undoable; i++)
			{
				this.mHistory[this.mDoneCount - 1].Undo(0);
				this.mDoneCount--;
				this.mNavigationMC++;
			}
			this.Notify();
		}

		public void Redo(int count)
		{
			for (int i = 0; i < count && this.mDoneCount < this.mHistory.Count; i++)
			{
				this.mHistory[this.mDoneCount].Redo();
				this.mDoneCount++;
				this.mNavigationMC++;
			}
			this.Notify();
		}

		/// <summary>
		/// Initializes the memento at once, so that it takes its snapshot now. In an open section
		/// it joins the section's step; otherwise it is a step of its own, named text.
		/// </summary>
		public void AddMementoWrapper(IUndoMementoWrapperClr m, string text)
		{
			Marshal.ThrowExceptionForHR(m.Initialize());
			if (this.mOpenSectionCount > 0)
			{
				this.mSection.Wrappers.Add(m);
				if (!string.IsNullOrEmpty(text))
				{
					this.mSection.TextCmds.Add(new KeyValuePair<Guid, string>(Guid.Empty, text));
				}
			}
			else
			{
				Memento step = new Memento(Guid.NewGuid(), DateTime.UtcNow, text);
				step.Wrappers.Add(m);
				this.AddStep(step);
			}
		}

		/// <summary>
		/// Says what the current action does (cmdID tells the kind, text the object), e.g.
		/// UndoText_AddMedia and the file name. Outside a section it is a step of its own that
		/// cannot be undone.
		/// </summary>
		public void AddTextCmd(Guid cmdID, string text)
		{
			KeyValuePair<Guid, string> cmd = new KeyValuePair<Guid, string>(cmdID, text);
			if (this.mOpenSectionCount > 0)
			{
				this.mSection.TextCmds.Add(cmd);
			}
			else
			{
				Memento step = new Memento(Guid.NewGuid(), DateTime.UtcNow, text);
				step.TextCmds.Add(cmd);
				this.AddStep(step);
			}
		}

		/// <summary>
		/// Opens a section: what is recorded until the matching CommitSection becomes one step.
		/// Sections nest; the outermost one names the step.
		/// </summary>
		public void BeginSection(string text)
		{
			if (this.mOpenSectionCount == 0)
			{
				this.mSection = new Memento(Guid.NewGuid(), DateTime.UtcNow, text);
			}
			this.mSectionMarks.Push(new int[] { this.mSection.Wrappers.Count, this.mSection.TextCmds.Count });
			this.mOpenSectionCount++;
		}

		public void CommitSection()
		{
			this.mSectionMarks.Pop();
			this.mOpenSectionCount--;
			if (this.mOpenSectionCount == 0)
			{
				this.EndSection();
			}
		}

		/// <summary>
		/// Closes the section and drops what it recorded, without undoing it.
		/// </summary>
		public void DiscardSection()
		{
			int[] mark = this.mSectionMarks.Pop();
			this.mSection.Drop(mark[0], mark[1]);
			this.mOpenSectionCount--;
			if (this.mOpenSectionCount == 0)
			{
				this.EndSection();
			}
		}

		public Parenthese OpenDialogParenthese(string title)
		{
			return new Parenthese(this, title);
		}

		/// <summary>
		/// Undoes what the innermost section recorded, last first, and drops it.
		/// </summary>
		private void RollbackSection()
		{
			this.mSection.Undo(this.mSectionMarks.Peek()[0]);
			this.DiscardSection();
		}

		private void EndSection()
		{
			Memento step = this.mSection;
			this.mSection = null;
			if (step.Wrappers.Count > 0 || step.TextCmds.Count > 0)
			{
				this.AddStep(step);
			}
			else
			{
				step.Dispose();
			}
		}

		/// <summary>
		/// A new step makes the undone steps unreachable: they are dropped.
		/// </summary>
		private void AddStep(Memento step)
		{
			if (this.mDoneCount < this.mHistory.Count)
			{
				new Branch(this.mHistory.GetRange(this.mDoneCount, this.mHistory.Count - this.mDoneCount)).Dispose();
				this.mHistory.RemoveRange(this.mDoneCount, this.mHistory.Count - this.mDoneCount);
			}
			this.mHistory.Add(step);
			this.mDoneCount = this.mHistory.Count;
			this.mNavigationMC++;
			this.mMementosMC++;
			this.Notify();
		}

		/// <summary>
		/// Brings UndoEnabled and RedoEnabled up to date and raises NavigationChanged and
		/// MementosChanged for what changed since they were raised last.
		/// </summary>
		private void Notify()
		{
			this.UndoEnabled = this.mDoneCount > 0 && this.mHistory[this.mDoneCount - 1].Undoable;
			this.RedoEnabled = this.mDoneCount < this.mHistory.Count;
			if (this.DisableNotifyCount == 0)
			{
				if (this.NavLastMC != this.mNavigationMC)
				{
					this.NavLastMC = this.mNavigationMC;
					this.OnNavigationChanged(EventArgs.Empty);
				}
				if (this.MementosLastMC != this.mMementosMC)
				{
					this.UpdateMementos();
				}
			}
		}

		private void ValidateFlatMementos()
		{
			if (this.MementosLastMC != this.mMementosMC)
			{
				this.mFlatList.Clear();
				this.mFlatList.AddRange(this.mHistory);
				this.MementosLastMC = this.mMementosMC;
			}
		}

		/// <summary>
		/// Writes the done steps (what they did, not their mementos) to a history file.
		/// </summary>
		private void SaveHistory(string fileName)
		{
			using (MedullaSerialization root = new MedullaSerialization())
			{
				for (int i = 0; i < this.mDoneCount; i++)
				{
					Memento step = this.mHistory[i];
					using (MedullaSerialization sw = new MedullaSerialization())
					{
						sw.CreateEnum(root, HistoryStepID);
						ValueSetObject metas = sw.ObtainMetas();
						metas.SetGuid(HistoryKey_ID, step.ID);
						metas.SetString(HistoryKey_Time, step.Time.ToString("o", CultureInfo.InvariantCulture));
						metas.SetString(HistoryKey_Text, step.Text);
						foreach (KeyValuePair<Guid, string> cmd in step.TextCmds)
						{
							using (MedullaSerialization cw = new MedullaSerialization())
							{
								cw.CreateEnum(sw, HistoryTextCmdID);
								ValueSetObject cmdMetas = cw.ObtainMetas();
								cmdMetas.SetGuid(HistoryKey_Cmd, cmd.Key);
								cmdMetas.SetString(HistoryKey_Text, cmd.Value);
								cw.CommitFinished();
							}
						}
						sw.CommitFinished();
					}
				}
				root.SaveToFile(fileName);
			}
		}

		/// <summary>
		/// Merges a history file into the history: its steps that are not there yet go, in the
		/// order of their time, among the leading steps that cannot be undone; the current steps
		/// stay as they are. False when there is no such file or it cannot be read.
		/// </summary>
		private bool LoadHistory(string fileName)
		{
			if (!File.Exists(fileName))
			{
				return false;
			}
			List<Memento> loaded = new List<Memento>();
			try
			{
				using (MedullaSerialization root = new MedullaSerialization())
				{
					root.LoadFromFile(fileName);
					for (int i = 0; ; i++)
					{
						using (MedullaSerialization sr = new MedullaSerialization())
						{
							if (!sr.OpenEnum(root, HistoryStepID, i))
							{
								break;
							}
							ValueSetObject metas = sr.ObtainMetas();
							DateTime time = DateTime.Parse(metas.GetString(HistoryKey_Time), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
							Memento step = new Memento(metas.GetGuid(HistoryKey_ID), time, metas.GetString(HistoryKey_Text));
							for (int j = 0; ; j++)
							{
								using (MedullaSerialization cr = new MedullaSerialization())
								{
									if (!cr.OpenEnum(sr, HistoryTextCmdID, j))
									{
										break;
									}
									ValueSetObject cmdMetas = cr.ObtainMetas();
									step.TextCmds.Add(new KeyValuePair<Guid, string>(cmdMetas.GetGuid(HistoryKey_Cmd), cmdMetas.GetString(HistoryKey_Text)));
								}
							}
							loaded.Add(step);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Medulla.DebugException(ex);
				return false;
			}

			int leading = 0;
			while (leading < this.mHistory.Count && !this.mHistory[leading].Undoable)
			{
				leading++;
			}
			int added = 0;
			foreach (Memento step in loaded)
			{
				if (this.mHistory.Exists(known => known.ID == step.ID))
				{
					continue;
				}
				int at = 0;
				while (at < leading && this.mHistory[at].Time <= step.Time)
				{
					at++;
				}
				this.mHistory.Insert(at, step);
				leading++;
				added++;
			}
			if (added > 0)
			{
				this.mDoneCount += added;
				this.mMementosMC++;
				this.Notify();
			}
			return true;
		}
	}
}
