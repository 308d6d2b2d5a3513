/*
 * Shows the replace dialog modally and answers it from its Shown event. The combo must offer every
 * item except the one being replaced, and the choice must come back as NewItem.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    /// <summary>
    /// Minimal named object for the dialog. CloneWithNameSuffix appends " (copy)" to the name.
    /// </summary>
    public class Construction : INamedObject
    {
        public string Name { get; set; }

        public string Description => Name;

        public INamedObject CloneWithNameSuffix() => new Construction { Name = Name + " (copy)" };
    }

    /// <summary>Runs under xvfb-run: the dialog is shown modally and answered as a user does.</summary>
    public class ChooseAlternativeFormTests
    {
        [Fact]
        public void DialogOffersTheOtherItemsAndReturnsTheChosenOne()
        {
            var wall = new Construction { Name = "Brick wall" };
            var concrete = new Construction { Name = "Concrete wall" };
            var timber = new Construction { Name = "Timber frame" };
            string[] offered = null;
            using (var dialog = new ChooseAlternativeForm("Brick wall is in use.", wall, new[] { wall, concrete, timber }))
            {
                // ShowDialog blocks until the dialog closes, so the answers are given from Shown,
                // which runs once the dialog is on screen.
                dialog.Shown += (sender, e) =>
                {
                    var combo = dialog.Controls.Find("cmbReplacingTemplate", true).OfType<UltraComboEditor>().Single();
                    offered = combo.Items.Select(x => x.DisplayText).ToArray();
                    // Brick wall is left out of the offer, so index 1 is Timber frame, not
                    // Concrete wall.
                    combo.SelectedIndex = 1;
                    dialog.Controls.Find("btnOk", true).OfType<Button>().Single().PerformClick();
                };
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(new[] { "Concrete wall", "Timber frame" }, offered);
                Assert.Same(timber, dialog.NewItem);
            }
        }
    }
}
