// ModuleFunctions: the module-wide functions of the assembly (in the native build, the globals of
// the C++/CLI module).
using System;
using melveLia.Sys;
namespace melveLia.MedullaClr
{
	internal static class ModuleFunctions
	{
		/// <summary>
		/// Wraps a native object in a ComObject; null for a null pointer.
		/// </summary>
		internal static unsafe ComObject WrapComObject(IUnknown* unknown)
		{
			if (unknown == null)
			{
				return null;
			}
			return new ComObject((IntPtr)unknown);
		}

		/// <summary>
		/// The debug flags of the native engine (bit 4: dump value trees to the log). The native
		/// engine is not part of this build, so no flag is ever set.
		/// </summary>
		internal static uint NativeDebugFlags()
		{
			return 0;
		}
	}
}
