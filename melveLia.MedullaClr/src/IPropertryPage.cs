// IPropertryPage: a page of a FormTabProperties dialog.
namespace melveLia.MedullaClr
{
	public interface IPropertryPage
	{
		/// <summary>
		/// The page holds something to apply; with DisableOkIfNotModified, OK is enabled only then.
		/// </summary>
		bool Modified { get; }

		/// <summary>
		/// Cancel calls Undo.
		/// </summary>
		bool UndoAble { get; }

		/// <summary>
		/// Called when the dialog opens, before it is shown.
		/// </summary>
		void Setup();

		void Undo();

		/// <summary>
		/// Called on OK; false keeps the dialog open.
		/// </summary>
		bool Apply();
	}
}
