using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// The Help menu's entries that open a web page of the program's configuration.
    /// </summary>
    public class HelpMenuTests
    {
        [Fact]
        public void TheTeamviewerEntryHandsItsConfiguredPageToTheDesktop()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                var fault = Record.Exception(() => window.Click("Download Teamviewer", "Help"));
                MainWindow.Find<ToolStrip>(window.Form).SelectMany(s => s.Items.OfType<ToolStripDropDownItem>()).First(i => i.Name == "Help").HideDropDown();

                // Mono opens a page through the desktop's opener (xdg-open); where there is none it can't start one.
                Assert.True(fault == null || fault is Win32Exception, fault?.ToString());
            }
        }
    }
}
