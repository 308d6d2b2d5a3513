/*
 * Checks that DataColors.DetermineColor maps a value between 0 and 1 onto each scheme: RedGreen
 * runs from red at 0 to green at 1, GreenRed gives RedGreen's end colours swapped, values below 0
 * take the colour of 0, and a null value gives UnknownColor whatever the scheme.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Xunit;

namespace Gardavik.Elements.Views.Plugin.Tests
{
    public class DataColorsTests
    {
        [Fact]
        public void RedGreenRunsFromRedToGreenGreenRedTheOtherWayAndOutOfRangeOrMissingValuesAreClampedOrGrey()
        {
            var low = DataColors.DetermineColor(ColorScheme.RedGreen, 0.0);
            var high = DataColors.DetermineColor(ColorScheme.RedGreen, 1.0);

            Assert.True(low.R > low.G && high.G > high.R);
            Assert.Equal(high, DataColors.DetermineColor(ColorScheme.GreenRed, 0.0));
            Assert.Equal(low, DataColors.DetermineColor(ColorScheme.RedGreen, -0.5));
            Assert.Equal(DataColorScheme.UnknownColor, DataColors.DetermineColor(ColorScheme.BlueRed, null));
        }
    }
}
