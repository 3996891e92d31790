// InAppNewsClientClr: reads the in-app news from the update server, the same one the update check
// reads (UpdateCheckComponentClr.UpdateServer: the appSettings key "UpdateServer", by default the
// folder "Server" beside the program). The news file "news.txt" holds one block of "key=value"
// lines per message (date, title, text), the blocks separated by empty lines; lines starting with
// '#' are comments. Without a readable file there is no news.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
namespace melveLia.MedullaClr
{
	public class InAppNewsClientClr : IInAppNewsClr
	{
		private const string NewsFileName = "news.txt";

		private readonly List<InAppNewsMessage> mMessages = new List<InAppNewsMessage>();

		public InAppNewsClientClr()
		{
			try
			{
				Uri source = new Uri(new Uri(UpdateCheckComponentClr.UpdateServer.TrimEnd('/', '\\') + "/"), NewsFileName);
				using (WebClient client = new WebClient())
				{
					client.Encoding = Encoding.UTF8;
					Parse(client.DownloadString(source));
				}
			}
			catch (Exception ex)
			{
				Medulla.VerboseWriteLine("InAppNews: " + ex.Message);
			}
			// The news count of Medulla answers from the client read last.
			Medulla.InAppNews = this;
		}

		public IList<InAppNewsMessage> Messages
		{
			get { return mMessages; }
		}

		private void Parse(string text)
		{
			InAppNewsMessage message = null;
			foreach (string rawLine in text.Split('\n'))
			{
				string line = rawLine.Trim();
				if (line.Length == 0)
				{
					message = null;
					continue;
				}
				int eq = line.IndexOf('=');
				if (line.StartsWith("#") || eq <= 0)
				{
					continue;
				}
				if (message == null)
				{
					message = new InAppNewsMessage();
					mMessages.Add(message);
				}
				string value = line.Substring(eq + 1).Trim();
				switch (line.Substring(0, eq).Trim())
				{
					case "date":
						message.Date = value;
						break;
					case "title":
						message.Title = value;
						break;
					case "text":
						message.Text = value;
						break;
				}
			}
		}
	}
}
