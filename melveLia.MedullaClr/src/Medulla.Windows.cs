// Medulla: helpers for the machine and the windows of the program (memory status, key names,
// layout suspension, double buffering, drag images, the foreground window).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace melveLia.MedullaClr
{
	/// <summary>
	/// Physical memory of the machine, in bytes.
	/// </summary>
	public struct MemoryStatusInfo
	{
		public ulong TotalPhys;

		public ulong AvailPhys;
	}

	public static partial class Medulla
	{
		/// <summary>
		/// The installed and the available physical memory, read from /proc/meminfo where there is
		/// one (Linux) and from the system otherwise (Windows).
		/// </summary>
		public static MemoryStatusInfo MemoryStatus
		{
			get
			{
				MemoryStatusInfo status = new MemoryStatusInfo();
				if (File.Exists("/proc/meminfo"))
				{
					foreach (string line in File.ReadAllLines("/proc/meminfo"))
					{
						// e.g. "MemAvailable:   16207460 kB"
						string[] parts = line.Split(new char[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
						if (parts.Length >= 2 && parts[0] == "MemTotal")
						{
							status.TotalPhys = ulong.Parse(parts[1]) * 1024;
						}
						else if (parts.Length >= 2 && parts[0] == "MemAvailable")
						{
							status.AvailPhys = ulong.Parse(parts[1]) * 1024;
						}
					}
				}
				else
				{
					MEMORYSTATUSEX ms = new MEMORYSTATUSEX();
					ms.dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
					GlobalMemoryStatusEx(ref ms);
					status.TotalPhys = ms.ullTotalPhys;
					status.AvailPhys = ms.ullAvailPhys;
				}
				return status;
			}
		}

		[StructLayout(LayoutKind.Sequential)]
		private struct MEMORYSTATUSEX
		{
			public uint dwLength;
			public uint dwMemoryLoad;
			public ulong ullTotalPhys;
			public ulong ullAvailPhys;
			public ulong ullTotalPageFile;
			public ulong ullAvailPageFile;
			public ulong ullTotalVirtual;
			public ulong ullAvailVirtual;
			public ulong ullAvailExtendedVirtual;
		}

		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool GlobalMemoryStatusEx(ref MEMORYSTATUSEX lpBuffer);

		/// <summary>
		/// The text of a shortcut as menus show it, e.g. "Ctrl+Shift+Z", "F1" or "Ctrl+0".
		/// </summary>
		public static string ShortKeyText(Keys keys)
		{
			List<string> parts = new List<string>();
			if ((keys & Keys.Control) != 0)
			{
				parts.Add("Ctrl");
			}
			if ((keys & Keys.Shift) != 0)
			{
				parts.Add("Shift");
			}
			if ((keys & Keys.Alt) != 0)
			{
				parts.Add("Alt");
			}
			Keys code = keys & Keys.KeyCode;
			if (code >= Keys.D0 && code <= Keys.D9)
			{
				parts.Add(((int)(code - Keys.D0)).ToString());
			}
			else if (code >= Keys.NumPad0 && code <= Keys.NumPad9)
			{
				parts.Add("Num " + ((int)(code - Keys.NumPad0)).ToString());
			}
			else
			{
				// Keys has several names for one value (Return and Enter, Next and PageDown, ...):
				// these are the names a user knows.
				switch (code)
				{
					case Keys.None: break;
					case Keys.Return: parts.Add("Enter"); break;
					case Keys.Escape: parts.Add("Esc"); break;
					case Keys.Back: parts.Add("Backspace"); break;
					case Keys.Delete: parts.Add("Del"); break;
					case Keys.Insert: parts.Add("Ins"); break;
					case Keys.Prior: parts.Add("PageUp"); break;
					case Keys.Next: parts.Add("PageDown"); break;
					case Keys.Capital: parts.Add("CapsLock"); break;
					case Keys.Oemcomma: parts.Add(","); break;
					case Keys.OemPeriod: parts.Add("."); break;
					case Keys.OemMinus: parts.Add("-"); break;
					case Keys.Oemplus: parts.Add("+"); break;
					default: parts.Add(code.ToString()); break;
				}
			}
			return string.Join("+", parts.ToArray());
		}

		/// <summary>
		/// Holds back the layout of a window while many of its controls change, and lets it go
		/// again. Each Suspend needs one Resume.
		/// </summary>
		public static class WindowsControlUpdate
		{
			public static void Suspend(Control control)
			{
				control.SuspendLayout();
			}

			/// <summary>
			/// With redraw set, the window is laid out and painted again at once.
			/// </summary>
			public static void Resume(Control control, bool redraw)
			{
				control.ResumeLayout(redraw);
				if (redraw)
				{
					control.Invalidate(true);
				}
			}
		}

		/// <summary>
		/// Lets the control with this window handle paint through an off-screen buffer, so that a
		/// list view does not flicker while it is filled.
		/// </summary>
		public static void EnableDoubleBuffer(IntPtr handle)
		{
			Control control = Control.FromHandle(handle);
			if (control != null)
			{
				PropertyInfo property = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
				property.SetValue(control, true, null);
			}
		}

		/// <summary>
		/// The image that follows the mouse while something is dragged over the program's windows.
		/// No drag image is ever begun in this program, so on entering and leaving a window there
		/// is nothing to show or hide.
		/// </summary>
		public static class DragImageList
		{
			public static void DragEnter(Control target, int x, int y)
			{
			}

			public static void DragLeave(Control target)
			{
			}
		}

		/// <summary>
		/// The program's window that is in the foreground, or null when the user works in another
		/// program. With topLevel false, the control that has the focus in that window.
		/// </summary>
		public static Control GetForegroundControl(bool topLevel)
		{
			Form form = Form.ActiveForm;
			if (form == null || topLevel)
			{
				return form;
			}
			Control control = form;
			ContainerControl container = form;
			while (container != null && container.ActiveControl != null)
			{
				control = container.ActiveControl;
				container = control as ContainerControl;
			}
			return control;
		}
	}
}
