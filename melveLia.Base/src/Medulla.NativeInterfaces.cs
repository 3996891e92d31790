// Native interface types of the framework's undo service (melveLia.Medulla). The native engine
// is not part of this build: these are empty unmanaged structs, so that the pointer fields of the
// managed undo service compile; such a pointer is always null here.
namespace melveLia.Medulla
{
	/// <summary>
	/// The native undo service: the history of mementos and the position in it.
	/// </summary>
	public struct IValueUndoService
	{
	}

	/// <summary>
	/// A native run of mementos of the undo history.
	/// </summary>
	public struct IUndoBranch
	{
	}

	/// <summary>
	/// The native recorder that collects the mementos of an open section into one step.
	/// </summary>
	public struct IUndoSuperSectionRecorder
	{
	}
}
