/*
 * Pairs a format list and an edit panel that share one export-format component. Setup loads that
 * component, Apply saves it, and Modified is read from its selected format.
 */
using System.ComponentModel;
using System.Windows.Forms;

using melveLia.MedullaClr.MediaClr;
using melveLia.MedullaClr.MediaClr.Service;
using melveLia.MedullaClr.MediaClr.ExportClr;


namespace melveLia.MedullaClr.MediaClr.Krypton
{
    public partial class PropPageExportFileFormatEdit2021 : UserControl, ISupportInitialize, IPropertryPage
    {
        #region ConstructorAndDestructor
        public PropPageExportFileFormatEdit2021()
        {
            InitializeComponent();
        }
        private void PrvDispose()
        {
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
        #region IPropertryPage Members
        public bool Modified
        {
            get
            {
                // Modified is true only when a format is selected and enabled; with no component
                // or no selection it is false.
                ExportFileFormat fileFormat = mediaExportFileFormat?.SelectedFileFormat;
                if (fileFormat == null) { return false; }
                if (!fileFormat.Enabled) { return false; }
                return true;
            }
        }

        public bool UndoAble
        {
            get { return false; }
        }

        public void Setup()
        {
            mediaExportFileFormat.Load();
        }

        public void Undo()
        {

        }

        public bool Apply()
        {
            // Always returns true; Undo does nothing and UndoAble is false.
            mediaExportFileFormat.Save();
            return true;
        }
        #endregion
        #region IPropertryPage Members
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PrvDispose();
            }
            if (disposing && (components != null))
            {
                // The designer container owns the format component, so disposing it disposes that
                // component as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
    
}
