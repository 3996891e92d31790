// Native interface types of the framework's base object model (melveLia.Sys). The native engine
// is not part of this build: these are empty unmanaged structs, so that the pointer fields of the
// managed wrappers (IUnknown*, IValueSet*, ...) compile; such a pointer is always null here.
namespace melveLia.Sys
{
	/// <summary>
	/// The base interface of every native framework object.
	/// </summary>
	public struct IUnknown
	{
	}

	/// <summary>
	/// A native set of values keyed by Guid.
	/// </summary>
	public struct IValueSet
	{
	}

	/// <summary>
	/// A native collection of framework objects.
	/// </summary>
	public struct ICollection
	{
	}

	/// <summary>
	/// A native ordered list of framework objects.
	/// </summary>
	public struct IList
	{
	}

	/// <summary>
	/// A native ordered list of Guids.
	/// </summary>
	public struct IListGUID
	{
	}

	/// <summary>
	/// A native counter that is raised on every change of the object it belongs to.
	/// </summary>
	public struct IModifiedCounter
	{
	}

	/// <summary>
	/// A native undo memento: one recorded change that can be undone and redone.
	/// </summary>
	public struct IUndoMemento
	{
	}
}
