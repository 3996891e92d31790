using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace melveLia.Tests
{
    /// <summary>
    /// Finds the controls of open windows and works their dialogs the way a user would.
    /// </summary>
    internal static class FormDriver
    {
        public static IEnumerable<T> All<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T found)
                    yield return found;
                foreach (T inner in All<T>(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// Works the open dialog of type TForm one step per timer tick (so that events queued by a
        /// step, e.g. Application.Idle, are handled before the next).
        /// </summary>
        public static Timer Drive<TForm>(params Action<TForm>[] steps) where TForm : Form
        {
            int next = 0;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                TForm form = Application.OpenForms.OfType<TForm>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                if (next < steps.Length)
                    steps[next++](form);
                if (next == steps.Length)
                    timer.Stop();
            };
            timer.Start();
            return timer;
        }

        public static void Click(Form dialog, string text)
        {
            All<Button>(dialog).First(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Handles the window messages until done, at most the given seconds.
        /// </summary>
        public static void Pump(Func<bool> done, double seconds)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
