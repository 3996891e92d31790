// FormTutorialList: the list of tutorials, read from the tutorial list shipped with the program
// (Tutorials/Tutorials.txt in its folder). Each line names one tutorial: "name|path|parameters",
// where path (a media file, a project file, a page) and parameters (commands separated by ';')
// may be empty; empty lines and lines starting with '#' are skipped. Choosing a tutorial raises
// SelectionChanged; the program opens it. The "always open at startup" choice is kept in the
// settings store.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public class Tutorial
    {
        public string Name { get; internal set; }

        public string Path { get; internal set; }

        public string Parameters { get; internal set; }
    }

    public class FormTutorialList : Form
    {
        private static readonly Guid AlwaysOpenID = new Guid("3c9e5a71-8d24-4f6b-a1e0-7b5d2c84f913");

        private readonly ListBox tutorialListBox;

        public event EventHandler SelectionChanged;

        public FormTutorialList()
        {
            tutorialListBox = new ListBox() { DisplayMember = "Name", Dock = DockStyle.Fill, IntegralHeight = false };
            CheckBox alwaysOpenCheckBox = new CheckBox() { AutoSize = true, Checked = AlwaysOpen, Dock = DockStyle.Bottom, Padding = new Padding(6, 3, 3, 3), Text = Localize.Checkbox_AlwaysOpen_42377C174D9341808A628B486E370B59 };

            tutorialListBox.SelectedIndexChanged += delegate (object sender, EventArgs e)
            {
                if (SelectionChanged != null)
                {
                    SelectionChanged(this, EventArgs.Empty);
                }
            };
            alwaysOpenCheckBox.CheckedChanged += delegate (object sender, EventArgs e)
            {
                AlwaysOpen = alwaysOpenCheckBox.Checked;
            };

            Controls.AddRange(new Control[] { tutorialListBox, alwaysOpenCheckBox });
            ClientSize = new Size(320, 280);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Text = Localize.Standard_Tutorials_6BE3E196FAE0470EB1B6BA3A33E250D4;

            LoadTutorials();
        }

        /// <summary>
        /// The list opens when the program starts.
        /// </summary>
        public static bool AlwaysOpen
        {
            get
            {
                bool value;
                Medulla.PersistentEnvarcGetBool(Envarc_Location.State, AlwaysOpenID, out value, false);
                return value;
            }
            set
            {
                Medulla.PersistentEnvarcSetBool(Envarc_Location.State, AlwaysOpenID, value);
            }
        }

        /// <summary>
        /// The chosen tutorial; null while none is chosen.
        /// </summary>
        public Tutorial SelectedTutorial
        {
            get { return (Tutorial)tutorialListBox.SelectedItem; }
        }

        private void LoadTutorials()
        {
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tutorials", "Tutorials.txt");
            try
            {
                foreach (string rawLine in File.ReadAllLines(fileName))
                {
                    string line = rawLine.Trim();
                    if (line.Length == 0 || line.StartsWith("#"))
                    {
                        continue;
                    }
                    string[] fields = line.Split('|');
                    tutorialListBox.Items.Add(new Tutorial()
                    {
                        Name = fields[0].Trim(),
                        Path = fields.Length > 1 ? fields[1].Trim() : "",
                        Parameters = fields.Length > 2 ? fields[2].Trim() : "",
                    });
                }
            }
            catch (Exception ex)
            {
                Medulla.VerboseException(ex);
            }
        }
    }
}
