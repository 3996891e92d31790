// Medulla: the count of the in-app news, answered from the news client (InAppNewsClientClr) that
// read the news last.
namespace melveLia.MedullaClr
{
	public static partial class Medulla
	{
		internal static IInAppNewsClr InAppNews;

		/// <summary>
		/// The number of news messages; 0 before any news was read.
		/// </summary>
		public static int GetInAppNewsCount()
		{
			IInAppNewsClr news = InAppNews;
			return news == null ? 0 : news.Messages.Count;
		}
	}
}
