/*
 * Supplies the default flow-rate unit by reading text from the user settings, which are resolved
 * through the service locator, and parsing it into FlowRateUnit, with FlowRateUnit.PerHour as the
 * fallback.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    public static class DefaultUnits
    {
        private static UserSettings UserSettings 
        {
            get
            {
                // Yields null when no UserSettings is registered, so readers must null-check it.
                return ServiceLocator.Container.TryResolve(out UserSettings userSettings) ? userSettings : null;
            }
        }

        public static FlowRateUnit GetDefaultFlowRateUnit()
        {
            var defaultFlowRateUnitFromXml = UserSettings?.DefaultFlowRateUnit;
            var parsedFlowRate = Enum.TryParse(defaultFlowRateUnitFromXml, out FlowRateUnit flowRate);
            // PerHour is returned when settings are absent, the text is null, or it names no
            // member.
            return parsedFlowRate ? flowRate : FlowRateUnit.PerHour;
        }
    }
}
