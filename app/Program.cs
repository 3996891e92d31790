/*
 * The start of the program: opens the main window. The command line is read by the main
 * window's parts through Environment.GetCommandLineArgs.
 */
using System;
using System.Windows.Forms;

namespace melveLia.VideoConverter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
