// pEnvironment: facts about the machine the program runs on.
using System;

namespace melveLia.pSystemClr
{
	public static class pEnvironment
	{
		/// <summary>
		/// The operating system is a 64-bit one (also when this process runs as a 32-bit one).
		/// </summary>
		public static bool Is64BitOperatingSystem
		{
			get
			{
				return Environment.Is64BitOperatingSystem;
			}
		}
	}
}
