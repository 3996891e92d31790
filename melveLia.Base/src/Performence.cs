// Performence: the framework's clock for measuring how long work takes.
using System.Diagnostics;

namespace melveLia.pMathClr
{
	public static class Performence
	{
		private static readonly Stopwatch mClock = Stopwatch.StartNew();

		/// <summary>
		/// Seconds since the clock started, with the precision of the system's performance counter.
		/// Only differences of two readings mean anything.
		/// </summary>
		public static double PerformanceTime()
		{
			return mClock.Elapsed.TotalSeconds;
		}
	}
}
