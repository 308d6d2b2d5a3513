using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Xunit;

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// A geometry wizard stepped through to its end from the main window, as a user does.
    /// </summary>
    public class WizardFinishTests
    {
        [Fact]
        public void TheHouseWizardPutsItsRoomsIntoTheProjectAsOneUndoStep()
        {
            using (var window = new MainWindow(dialog => MainWindow.Disclaimer(dialog, "Start demo")))
            {
                window.Click("New empty project");
                window.Answer = dialog =>
                {
                    while (MainWindow.Find<Button>(dialog).First(b => b.Text == "Next >").Enabled)
                    {
                        MainWindow.Press(dialog, "Next >");
                    }
                    MainWindow.Press(dialog, "Generate rooms");
                    // The wizard closes itself once its rooms are made; one that stays open is closed.
                    for (var i = 0; i < 100 && dialog.DialogResult != DialogResult.OK; i++)
                    {
                        MainWindow.Pump(100);
                    }
                    return dialog.DialogResult == DialogResult.OK;
                };
                Assert.True(window.Click("House wizard", "Wizards"));

                Assert.NotEmpty(window.Resolve<IProjectManager>().CurrentProject.CurrentProjectVersion.Rooms);
                Assert.Equal(new[] { "Geometry wizard" }, UndoRedoManager.Instance.CurrentArea.GetUndoCommands());
            }
        }
    }
}
