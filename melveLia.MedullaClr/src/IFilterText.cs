// IFilterText: a view that highlights or shows only what matches a filter text (e.g. a list
// that a FilterTextBox drives).
namespace melveLia.MedullaClr
{
	public interface IFilterText
	{
		/// <summary>
		/// The filter; empty for none.
		/// </summary>
		string FilterText { get; set; }
	}
}
