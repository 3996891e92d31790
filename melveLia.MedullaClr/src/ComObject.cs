// ComObject: a handle to a framework object, as it is stored in value sets and handed between
// components.
using System;
namespace melveLia.MedullaClr
{
	public class ComObject
	{
		/// <summary>
		/// The object itself: a value set, a byte array, a string, a number, a Guid, or any other
		/// object of the program.
		/// </summary>
		internal object Value;

		internal ComObject(object value)
		{
			this.Value = value;
		}

		/// <summary>
		/// The handle of an object; null for null, and a handle stays the same handle.
		/// </summary>
		public static ComObject FromIValue(object value)
		{
			if (value == null)
			{
				return null;
			}
			ComObject obj = value as ComObject;
			if (obj != null)
			{
				return obj;
			}
			return new ComObject(value);
		}
	}
}
