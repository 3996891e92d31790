// Medulla: the framework's global helpers. This part holds the designer check, the well-known
// value keys and workspace ids, and the log (kept in memory for the logging jobs and written to
// Medulla.log in the temp folder).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
namespace melveLia.MedullaClr
{
	public static partial class Medulla
	{
		/// <summary>
		/// Key of the data object of a value-tree node or a media clip's extension data.
		/// </summary>
		public static readonly Guid ValueKey_Data = new Guid("6f0b3c52-1d8e-4a57-9f3e-2b7c5a9e4d10");

		/// <summary>
		/// Key of the data filter of a value-tree node.
		/// </summary>
		public static readonly Guid ValueKey_DataFilter = new Guid("a3d94e1f-7c62-4b08-8e15-c04f9b2d6a37");

		/// <summary>
		/// Key of the selected entry of a stored choice.
		/// </summary>
		public static readonly Guid ValueKey_Selected = new Guid("2e8a71c4-95b3-4f6d-a0c9-8d13e5f7b264");

		public static readonly Guid WorkspaceID_ImageMediaBin = new Guid("c71f2a98-3e54-4d0b-b6a1-59e8d4c3f012");

		public static readonly Guid WorkspaceID_PresetTreeView = new Guid("0d4b8e63-a1f7-4c29-9e58-7b2c6f1a3d84");

		public static readonly Guid WorkspaceID_Logging = new Guid("94e6c1b7-2f83-4a5d-8c07-e3b9a0d5f726");

		public static readonly Guid WorkspaceID_Histogram = new Guid("5b3f9d20-c8e4-4716-a2db-1f06e7c48b93");

		public static readonly Guid WorkspaceID_MediaDevice = new Guid("e82a4c6d-07b1-49f3-b5e8-6c9d3a2f1e05");

		private static readonly bool mInDesignerProcess = string.Equals(Process.GetCurrentProcess().ProcessName, "devenv", StringComparison.OrdinalIgnoreCase);

		/// <summary>
		/// True while the code runs on a designer surface (design-time licence context, or inside
		/// the Visual Studio process), where components must not set up their runtime parts.
		/// </summary>
		public static bool IsInDesigner
		{
			get
			{
				return LicenseManager.UsageMode == LicenseUsageMode.Designtime || mInDesignerProcess;
			}
		}

		#region Log

		private static readonly object mLogLock = new object();

		private static readonly List<string> mLogLines = new List<string>();

		private static StreamWriter mLogWriter;

		/// <summary>
		/// A user action or an event worth knowing, e.g. a button click.
		/// </summary>
		public static void VerboseEvent(string text)
		{
			Log("Event", text);
		}

		/// <summary>
		/// The same, with the place in the source that reports it.
		/// </summary>
		public static void VerboseEvent(string location, string text)
		{
			Log("Event", text + "  (" + location + ")");
		}

		public static void VerboseException(Exception ex)
		{
			Log("Error", ex.GetType().Name + ": " + ex.Message);
		}

		public static void VerboseWriteLine(string text)
		{
			Log("Verbose", text);
		}

		public static void WarnWriteLine(string text)
		{
			Log("Warning", text);
		}

		public static void WriteLine(string text)
		{
			Log("Info", text);
		}

		/// <summary>
		/// An exception that was caught and handled; the log keeps it with its stack trace.
		/// </summary>
		public static void DebugException(Exception ex)
		{
			Log("Debug", ex.ToString());
		}

		/// <summary>
		/// Writes what the log holds so far through to the log file.
		/// </summary>
		public static void ObserverFlush()
		{
			lock (mLogLock)
			{
				if (mLogWriter != null)
				{
					mLogWriter.Flush();
				}
			}
		}

		/// <summary>
		/// The lines logged since the start, oldest first.
		/// </summary>
		internal static string[] LogLines()
		{
			lock (mLogLock)
			{
				return mLogLines.ToArray();
			}
		}

		private static void Log(string level, string text)
		{
			string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + level + "  " + text;
			lock (mLogLock)
			{
				mLogLines.Add(line);
				if (mLogWriter == null)
				{
					// One log file per run of the program: the first line of a run starts it anew.
					string path = Path.Combine(Path.GetTempPath(), "Medulla.log");
					// Shared, so that a second running instance does not fail on a locked file.
					FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete);
					mLogWriter = new StreamWriter(stream, new UTF8Encoding(false));
					AppDomain.CurrentDomain.ProcessExit += (sender, e) => ObserverFlush();
				}
				mLogWriter.WriteLine(line);
			}
		}

		#endregion
	}
}
