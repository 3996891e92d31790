/*
 * The main window: the ribbon with its tabs, groups and application menu, the source and target
 * media bin areas, the frame view area with the trimming buttons, the five panels that the
 * ribbon's UI check boxes show and hide, and the status bar. The ribbon component connects them
 * to the services.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace melveLia.VideoConverter
{
    public partial class MainForm : KryptonForm
    {
        public MainForm()
        {
            InitializeComponent();
            // The check boxes come back from the settings; the panels follow them from the start.
            ribbonMediaTranscode_UIConfigChanged(this, EventArgs.Empty);
        }

        private void ribbonMediaTranscode_UIConfigChanged(object sender, EventArgs e)
        {
            imageMediaBinPanel.Visible = ribbonUIMediaBinCheckbox.Checked;
            presetsPanel.Visible = ribbonUIPresetsBinCheckbox.Checked;
            loggingPanel.Visible = ribbonUILoggingBinCheckbox.Checked;
            videoScopePanel.Visible = ribbonUIVideoScopeBinCheckbox.Checked;
            inputDevicePanel.Visible = ribbonUIInputDeviceBinCheckbox.Checked;
            extrasPanel.Visible = ribbonUIMediaBinCheckbox.Checked || ribbonUIPresetsBinCheckbox.Checked || ribbonUILoggingBinCheckbox.Checked || ribbonUIVideoScopeBinCheckbox.Checked || ribbonUIInputDeviceBinCheckbox.Checked;
        }

        // The app keys see the arrow keys before the focused control's dialog-key processing
        // would move the focus with them.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return appKeys.ProcessCmdKey(keyData) || base.ProcessCmdKey(ref msg, keyData);
        }

        // The component copies the button into its flag only before a file import; the folder
        // import reads the flag as it is, so the flag follows the button.
        private void ribbonSceneDetectionCheckButton_Click(object sender, EventArgs e)
        {
            ribbonMediaTranscode.UseSceneDetection = ribbonSceneDetectionCheckButton.Checked;
        }
    }
}
