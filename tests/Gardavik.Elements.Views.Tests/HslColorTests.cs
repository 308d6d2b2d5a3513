/*
 * Tests HslColor: the round trip from RGB to HSL and back, refusal of components outside 0 to 1,
 * clamping of a raised lightness, and the hue path of a gradient.
 */
using System;
using System.Drawing;
using Xunit;

namespace Gardavik.Elements.Views.Tests
{
    public class HslColorTests
    {
        [Theory]
        [InlineData(200, 100, 50)]
        [InlineData(128, 128, 128)]
        public void RgbToHslAndBackKeepsEachChannelWithinOneStep(int red, int green, int blue)
        {
            Color color = Color.FromArgb(red, green, blue);

            Color back = color.ToHsl().ToRgb();

            // Each channel may come back one lower but never higher; red 200 may return 199 or
            // 200.
            Assert.InRange(back.R, red - 1, red);
            Assert.InRange(back.G, green - 1, green);
            Assert.InRange(back.B, blue - 1, blue);
        }

        [Fact]
        public void ComponentOutsideZeroToOneIsRefused()
        {
            var hsl = new HslColor(0.5, 0.5, 0.5);

            Assert.Throws<ArgumentOutOfRangeException>(() => hsl.Lightness = 1.2);
            // A refused setter leaves the previous value in place.
            Assert.Equal(0.5, hsl.Lightness);
        }

        [Fact]
        public void ModifiedLightnessIsClampedToWhite()
        {
            Assert.Equal(Color.FromArgb(255, 255, 255), Color.FromArgb(200, 100, 50).ModifyLightness(3));
        }

        [Fact]
        public void GradientHueGoesTheShortWayRound()
        {
            // Between hues 0.9 and 0.1, the short way passes through 1.0/0.0 and gives 0.0 at the
            // halfway point, while the long way would give 0.5; the modulo covers a result of 1.0.
            HslColor middle = HslColorManager.DetermineGradientFrame(0.5, new HslColor(0.9, 1, 0.5), new HslColor(0.1, 1, 0.5));

            Assert.Equal(0.0, middle.Hue % 1.0, 6);
        }
    }
}
