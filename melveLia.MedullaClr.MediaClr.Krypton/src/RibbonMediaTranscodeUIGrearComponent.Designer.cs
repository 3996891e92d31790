namespace melveLia.MedullaClr.MediaClr.Krypton
{
    partial class RibbonMediaTranscodeUIGrearComponent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disposing = true;
                PrvDispose();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.unlockTimer = new System.Windows.Forms.Timer(this.components);
            this.missIdleTimer = new System.Windows.Forms.Timer(this.components);
            this.saveExportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveLoggingDialog = new System.Windows.Forms.SaveFileDialog();
            this.openMediaFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openMediaFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.exportFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openMediaContextMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu(this.components);
            this.openMediaContextMenuItems = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.openMediaFileContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.openMediaFolderContextMenuItem = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.openMediaProgressCommand = new melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent.OpenMediaProgressCommand(this.components);
            // 
            // unlockTimer
            // 
            this.unlockTimer.Interval = 500;
            this.unlockTimer.Tick += new System.EventHandler(this.UnlockTimer_Tick);
            // 
            // missIdleTimer
            // 
            this.missIdleTimer.Interval = 250;
            this.missIdleTimer.Tick += new System.EventHandler(this.MissIdleTimer_Tick);
            // 
            // saveExportFileDialog
            // 
            this.saveExportFileDialog.OverwritePrompt = false;
            // 
            // saveLoggingDialog
            // 
            this.saveLoggingDialog.DefaultExt = "pdf";
            this.saveLoggingDialog.Filter = "PDF (*.pdf)|*.pdf";
            // 
            // openMediaFileDialog
            // 
            this.openMediaFileDialog.Multiselect = true;
            // 
            // openMediaContextMenu
            // 
            this.openMediaContextMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.openMediaContextMenuItems});
            // 
            // openMediaContextMenuItems
            // 
            this.openMediaContextMenuItems.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.openMediaFileContextMenuItem,
            this.openMediaFolderContextMenuItem});
            // 
            // openMediaFileContextMenuItem
            // 
            this.openMediaFileContextMenuItem.Click += new System.EventHandler(this.OpenMediaFileContextMenuItem_Click);
            // 
            // openMediaFolderContextMenuItem
            // 
            this.openMediaFolderContextMenuItem.Click += new System.EventHandler(this.OpenMediaFolderContextMenuItem_Click);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Timer unlockTimer;
        private System.Windows.Forms.Timer missIdleTimer;
        private System.Windows.Forms.SaveFileDialog saveExportFileDialog;
        private System.Windows.Forms.SaveFileDialog saveLoggingDialog;
        private System.Windows.Forms.OpenFileDialog openMediaFileDialog;
        private System.Windows.Forms.FolderBrowserDialog openMediaFolderBrowserDialog;
        private System.Windows.Forms.FolderBrowserDialog exportFolderBrowserDialog;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu openMediaContextMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems openMediaContextMenuItems;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem openMediaFileContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem openMediaFolderContextMenuItem;
        private melveLia.MedullaClr.MediaClr.Krypton.RibbonMediaTranscodeUIGrearComponent.OpenMediaProgressCommand openMediaProgressCommand;
    }
}
