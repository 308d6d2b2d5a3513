using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.PluginMock1;
using Xunit;

namespace Gardavik.Elements.Views.Plugin.Tests
{
    public class AppliedAspectViewTests
    {
        private static T Find<T>(Control parent) where T : Control =>
            parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().Select(Find<T>)).FirstOrDefault(c => c != null);

        [Fact]
        public void AppliedAspectViewShowsTheRoomsAspectDataInTheModulesControl()
        {
            using (var program = new ProgramHost())
            {
                var room = program.AddRoom("Kitchen");
                var definition = program.DataDefinitions.FindDataDefinition(typeof(RoomAspectAData));
                var facade = new DataContainerFacade(room, program.DataDefinitions);
                ((RoomAspectAData)facade.GetData(definition)).NumberOfWindows = 3;
                var appliedAspect = (AppliedAspectBase)facade.GetAppliedData(definition);

                using (var form = new Form())
                using (var view = new AppliedAspectDataControl { AllowCustomData = true, Dock = DockStyle.Fill })
                {
                    form.Controls.Add(view);
                    view.AspectDefinition = (Gardavik.Plugin.Framework.AspectDefinitionBase)definition;
                    view.AppliedAspect = appliedAspect;
                    form.Show();

                    var moduleControl = Find<RoomAspectAControl>(view);
                    Assert.NotNull(moduleControl);
                    Assert.Equal(3, ((RoomAspectAData)moduleControl.DataItem).NumberOfWindows);
                }
            }
        }
    }
}
