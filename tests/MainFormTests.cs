/*
 * Opens the main window, lets pending messages run, and checks its layout: one ribbon with two
 * tabs that each have groups, an application menu with items, and one status strip. Closing the
 * form must hide it.
 */
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using melveLia.VideoConverter;
using Xunit;

namespace melveLia.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void MainWindowOpensWithRibbonAndCloses()
        {
            using (var form = new MainForm())
            {
                form.Show();
                // DoEvents runs the queued window messages, so any work started by Show is
                // finished before the controls are inspected.
                Application.DoEvents();
                var ribbon = form.Controls.OfType<KryptonRibbon>().Single();
                Assert.Equal(2, ribbon.RibbonTabs.Count);
                Assert.All(ribbon.RibbonTabs, t => Assert.NotEmpty(t.Groups));
                Assert.NotEmpty(ribbon.RibbonAppButton.AppButtonMenuItems);
                Assert.Single(form.Controls.OfType<StatusStrip>());
                form.Close();
                Assert.False(form.Visible);
            }
        }
    }
}
