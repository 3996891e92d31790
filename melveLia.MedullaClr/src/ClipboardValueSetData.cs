// ClipboardValueSetData: objects copied or cut to the clipboard, as their keys and types and the
// saved value set that holds them.
using System;
namespace melveLia.MedullaClr
{
	[Serializable]
	public class ClipboardValueSetData
	{
		/// <summary>
		/// True when the objects were cut, so that a paste moves them.
		/// </summary>
		public bool Cutting;

		public Guid[] Keys;

		public Guid[] Types;

		/// <summary>
		/// The value set with one entry per key, as MedullaSerialization.SaveValueSetAsBytes writes it.
		/// </summary>
		public byte[] Stream;

		public ClipboardValueSetData(int count)
		{
			this.Keys = new Guid[count];
			this.Types = new Guid[count];
		}
	}
}
