/*
 * The start of the program: loads the program settings, opens the main window and saves the
 * settings when it closes. The command line is read by the main window's parts through
 * Environment.GetCommandLineArgs.
 */
using System;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Krypton;

namespace melveLia.VideoConverter
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RibbonMediaTranscodeUIGrearComponent.LoadProgramSettings();
            Application.Run(new MainForm());
            RibbonMediaTranscodeUIGrearComponent.SaveProgramSettings();
        }
    }
}
