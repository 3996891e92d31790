// IUndoMementoWrapperClr: one undoable change that a component hands to the undo service.
// The methods return 0 on success and a failing HRESULT otherwise.
using System;
namespace melveLia.MedullaClr
{
	public interface IUndoMementoWrapperClr
	{
		/// <summary>
		/// Called when the memento is dropped from the history.
		/// </summary>
		void Distroy();

		/// <summary>
		/// Called once when the memento is added, to take its snapshot of the state before.
		/// </summary>
		int Initialize();

		int Redo();

		int Undo();
	}
}
