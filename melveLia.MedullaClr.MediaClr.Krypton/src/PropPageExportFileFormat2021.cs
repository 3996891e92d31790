/*
 * Hosts an export-format editor as a property page and, through the static ShowModalDialog, in a
 * modal tabbed dialog that runs the export once the user confirms. The MediaTranscodeService
 * property passes one service to both the smart control and the progress component. While the
 * dialog is open, the progress component's ParentForm points at it, so the smart control's
 * TriggerProcess event can close it with OK. After OK, ParentForm is moved to the caller's form,
 * the export runs and the settings are saved. A wait cursor span covers startup and ends when the
 * control loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using melveLia.MedullaClr.MediaClr.Service;

namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public partial class PropPageExportFileFormat2021 : UserControl, ISupportInitialize, IPropertryPage
    {
        /// <summary>
        /// Set by ShowModalDialog; disposed either in OnLoad or at disposal, and nulled each time
        /// so the page disposes it only once.
        /// </summary>
        internal ComponentFactory.Krypton.Toolkit.WaitCursorSpan StartupWaitSpan;
        private MediaTranscodeServiceComponent mMediaTranscodeService;

        #region ConstructorAndDestructor
        public PropPageExportFileFormat2021()
        {
            InitializeComponent();
        }
        private void PrvDispose()
        {
            if (StartupWaitSpan != null)
            {
                StartupWaitSpan.Dispose();
                StartupWaitSpan = null;
            }
            // Going through the property setter also clears the service held by the smart control
            // and the progress component.
            MediaTranscodeService = null;
        }
        #endregion
        #region ISupportInitialize Members
        public void BeginInit()
        {
        }
        public void EndInit()
        {
            if (!DesignMode)
            {
            }
        }
        #endregion
        #region Designer Properties
        [Category("Linking")]
        public MediaTranscodeServiceComponent MediaTranscodeService
        {
            get { return mMediaTranscodeService; }
            // Passes the same instance to both inner components, so all three stay in step;
            // assigning null clears all three.
            set
            {
                mMediaTranscodeService = value;
                exportFileFormatMedia.TranscodeService = value;
                mediaTranscodeProgress.MediaTranscodeService = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool WorkAreaCheckboxVisible
        {
            get { return exportFileFormatMedia.WorkAreaCheckboxVisible; }
            set { exportFileFormatMedia.WorkAreaCheckboxVisible = value; }
        }
        #endregion
        #region IPropertryPage Members

        public bool Modified
        {
            get
            {
                // Reports whether the smart control currently has something to export, not whether
                // values were edited.
                return exportFileFormatMedia.Exportable;
            }
        }

        public bool UndoAble
        {
            get { return false; }
        }

        public void Setup()
        {
            // The format component loads first because the smart control reads from it as its
            // FileFormatService.
            mediaExportFileFormat.Load();
            exportFileFormatMedia.Load();
        }

        public void Undo()
        {
        }

        /// <summary>
        /// Saves in the same order as Setup and always returns true.
        /// </summary>
        public bool Apply()
        {
            mediaExportFileFormat.Save();
            exportFileFormatMedia.Save();
            return true;
        }
        #endregion
        #region IPropertryPage Members
        /// <summary>
        /// mediaTranscodeService is dereferenced below, so it must not be null; parent may be null,
        /// and the dialog then opens without an owner.
        /// </summary>
        public static DialogResult ShowModalDialog(Control parent, MediaTranscodeServiceComponent mediaTranscodeService)
        {
            DialogResult result = DialogResult.Cancel;
            Guid newWindowID = new Guid("{C52E22E3-8280-432a-A0D0-A476C0919256}");

            // Created before the page so the wait cursor covers control creation; the page ends it
            // early in OnLoad.
            using (var startupSpan = new ComponentFactory.Krypton.Toolkit.WaitCursorSpan())
            using (PropPageExportFileFormat2021 propBackground = new PropPageExportFileFormat2021()
            {
                StartupWaitSpan = startupSpan// Load the control before the form so we can see it from the beginning.
            })
            {
                Form parentForm = parent?.FindForm();
                using (FormTabProperties propDlg = new FormTabProperties())
                {
                    propBackground.MediaTranscodeService = mediaTranscodeService;
                    // While the dialog is open, TriggerProcess closes this form with OK.
                    propBackground.mediaTranscodeProgress.ParentForm = propDlg;

                    // The work-area checkbox is shown only when the service has a MediaProperty.
                    propBackground.WorkAreaCheckboxVisible = mediaTranscodeService.MediaProperty != null; //this page support this prop
                    propDlg.Pages.Add(propBackground);
                    propDlg.Text = Localize.Status_ExportMedia_3B622E3FB8734652BFFB2BAFD69EACDA;
                    propDlg.WindowID = newWindowID;
                    propDlg.AddComponent(propBackground);
                    propDlg.OKAsDefaultButton();
                    propDlg.DisableOkIfNotModified = true;

                    // OK survives only if the export below succeeds; any other result skips the
                    // export and save.
                    result = propDlg.ShowDialog(parentForm);
                    if (result == DialogResult.OK)
                    {
                        //reset to main parent form ( so we can make errors boxes visible!
                        propBackground.mediaTranscodeProgress.ParentForm = parentForm;
                        // Either Shift or Control held when the dialog closes is enough.
                        if (((ModifierKeys & (Keys.Shift|Keys.Control)) != 0))
                        {
                            //Shift or Control pressed -> Export without showing the progress dialog !
                            propBackground.exportFileFormatMedia.EnableSilentExport();
                        }
                        // A failed export turns the result into Cancel, yet the settings are still
                        // saved on the next line.
                        if (!propBackground.exportFileFormatMedia.Export())
                        {
                            result = DialogResult.Cancel;
                        }
                        propBackground.exportFileFormatMedia.Save();
                    }
                    // Cleared on every path, so a later TriggerProcess finds no form to close.
                    propBackground.mediaTranscodeProgress.ParentForm = null; //at the end of page, so no exception when process has been cancelled!
                }
            }
            return result;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            //allow window creation, so load child control.
            if (StartupWaitSpan != null)
            {
                // Ends the wait cursor once the control has loaded.
                StartupWaitSpan.Dispose();
                StartupWaitSpan = null;
            }
        }

        private void mediaTranscodeProgress_CreateProgressForm(object sender, melveLia.MedullaClr.MediaClr.FormControls.MediaTranscodeProgressComponent.CreateProgressFormEventArgs e)
        {
            // Each request builds a new progress form, which receives the page's current service.
            var dlg = new FormExportProgress();
            dlg.MediaTranscodeService = MediaTranscodeService;
            e.ProgressForm = dlg;
        }
        #endregion
        #region DesignerMethods
        private void exportFileFormatMedia_TriggerProcess(object sender, EventArgs e)
        {
            // Without a ParentForm, for example after ShowModalDialog has finished, the trigger
            // does nothing.
            if (mediaTranscodeProgress.ParentForm != null)
            {
                mediaTranscodeProgress.ParentForm.DialogResult = DialogResult.OK;
                mediaTranscodeProgress.ParentForm.Close();
            }
        }
        #endregion
        #region IPropertryPage Members
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Own cleanup runs before the designer container is disposed, so the service is
                // cleared from the inner components while they still exist.
                PrvDispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
    
}
