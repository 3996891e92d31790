// IMediaTranscodeProgressForm: the window that MediaTranscodeProgressComponent shows while an
// export runs.
using System.Windows.Forms;

namespace melveLia.MedullaClr.MediaClr.FormControls
{
    public interface IMediaTranscodeProgressForm
    {
        /// <summary>
        /// Shows the window (not modal) above the parent form; a null parent shows it on its own.
        /// </summary>
        void Show(Form parentForm);

        void Close();
    }
}
