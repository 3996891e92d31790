// FormInAppNews: the news window (the messages of the in-app news service, in the order the server
// lists them) and the image of the news button, which shows the number of messages.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public class FormInAppNews : Form
    {
        private readonly TextBox messagesTextBox;
        private IInAppNewsClr mService;

        public FormInAppNews()
        {
            messagesTextBox = new TextBox() { BackColor = SystemColors.Window, Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, TabStop = false };
            Button closeButton = new Button() { AutoSize = true, Text = Localize.Button_Close_A6147AC3B6234B66BF0F35F26B0AB304 };
            FlowLayoutPanel buttons = new FlowLayoutPanel() { AutoSize = true, Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(6) };
            buttons.Controls.Add(closeButton);
            closeButton.Click += delegate (object sender, EventArgs e) { Close(); };

            Controls.AddRange(new Control[] { messagesTextBox, buttons });
            CancelButton = closeButton;
            ClientSize = new Size(480, 320);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Localize.Standard_Messages_BF9E4A4012214ECD8BB2A4C91E5EB572;
        }

        /// <summary>
        /// The news shown; setting it fills the window.
        /// </summary>
        public IInAppNewsClr Service
        {
            get { return mService; }
            set
            {
                mService = value;
                StringBuilder text = new StringBuilder();
                if (mService != null)
                {
                    foreach (InAppNewsMessage message in mService.Messages)
                    {
                        text.AppendLine(message.Date + "  " + message.Title);
                        text.AppendLine(message.Text);
                        text.AppendLine();
                    }
                }
                messagesTextBox.Text = text.Length > 0 ? text.ToString() : Localize.Standard_NoNewMessages_2CFA49402B86428CBBBC22093600349E;
            }
        }

        /// <summary>
        /// A 16x16 image of the count in a red disc, e.g. for the news button; counts above 99 show
        /// as 99.
        /// </summary>
        public static Image MakeNewsImage(int count)
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, count > 9 ? 6f : 8f, FontStyle.Bold, GraphicsUnit.Point))
            using (StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillEllipse(Brushes.Firebrick, 0, 0, 15, 15);
                g.DrawString(count > 99 ? "99" : count.ToString(), font, Brushes.White, new RectangleF(0, 0, 16, 16), format);
            }
            return image;
        }
    }
}
