// MedullaUndoServiceComponentClr, logging part: the history and the program's log as a PDF
// document (written with PDFsharp), saved, shown in the system's viewer or printed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
namespace melveLia.MedullaClr
{
	public partial class MedullaUndoServiceComponentClr
	{
		/// <summary>
		/// Finds a sans-serif TrueType font of the system for PDFsharp: Arial in the Windows
		/// fonts folder, else DejaVu Sans or Liberation Sans below /usr/share/fonts.
		/// </summary>
		private class LoggingFontResolver : IFontResolver
		{
			private byte[] mFont;

			public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
			{
				return new FontResolverInfo("LoggingSans");
			}

			public byte[] GetFont(string faceName)
			{
				if (mFont == null)
				{
					string arial = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), "arial.ttf");
					if (File.Exists(arial))
					{
						mFont = File.ReadAllBytes(arial);
					}
					else
					{
						foreach (string name in new string[] { "DejaVuSans.ttf", "LiberationSans-Regular.ttf" })
						{
							string[] found = Directory.Exists("/usr/share/fonts") ? Directory.GetFiles("/usr/share/fonts", name, SearchOption.AllDirectories) : new string[0];
							if (found.Length > 0)
							{
								mFont = File.ReadAllBytes(found[0]);
								break;
							}
						}
					}
					if (mFont == null)
					{
						throw new FileNotFoundException("No TrueType font for the logging document (Arial, DejaVu Sans or Liberation Sans) was found.");
					}
				}
				return mFont;
			}
		}

		/// <summary>
		/// The service is set up, so there is a history and a log to save.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public bool PdfSaveable
		{
			get
			{
				return this.mHistory != null;
			}
		}

		/// <summary>
		/// Writes the logging document: the steps of the history and then the program's log.
		/// </summary>
		public void SavePDF(string fileName)
		{
			this.WritePDF(fileName, "");
		}

		/// <summary>
		/// Writes the logging document for the project to the temp folder and opens it in the
		/// system's PDF viewer.
		/// </summary>
		public void ShowPDF(string projectFileName)
		{
			string fileName = this.TempPDF(projectFileName);
			if (IsUnix)
			{
				using (Process.Start(new ProcessStartInfo("xdg-open", Quoted(fileName)) { UseShellExecute = false }))
				{
				}
			}
			else
			{
				using (Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true }))
				{
				}
			}
		}

		/// <summary>
		/// Writes the logging document for the project to the temp folder and sends it to the
		/// default printer (lp on Linux, the viewer's print command on Windows).
		/// </summary>
		public void PrintPDF(string projectFileName)
		{
			string fileName = this.TempPDF(projectFileName);
			if (IsUnix)
			{
				ProcessStartInfo info = new ProcessStartInfo("lp", Quoted(fileName));
				info.UseShellExecute = false;
				info.RedirectStandardError = true;
				using (Process lp = Process.Start(info))
				{
					string error = lp.StandardError.ReadToEnd();
					lp.WaitForExit();
					if (lp.ExitCode != 0)
					{
						throw new InvalidOperationException("Printing the logging failed: " + error.Trim());
					}
				}
			}
			else
			{
				using (Process.Start(new ProcessStartInfo(fileName) { Verb = "print", UseShellExecute = true, CreateNoWindow = true }))
				{
				}
			}
		}

		private static bool IsUnix
		{
			get
			{
				return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
			}
		}

		private static string Quoted(string fileName)
		{
			return "\"" + fileName + "\"";
		}

		/// <summary>
		/// E.g. "Holiday.Logging.pdf" in the temp folder for the project "Holiday.prodad", or
		/// "Logging.pdf" without a project.
		/// </summary>
		private string TempPDF(string projectFileName)
		{
			string name = string.IsNullOrEmpty(projectFileName) ? "Logging" : Path.GetFileNameWithoutExtension(projectFileName) + ".Logging";
			string fileName = Path.Combine(Path.GetTempPath(), name + ".pdf");
			this.WritePDF(fileName, projectFileName);
			return fileName;
		}

		private void WritePDF(string fileName, string projectFileName)
		{
			if (GlobalFontSettings.FontResolver == null)
			{
				GlobalFontSettings.FontResolver = new LoggingFontResolver();
			}
			this.ValidateFlatMementos();

			List<string> lines = new List<string>();
			if (!string.IsNullOrEmpty(projectFileName))
			{
				lines.Add("Project: " + projectFileName);
			}
			lines.Add("Created: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			lines.Add("");
			lines.Add("History");
			for (int i = 0; i < this.mFlatList.Count; i++)
			{
				Memento step = this.mFlatList[i];
				string state = i < this.mDoneCount ? "" : "  (undone)";
				lines.Add(step.Time.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss") + "  " + step.DisplayText + state);
			}
			lines.Add("");
			lines.Add("Log");
			lines.AddRange(Medulla.LogLines());

			using (PdfDocument document = new PdfDocument())
			{
				document.Info.Title = "Logging";
				XFont titleFont = new XFont("LoggingSans", 14);
				XFont font = new XFont("LoggingSans", 8);
				const double margin = 40;
				const double lineHeight = 11;
				PdfPage page = document.AddPage();
				XGraphics graphics = XGraphics.FromPdfPage(page);
				double width = page.Width.Point - 2 * margin;
				double y = margin;
				graphics.DrawString("Logging", titleFont, XBrushes.Black, new XRect(margin, y, width, 20), XStringFormats.TopLeft);
				y += 28;
				foreach (string line in lines)
				{
					foreach (string part in WrapLine(graphics, line, font, width))
					{
						if (y + lineHeight > page.Height.Point - margin)
						{
							graphics.Dispose();
							page = document.AddPage();
							graphics = XGraphics.FromPdfPage(page);
							y = margin;
						}
						graphics.DrawString(part, font, XBrushes.Black, new XRect(margin, y, width, lineHeight), XStringFormats.TopLeft);
						y += lineHeight;
					}
				}
				graphics.Dispose();
				document.Save(fileName);
			}
		}

		/// <summary>
		/// Breaks a line at spaces (or anywhere, for a word too long) so that each part fits the width.
		/// </summary>
		private static List<string> WrapLine(XGraphics graphics, string line, XFont font, double width)
		{
			List<string> parts = new List<string>();
			string rest = line.Replace("\t", "    ").Replace("\r", "");
			foreach (string paragraph in rest.Split('\n'))
			{
				string text = paragraph;
				while (graphics.MeasureString(text, font).Width > width)
				{
					int cut = text.Length - 1;
					while (cut > 1 && graphics.MeasureString(text.Substring(0, cut), font).Width > width)
					{
						cut--;
					}
					int space = text.LastIndexOf(' ', cut - 1);
					if (space > 0)
					{
						cut = space;
					}
					parts.Add(text.Substring(0, cut));
					text = text.Substring(cut).TrimStart(' ');
				}
				parts.Add(text);
			}
			return parts;
		}
	}
}
