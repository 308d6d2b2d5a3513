using Infragistics.Win;
using Gardavik.NuoGui.DomainModel.Aspects;

namespace Gardavik.NuoGui.Views.Library
{
    /// <summary>
    /// The look of a cell that shows an aspect: an overridden aspect is shown in italics.
    /// </summary>
    public static class AspectAppearanceExtension
    {
        public static Appearance GetAppearanceFromAspect(this IAspect aspect, bool showOverride, Appearance appearance)
        {
            var result = appearance ?? new Appearance();
            result.FontData.Italic = showOverride && aspect.IsOverriden ? DefaultableBoolean.True : DefaultableBoolean.Default;
            return result;
        }
    }
}
