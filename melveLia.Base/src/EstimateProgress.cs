// IEstimateProgress and SimpleEstimateProgress: estimate how fast a piece of work advances, from
// its progress (a fraction from 0 to 1) read at several times.
namespace melveLia.pSystemClr
{
	public interface IEstimateProgress
	{
		/// <summary>
		/// The progress reached at this time (in seconds, e.g. Performence.PerformanceTime()).
		/// </summary>
		void Update(double progress, double time);

		/// <summary>
		/// The fraction of the work done per second; 0 while it cannot be told yet.
		/// </summary>
		double AverageSpeed { get; }
	}

	/// <summary>
	/// The average speed from the first reading to the last one.
	/// </summary>
	public class SimpleEstimateProgress : IEstimateProgress
	{
		private bool mStarted;
		private double mStartProgress;
		private double mStartTime;
		private double mAverageSpeed;

		public void Update(double progress, double time)
		{
			if (!mStarted)
			{
				mStarted = true;
				mStartProgress = progress;
				mStartTime = time;
				return;
			}
			if (time > mStartTime)
				mAverageSpeed = (progress - mStartProgress) / (time - mStartTime);
		}

		public double AverageSpeed
		{
			get { return mAverageSpeed; }
		}
	}
}
