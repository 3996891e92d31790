// OverlayButtonControl: a band laid over a view (e.g. the empty frame view) with a comment and a
// button, such as "Drop media here" beside "Import media". A click on the button or on the band
// raises the control's Click.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.Service
{
    public class OverlayButtonControl : UserControl
    {
        private Label commentLabel;
        private Button button;

        public OverlayButtonControl()
        {
            InitializeComponent();
        }

        public string CommentText
        {
            get { return commentLabel.Text; }
            set { commentLabel.Text = value; }
        }

        public string ButtonText
        {
            get { return button.Text; }
            set { button.Text = value; }
        }

        public Image ButtonImage
        {
            get { return button.Image; }
            set { button.Image = value; }
        }

        private void Part_Click(object sender, EventArgs e)
        {
            OnClick(e);
        }

        private void InitializeComponent()
        {
            commentLabel = new Label();
            button = new Button();
            SuspendLayout();
            // 
            // commentLabel
            // 
            commentLabel.Dock = DockStyle.Fill;
            commentLabel.Name = "commentLabel";
            commentLabel.TextAlign = ContentAlignment.MiddleCenter;
            commentLabel.Click += new EventHandler(Part_Click);
            // 
            // button
            // 
            button.AutoSize = true;
            button.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            button.Dock = DockStyle.Right;
            button.ImageAlign = ContentAlignment.MiddleLeft;
            button.Name = "button";
            button.TextAlign = ContentAlignment.MiddleRight;
            button.TextImageRelation = TextImageRelation.ImageBeforeText;
            button.Click += new EventHandler(Part_Click);
            // 
            // OverlayButtonControl
            // 
            Controls.Add(commentLabel);
            Controls.Add(button);
            Name = "OverlayButtonControl";
            Padding = new Padding(8);
            Size = new Size(400, 56);
            ResumeLayout(false);
        }
    }
}
