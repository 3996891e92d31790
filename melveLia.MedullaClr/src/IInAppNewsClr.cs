// IInAppNewsClr: the news of the program's maker shown inside the program (the news window and the
// count on the news button), and one message of it.
using System.Collections.Generic;
namespace melveLia.MedullaClr
{
	public interface IInAppNewsClr
	{
		IList<InAppNewsMessage> Messages { get; }
	}

	public class InAppNewsMessage
	{
		public string Date { get; internal set; }

		public string Title { get; internal set; }

		public string Text { get; internal set; }
	}
}
