using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Maps the data-annotations colour scheme onto the domain model's colour scheme of the same
    /// name.
    /// </summary>
    public static class DataAnnotationsColorSchemeExtensions
    {
        public static ColorScheme ToColorScheme(this Gardavik.ComponentModel.DataAnnotations.ColorScheme daColorScheme)
        {
            // Undefined numeric values are rejected here; the default branch then only catches
            // defined members with no case below.
            if (!Enum.IsDefined(typeof(Gardavik.ComponentModel.DataAnnotations.ColorScheme), daColorScheme))
            {
                throw new InvalidEnumArgumentException(nameof(daColorScheme), (int)daColorScheme,
                    typeof(Gardavik.ComponentModel.DataAnnotations.ColorScheme));
            }

            switch (daColorScheme)
            {
                case Gardavik.ComponentModel.DataAnnotations.ColorScheme.GardavikJade: return ColorScheme.GardavikJade;
                case Gardavik.ComponentModel.DataAnnotations.ColorScheme.GardavikOrange: return ColorScheme.GardavikOrange;
                case Gardavik.ComponentModel.DataAnnotations.ColorScheme.GardavikPink: return ColorScheme.GardavikPink;
                case Gardavik.ComponentModel.DataAnnotations.ColorScheme.GardavikNavy: return ColorScheme.GardavikNavy;
                default:
                    throw new ArgumentOutOfRangeException(nameof(daColorScheme), daColorScheme,
                        Resources.Exception_ValueNotImplemented);
            }
        }
    }
}
