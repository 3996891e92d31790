/*
 * The main window: the ribbon with its tabs, groups and application menu, the source and target
 * media bin areas, the frame view area with the trimming buttons, and the status bar.
 */
using ComponentFactory.Krypton.Toolkit;

namespace melveLia.VideoConverter
{
    public partial class MainForm : KryptonForm
    {
        public MainForm()
        {
            InitializeComponent();
        }
    }
}
