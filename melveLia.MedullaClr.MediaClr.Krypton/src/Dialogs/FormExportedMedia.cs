// FormExportedMedia: the window after an export: it lists the files the export writes and opens
// the folder of the selected one (of the first when none is selected).
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// Built in code without a designer: a list of files above a row of buttons.
    /// </summary>
    public class FormExportedMedia : Form
    {
        private readonly ListBox fileListBox;

        public FormExportedMedia()
        {
            // IntegralHeight is off so the list fills the docked area exactly, and the horizontal
            // scroll bar shows long paths in full.
            fileListBox = new ListBox() { Dock = DockStyle.Fill, HorizontalScrollbar = true, IntegralHeight = false };
            Button showButton = new Button() { AutoSize = true, Text = Localize.Button_ShowFile_CAF8EDD090EF458A9C8F64E0C483979A + " " + Localize.Standard_Folder_83DB0E2A618C4E2BB9466A802A1530F2 };
            Button closeButton = new Button() { AutoSize = true, DialogResult = DialogResult.Cancel, Text = Localize.Button_Close_A6147AC3B6234B66BF0F35F26B0AB304 };
            FlowLayoutPanel buttons = new FlowLayoutPanel() { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            // The flow runs right to left, so closeButton, added first, sits at the right edge
            // with showButton to its left.
            buttons.Controls.AddRange(new Control[] { closeButton, showButton });

            showButton.Click += ShowButton_Click;
            // A double click on the list does the same as the show button.
            fileListBox.DoubleClick += ShowButton_Click;
            closeButton.Click += delegate (object sender, EventArgs e) { Close(); };

            // Docking handles the last-added control first, so the button panel takes the bottom
            // and the list fills the rest.
            Controls.AddRange(new Control[] { fileListBox, buttons });
            // Escape closes the window through closeButton.
            CancelButton = closeButton;
            ClientSize = new Size(520, 240);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Localize.Standard_TargetFiles_0B26154ADEB04AE0A36C08F8D434F9E8;
        }

        /// <summary>
        /// The full names of the files the export writes, in the order of the list.
        /// </summary>
        public string[] FileNames
        {
            get
            {
                // A new array on each read; changing it does not change the list.
                string[] result = new string[fileListBox.Items.Count];
                fileListBox.Items.CopyTo(result, 0);
                return result;
            }
            set
            {
                // Null leaves an empty list.
                fileListBox.Items.Clear();
                if (value != null)
                {
                    fileListBox.Items.AddRange(value);
                }
            }
        }

        private void ShowButton_Click(object sender, EventArgs e)
        {
            // The selected file, else the first one, else nothing. For example, with three files
            // and none selected, the first file's folder opens.
            string fileName = (string)(fileListBox.SelectedItem ?? (fileListBox.Items.Count > 0 ? fileListBox.Items[0] : null));
            if (fileName == null)
            {
                return;
            }
            try
            {
                // Starts the file's folder through the shell.
                Process.Start(Path.GetDirectoryName(fileName));
            }
            catch (Exception ex)
            {
                // Any failure, such as a name without a folder, is logged and shown in a message
                // box, and the window stays open.
                Medulla.VerboseException(ex);
                MessageBox.Show(this, ex.Message, Localize.Title_Error_7866AE3950D24762939DF1163877635E, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
