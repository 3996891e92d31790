// FormAbout: the about box (name, version and configuration of the program that started) and the
// support e-mail (SendSupportEmail), which opens a new message in the system's mail program.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using melveLia.MedullaClr;
using melveLia.pApplication;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class FormAbout : Form
    {
        // Internal
        private const string SupportEmailAddress = "customerservice@vendor.example";

        public FormAbout()
        {
            Label title = new Label() { AutoSize = true, Font = new Font(Font.FontFamily, 14f, FontStyle.Bold), Location = new Point(16, 16), Text = AssemblyTitle };
            Label version = new Label() { AutoSize = true, Location = new Point(16, 52), Text = VersionText };
            Button ok = new Button() { DialogResult = DialogResult.OK, Location = new Point(296, 88), Text = "OK" };
            Controls.AddRange(new Control[] { title, version, ok });
            AcceptButton = ok;
            CancelButton = ok;
            ClientSize = new Size(388, 128);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = AssemblyTitle;
        }

        /// <summary>
        /// The program that started, or this part when no program started (a library host).
        /// </summary>
        public static Assembly MainAssembly
        {
            get { return Assembly.GetEntryAssembly() ?? typeof(FormAbout).Assembly; }
        }

        public static string AssemblyTitle
        {
            get
            {
                AssemblyTitleAttribute attribute = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(MainAssembly, typeof(AssemblyTitleAttribute));
                return attribute != null && !string.IsNullOrEmpty(attribute.Title) ? attribute.Title : MainAssembly.GetName().Name;
            }
        }

        public static string AssemblyConfiguration
        {
            get
            {
                AssemblyConfigurationAttribute attribute = (AssemblyConfigurationAttribute)Attribute.GetCustomAttribute(MainAssembly, typeof(AssemblyConfigurationAttribute));
                return attribute != null ? attribute.Configuration : null;
            }
        }

        public static Version AssemblyVersion
        {
            get { return MainAssembly.GetName().Version; }
        }

        private static string VersionText
        {
            get
            {
                string configuration = AssemblyConfiguration;
                return AssemblyVersion.ToString() + (string.IsNullOrEmpty(configuration) ? "" : "  (" + configuration + ")");
            }
        }

        public static void ShowModalDialog(Form owner, ApplicationServiceComponent app)
        {
            using (FormAbout form = new FormAbout())
            {
                form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Opens a new message to the support address, its subject naming the program and version.
        /// </summary>
        public static void SendSupportEmail(ApplicationServiceComponent app)
        {
            // Without a mail program only the log tells.
            try
            {
                Process.Start("mailto:" + SupportEmailAddress + "?subject=" + Uri.EscapeDataString(AssemblyTitle + " " + VersionText));
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }
    }
}
