using Gardavik.NuoGui.Views.GuiComponents.ProjectView;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    public class BuildingScreenTests
    {
        [Fact]
        public void ProjectDataShowsTheProjectAndTakesANewName()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<ProjectDetailsUserControl>("ProjectData");
                var name = ScreenHost.Find<UltraTextEditor>(view, "txtName");
                Assert.Equal("House", name.Text);

                name.Value = "Villa";

                Assert.Equal("Villa", host.Version.Project.Name);
            }
        }
    }
}
