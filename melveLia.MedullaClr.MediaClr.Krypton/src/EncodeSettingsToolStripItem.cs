/*
 * Hosts an EncodeSettingsControl as a Krypton tool strip item, so encode settings can sit in a
 * drop-down menu. The item hands its transcode service through to the hosted control. It refreshes
 * the control each time the menu opens, and closes itself when the control raises
 * CloseContextMenu.
 */
using System;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public class EncodeSettingsToolStripItem : ComponentFactory.Krypton.Toolkit.KryptonToolStripControlHost
    {
        public EncodeSettingsToolStripItem()
            : base(new EncodeSettingsControl())
        {
            // Lets the hosted control ask for the surrounding menu to be closed, through
            // Control_CloseContextMenu.
            Control.CloseContextMenu += new EventHandler(Control_CloseContextMenu);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clears the service on the hosted control before base disposal, using the
                // property below.
                TranscodeService = null;
            }
            base.Dispose(disposing);
        }
        
        void Control_CloseContextMenu(object sender, EventArgs e)
        {
            Close();
        }

        public new EncodeSettingsControl Control
        {
            get { return (EncodeSettingsControl)base.Control; }
        }

        public MediaTranscodeServiceComponent TranscodeService
        {
            // Delegates to the hosted control: reads give null and writes are dropped while there
            // is no control.
            get { return Control != null ? Control.TranscodeService : null; }
            set { if (Control != null) Control.TranscodeService = value; }
        }


        public void ConfigTypeA()
        {
            Control.VideoCodecComboboxVisible = true;
            Control.AudioCodecCheckboxVisible = true;
            Control.AudioCodecComboboxVisible = true;
            Control.VideoFormatType = EncodeFormatCombobox.FormatType.VideoAndContainer;
            Control.AudioFormatType = EncodeFormatCombobox.FormatType.Audio;
        }

        protected override void OnOpening(EventArgs e)
        {
            // Layout, values and enabled state are refreshed before HoldLayout and base.OnOpening,
            // so the menu opens on current settings.
            Control.UpdateLayout();
            Control.UpdateControls();
            Control.UpdateControlEnabled();
            Control.HoldLayout();
            base.OnOpening(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }
    }
}
