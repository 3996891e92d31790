// FormUnlock: the unlock dialog. It shows the purchase texts and the shop link of the unlock file
// (Unlock.LoadFromFile), takes an activation code and asks the licence server; a refused code is
// reported in the dialog and the user goes on with the demo version.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using melveLia.Licence;
using melveLia.pApplication;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    /// <summary>
    /// The constructor is private, so a dialog exists only through ShowModalDialog. Each showing
    /// builds a fresh instance that loads the unlock file again and is disposed when ShowDialog
    /// returns.
    /// </summary>
    public class FormUnlock : Form
    {
        /// <summary>
        /// Set once in the constructor and read again by the link handler, so a click opens the
        /// PurchaseLink held when the dialog was built.
        /// </summary>
        private readonly Unlock UnlockInfo;
        private readonly TextBox codeTextBox;
        private readonly Label resultLabel;

        private FormUnlock()
        {
            // Without an unlock file the dialog shows the localized default texts.
            UnlockInfo = Unlock.LoadFromFile() ?? new Unlock();
            // Runs on the loaded or freshly created object alike, before any of its texts are
            // copied into the controls below.
            UnlockInfo.AutoComplete();

            Label infoLabel = new Label() { AutoSize = true, MaximumSize = new Size(400, 0), Text = UnlockInfo.PurchaseInfoText };
            // Disabled when PurchaseLink is null or empty, so a click never hands an empty link to
            // Process.Start.
            LinkLabel shopLinkLabel = new LinkLabel() { AutoSize = true, Margin = new Padding(3, 8, 3, 16), Text = UnlockInfo.PurchaseLinkText, Enabled = !string.IsNullOrEmpty(UnlockInfo.PurchaseLink) };
            Label codeLabel = new Label() { AutoSize = true, Text = Localize.Info_EnterActivationCode_C2EED205FE8D47149DC06347A47B59F5 };
            codeTextBox = new TextBox() { Width = 400 };
            resultLabel = new Label() { AutoSize = true, ForeColor = Color.Firebrick, MaximumSize = new Size(400, 0) };
            Button unlockButton = new Button() { AutoSize = true, Text = Localize.Button_Unlock_BE617D6FD9B1471C855D6C330B531DEB };
            Button demoButton = new Button() { AutoSize = true, DialogResult = DialogResult.Cancel, Text = Localize.Info_ContinueDemoVersion_4DDE59E467EC40048147173FBCDAA26D };
            FlowLayoutPanel buttons = new FlowLayoutPanel() { AutoSize = true, Margin = new Padding(0, 12, 0, 0) };
            buttons.Controls.AddRange(new Control[] { unlockButton, demoButton });
            // A top-down flow with WrapContents false keeps all six controls in one column.
            // Combined with AutoSize and GrowAndShrink on the form, the window fits that column,
            // and the 400-pixel MaximumSize on the labels wraps long text instead of widening it.
            FlowLayoutPanel page = new FlowLayoutPanel() { AutoSize = true, FlowDirection = FlowDirection.TopDown, Padding = new Padding(12), WrapContents = false };
            page.Controls.AddRange(new Control[] { infoLabel, shopLinkLabel, codeLabel, codeTextBox, resultLabel, buttons });

            shopLinkLabel.LinkClicked += delegate (object sender, LinkLabelLinkClickedEventArgs e)
            {
                try
                {
                    // Any exception from opening the link is only logged, and the dialog stays
                    // open.
                    Process.Start(UnlockInfo.PurchaseLink);
                }
                catch (Exception ex)
                {
                    Medulla.VerboseException(ex);
                }
            };
            unlockButton.Click += UnlockButton_Click;

            Controls.Add(page);
            // Enter triggers Unlock; Escape triggers the demo button, whose Cancel result closes
            // the dialog.
            AcceptButton = unlockButton;
            CancelButton = demoButton;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = UnlockInfo.PurchaseTitle;
        }

        /// <summary>
        /// The licence server decides; a refused code keeps the dialog open with the reason.
        /// </summary>
        private void UnlockButton_Click(object sender, EventArgs e)
        {
            // Trimmed so surrounding spaces from a pasted code are not sent; only the request, not
            // the code, is logged.
            string code = codeTextBox.Text.Trim();
            Medulla.VerboseEvent("FormUnlock: activation requested");
            if (LicenceServer.Activate(code))
            {
                // Setting DialogResult closes the modal dialog; on refusal it stays unset, so the
                // user can retype the code.
                DialogResult = DialogResult.OK;
                return;
            }
            Medulla.WarnWriteLine("FormUnlock: activation code refused");
            // Replaces any earlier message, so repeated refusals show one line.
            resultLabel.Text = Localize.Dialog_InvalidActivationCode_965C3C7F63F64B7BBE794268D1B34DCB;
        }

        public static bool IsUnlocked(ApplicationServiceComponent app)
        {
            return LicenceServer.IsUnlocked;
        }

        public static bool IsExtrended(ApplicationServiceComponent app)
        {
            return LicenceServer.IsExtended;
        }

        public static void ShowModalDialog(Form owner, ApplicationServiceComponent app)
        {
            using (FormUnlock form = new FormUnlock())
            {
                form.ShowDialog(owner);
            }
        }

        /// <summary>
        /// The dialog at start: shown unless skipped or already unlocked.
        /// </summary>
        public static void AutoShowModalDialog(Form owner, ApplicationServiceComponent app, bool skip)
        {
            // skip is tested first, so with skip true the licence state is never read.
            if (skip || IsUnlocked(app))
            {
                return;
            }
            ShowModalDialog(owner, app);
        }
    }
}
