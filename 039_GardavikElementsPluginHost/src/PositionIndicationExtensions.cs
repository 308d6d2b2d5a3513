using System;
using System.ComponentModel;
using Host=Gardavik.NuoGui.DomainModel.GeometryModel;

namespace Gardavik.Elements.PluginHost
{
    using Plugin = Gardavik.Plugin.Framework;

    /// <summary>
    /// Extension methods of <see cref="Plugin.PositionIndication"/>.
    /// </summary>
    public static class PositionIndicationExtensions
    {
        /// <summary>
        /// Converts <paramref name="positionIndication"/> to its corresponding <see cref="Host.PositionIndication"/>.
        /// </summary>
        /// <param name="positionIndication"><see cref="Plugin.PositionIndication"/> value to convert.</param>
        /// <returns><see cref="Host.PositionIndication"/> value.</returns>
        /// <exception cref="InvalidEnumArgumentException"><paramref name="positionIndication"/> does not represent a valid enum member.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="positionIndication"/> does not represent a known enum member.</exception>
        public static Host.PositionIndication ToPositionIndicationHost(
            this Plugin.PositionIndication positionIndication)
        {
            // Checked before the switch so undefined numeric values, such as a cast integer, raise
            // InvalidEnumArgumentException rather than falling into the default branch.
            if (!Enum.IsDefined(typeof(Plugin.PositionIndication), positionIndication))
            {
                throw new InvalidEnumArgumentException(nameof(positionIndication), (int) positionIndication,
                    typeof(Plugin.PositionIndication));
            }

            switch (positionIndication)
            {
                case Plugin.PositionIndication.Minimum:
                    return Host.PositionIndication.Minimum;
                case Plugin.PositionIndication.Average:
                    return Host.PositionIndication.Average;
                case Plugin.PositionIndication.Maximum:
                    return Host.PositionIndication.Maximum;
                // Reached only for a defined plugin member that has no host counterpart here, so a
                // new plugin member needs its own case.
                default:
                    throw new ArgumentOutOfRangeException(nameof(positionIndication), positionIndication,
                        Properties.Resources.Exception_ValueNotImplemented);
            }
        }
    }
}
