// Checks for a newer version of the program: reads the version data that DownloadPath names and
// raises DataChanged when it has arrived. The address is not fetched from DownloadPath's host: the
// file of that name is read from the update server that the appSettings key "UpdateServer" of the
// program's .config file names (a folder or URL), by default the folder "Server" beside the
// program. The data is plain "key=value" lines: version, history, setup32, setup64 (the three
// paths relative to the data file or absolute).
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;

namespace melveLia.MedullaClr
{
	public class UpdateCheckComponentClr : Component
	{
		public enum DemandType
		{
			None,
			Once
		}

		public class VersionData
		{
			public Version Version { get; internal set; }
			public string VersionText { get; internal set; }
		}

		private string mDownloadPath;
		private VersionData mData;

		public UpdateCheckComponentClr()
		{
		}

		public UpdateCheckComponentClr(IContainer container)
		{
			container.Add(this);
		}

		public event EventHandler DataChanged;

		/// <summary>
		/// Once: the new-version offer is shown even when the version is not newer.
		/// </summary>
		[DefaultValue(DemandType.None)]
		public DemandType Demand { get; set; }

		public VersionData Data
		{
			get { return mData; }
		}

		public string HistoryPath { get; private set; }
		public string Setup32bitPath { get; private set; }
		public string Setup64bitPath { get; private set; }

		/// <summary>
		/// Setting it starts the check.
		/// </summary>
		public string DownloadPath
		{
			get { return mDownloadPath; }
			set
			{
				mDownloadPath = value;
				if (!string.IsNullOrEmpty(value) && !DesignMode)
				{
					StartCheck();
				}
			}
		}

		public static string UpdateServer
		{
			get
			{
				string server = ConfigurationManager.AppSettings["UpdateServer"];
				if (string.IsNullOrEmpty(server))
				{
					Assembly entry = Assembly.GetEntryAssembly();
					string folder = entry != null ? Path.GetDirectoryName(entry.Location) : AppDomain.CurrentDomain.BaseDirectory;
					server = Path.Combine(folder, "Server");
				}
				return server;
			}
		}

		private void StartCheck()
		{
			string name = Path.GetFileName(new Uri(mDownloadPath).AbsolutePath);
			Uri source = new Uri(new Uri(UpdateServer.TrimEnd('/', '\\') + "/"), name);
			WebClient client = new WebClient();
			client.DownloadStringCompleted += delegate(object sender, DownloadStringCompletedEventArgs e)
			{
				client.Dispose();
				if (e.Error != null)
				{
					Medulla.VerboseWriteLine("UpdateCheck: " + e.Error.Message);
					return;
				}
				Parse(e.Result, source);
			};
			client.DownloadStringAsync(source);
		}

		private void Parse(string text, Uri source)
		{
			VersionData data = new VersionData();
			foreach (string line in text.Split('\n'))
			{
				int eq = line.IndexOf('=');
				if (eq <= 0)
				{
					continue;
				}
				string key = line.Substring(0, eq).Trim();
				string value = line.Substring(eq + 1).Trim();
				switch (key)
				{
					case "version":
						data.VersionText = value;
						data.Version = new Version(value);
						break;
					case "history":
						HistoryPath = new Uri(source, value).ToString();
						break;
					case "setup32":
						Setup32bitPath = new Uri(source, value).ToString();
						break;
					case "setup64":
						Setup64bitPath = new Uri(source, value).ToString();
						break;
				}
			}
			mData = data;
			if (DataChanged != null)
			{
				DataChanged(this, EventArgs.Empty);
			}
		}

		public void OpenSetup32bit()
		{
			Open(Setup32bitPath);
		}

		public void OpenSetup64bit()
		{
			Open(Setup64bitPath);
		}

		public void OpenHistory()
		{
			Open(HistoryPath);
		}

		private static void Open(string path)
		{
			if (!string.IsNullOrEmpty(path))
			{
				// Without a program for the address (e.g. no browser) only the log tells.
				try
				{
					Process.Start(path);
				}
				catch (Exception ex)
				{
					Medulla.VerboseException(ex);
				}
			}
		}
	}
}
