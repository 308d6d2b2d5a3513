/*
 * Converts the data-annotations color scheme enum to the plugin framework model's color scheme by
 * matching member names. Undefined numbers and defined members without a case both throw.
 */
using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    public static class DataAnnotationsColorSchemeExtensions
    {
        public static ColorScheme ToColorScheme(this Gardavik.ComponentModel.DataAnnotations.ColorScheme daColorScheme)
        {
            // For example, an integer cast to the enum with no matching member is rejected here
            // with InvalidEnumArgumentException.
            if (!Enum.IsDefined(typeof(Gardavik.ComponentModel.DataAnnotations.ColorScheme), daColorScheme))
            {
                throw new InvalidEnumArgumentException(nameof(daColorScheme), (int)daColorScheme,
                    typeof(Gardavik.ComponentModel.DataAnnotations.ColorScheme));
            }

            // Four schemes are mapped, each to the model member with the same name. The colour
            // order is kept, so RedGreen stays RedGreen and never becomes GreenRed.
            switch (daColorScheme)
            {
                case Gardavik.ComponentModel.DataAnnotations.ColorScheme.RedGreen: return ColorScheme.RedGreen;
                case Gardavik.ComponentModel.DataAnnotations.ColorScheme.GreenRed: return ColorScheme.GreenRed;
                case Gardavik.ComponentModel.DataAnnotations.ColorScheme.RedBlue: return ColorScheme.RedBlue;
                case Gardavik.ComponentModel.DataAnnotations.ColorScheme.BlueRed: return ColorScheme.BlueRed;
                default:
                    throw new ArgumentOutOfRangeException(nameof(daColorScheme), daColorScheme,
                        Resources.Exception_ValueNotImplemented);
            }
        }
    }
}
