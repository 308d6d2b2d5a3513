/*
 * Builds a building's yearly results by summing per-period records in BuildingEnergyData.Value,
 * one figure per service. Each service gets four totals (energy, CO2, costs, primary energy), and
 * each total is also divided by the usage area. The services fall into three groups: regulated,
 * unregulated and electricity production. Each leaf method follows the same pattern: it reads the
 * area, sums four properties over all records, and passes them with a captioned resource string to
 * the YearlyResults constructor. The class keeps no state, so a call depends only on its argument.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.BuildingSimulation.Properties;
using Gardavik.Plugin.BuildingSimulation.Results;

namespace Gardavik.Plugin.BuildingSimulation
{
    /// <summary>
    /// Has no fields, and every helper is static. One instance can be reused for any number of
    /// buildings.
    /// </summary>
    internal class YearlyResultsCalculation
    {
        /// <summary>
        /// Each group property is a list with exactly one element, built from the same
        /// buildingEnergy. The three groups are computed one after another. Value is enumerated
        /// once per summed property, so it must give the same records every time it is read.
        /// </summary>
        public YearlyBuildingResults Calculate(BuildingEnergyData buildingEnergy)
        {
            return new YearlyBuildingResults
                   {
                       Regulated = new List<YearlyRegulatedResults>
                                   {
                                       CalculateRegulatedResults(buildingEnergy)
                                   },
                       Unregulated = new List<YearlyUnregulatedResults>
                                     {
                                         CalculateUnregulatedResults(buildingEnergy)
                                     },
                       ElectricityProduction = new List<YearlyElectricityProductionResults>
                                               {
                                                   CalculateElectricityProductionResults(buildingEnergy)
                                               }
                   };
        }

        /// <summary>
        /// Puts seven services under the regulated group, each as a one-element list. Heating, hot
        /// water, cooling, humidification and dehumidification read the Total* properties.
        /// Auxiliary and lighting read electricity-only properties.
        /// </summary>
        private static YearlyRegulatedResults CalculateRegulatedResults(BuildingEnergyData buildingEnergy)
        {
            return new YearlyRegulatedResults
                   {
                       Heating = new List<YearlyResults>
                                 {
                                     CalculateHeatingResults(buildingEnergy)
                                 },
                       Dhw = new List<YearlyResults>
                             {
                                 CalculateDhwResults(buildingEnergy)
                             },
                       Cooling = new List<YearlyResults>
                                 {
                                     CalculateCoolingResults(buildingEnergy)
                                 },
                       Humidification = new List<YearlyResults>
                                        {
                                            CalculateHumidificationResults(buildingEnergy)
                                        },
                       Dehumidification = new List<YearlyResults>
                                          {
                                              CalculateDehumidificationResults(buildingEnergy)
                                          },
                       Auxiliary = new List<YearlyResults>
                                   {
                                       CalculateAuxiliaryResults(buildingEnergy)
                                   },
                       Lighting = new List<YearlyResults>
                                  {
                                      CalculateLightingResults(buildingEnergy)
                                  }
                   };
        }

        /// <summary>
        /// Every leaf method passes arguments to YearlyResults in the same order: caption, energy,
        /// energy per area, CO2, CO2 per area, costs, costs per area, primary energy, primary
        /// energy per area. A new service has to keep this order, because the values are plain
        /// doubles and a swap would still compile.
        /// </summary>
        private static YearlyResults CalculateHeatingResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            // Sum over an empty Value gives 0, so a building with no records still yields a
            // YearlyResults with zeros, not an exception. A NaN in any record makes the whole
            // total NaN.
            var energyUsage = buildingEnergy.Value.Sum(x => x.TotalEnergyUsageHeating);
            var co2 = buildingEnergy.Value.Sum(x => x.TotalCo2EmissionsHeating);
            var costs = buildingEnergy.Value.Sum(x => x.TotalEnergyCostsHeating);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.TotalPrimaryEnergyHeating);

            // Each total is divided by the same usage area read above. For example, twelve months
            // of 100 each sum to 1200, and with an area of 400 the specific value is 3.
            return new YearlyResults(Resources.HeatingCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Same as heating, but reads the Dhw totals and uses the Dhw caption.
        /// </summary>
        private static YearlyResults CalculateDhwResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.TotalEnergyUsageDhw);
            var co2 = buildingEnergy.Value.Sum(x => x.TotalCo2EmissionsDhw);
            var costs = buildingEnergy.Value.Sum(x => x.TotalEnergyCostsDhw);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.TotalPrimaryEnergyDhw);

            return new YearlyResults(Resources.DhwCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Reads the Cooling totals. The yearly figure is the plain sum of every record in Value,
        /// with no weighting by period.
        /// </summary>
        private static YearlyResults CalculateCoolingResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.TotalEnergyUsageCooling);
            var co2 = buildingEnergy.Value.Sum(x => x.TotalCo2EmissionsCooling);
            var costs = buildingEnergy.Value.Sum(x => x.TotalEnergyCostsCooling);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.TotalPrimaryEnergyCooling);

            return new YearlyResults(Resources.CoolingCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Reads the Humidification totals for all four figures, so the result shows the same kind
        /// of sum as the other regulated services.
        /// </summary>
        private static YearlyResults CalculateHumidificationResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.TotalEnergyUsageHumidification);
            var co2 = buildingEnergy.Value.Sum(x => x.TotalCo2EmissionsHumidification);
            var costs = buildingEnergy.Value.Sum(x => x.TotalEnergyCostsHumidification);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.TotalPrimaryEnergyHumidification);

            return new YearlyResults(Resources.HumidificationCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Reads the Dehumidification totals. Only the property names and the caption differ from
        /// the humidification method.
        /// </summary>
        private static YearlyResults CalculateDehumidificationResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.TotalEnergyUsageDehumidification);
            var co2 = buildingEnergy.Value.Sum(x => x.TotalCo2EmissionsDehumidification);
            var costs = buildingEnergy.Value.Sum(x => x.TotalEnergyCostsDehumidification);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.TotalPrimaryEnergyDehumidification);

            return new YearlyResults(Resources.DehumidificationCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Unlike the services above, the auxiliary figure uses only the fans-and-pumps electricity
        /// properties, not a Total* value. It is reported under the auxiliary caption.
        /// </summary>
        private static YearlyResults CalculateAuxiliaryResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.EnergyUsageFansAndPumpsElectricity);
            var co2 = buildingEnergy.Value.Sum(x => x.Co2EmissionsFansAndPumpsElectricity);
            var costs = buildingEnergy.Value.Sum(x => x.EnergyCostsFansAndPumpsElectricity);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.PrimaryEnergyFansAndPumpsElectricity);

            return new YearlyResults(Resources.AuxiliaryCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Reads the lighting electricity properties. External lighting is summed separately, in
        /// the unregulated group.
        /// </summary>
        private static YearlyResults CalculateLightingResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.EnergyUsageLightingElectricity);
            var co2 = buildingEnergy.Value.Sum(x => x.Co2EmissionsLightingElectricity);
            var costs = buildingEnergy.Value.Sum(x => x.EnergyCostsLightingElectricity);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.PrimaryEnergyLightingElectricity);

            return new YearlyResults(Resources.LightingCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Puts four services under the unregulated group, each a one-element list. All of them
        /// read electricity-only properties from the records.
        /// </summary>
        private static YearlyUnregulatedResults CalculateUnregulatedResults(BuildingEnergyData buildingEnergy)
        {
            return new YearlyUnregulatedResults
                   {
                       ElectricalEquipment = new List<YearlyResults>
                                             {
                                                 CalculateElectricalEquipmentResults(buildingEnergy)
                                             },
                       ElevatorsAndEscalators = new List<YearlyResults>
                                                {
                                                    CalculateElevatorsAndEscalatorsResults(buildingEnergy)
                                                },
                       ExternalLighting = new List<YearlyResults>
                                          {
                                              CalculateExternalLightingResults(buildingEnergy)
                                          },
                       Catering = new List<YearlyResults>
                                  {
                                      CalculateCateringResults(buildingEnergy)
                                  },
                   };
        }

        /// <summary>
        /// Sums the equipment electricity properties for the electrical equipment entry.
        /// </summary>
        private static YearlyResults CalculateElectricalEquipmentResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.EnergyUsageEquipmentElectricity);
            var co2 = buildingEnergy.Value.Sum(x => x.Co2EmissionsEquipmentElectricity);
            var costs = buildingEnergy.Value.Sum(x => x.EnergyCostsEquipmentElectricity);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.PrimaryEnergyEquipmentElectricity);

            return new YearlyResults(Resources.ElectricalEquipmentCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// The caption says elevators and escalators, but the properties read are the
        /// LiftsAndEscalators ones. Renaming either side must keep the two paired here.
        /// </summary>
        private static YearlyResults CalculateElevatorsAndEscalatorsResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.EnergyUsageLiftsAndEscalatorsElectricity);
            var co2 = buildingEnergy.Value.Sum(x => x.Co2EmissionsLiftsAndEscalatorsElectricity);
            var costs = buildingEnergy.Value.Sum(x => x.EnergyCostsLiftsAndEscalatorsElectricity);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.PrimaryEnergyLiftsAndEscalatorsElectricity);

            return new YearlyResults(Resources.ElevatorsAndEscalatorsCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Reads the external lighting electricity properties. These are kept apart from the
        /// regulated lighting entry.
        /// </summary>
        private static YearlyResults CalculateExternalLightingResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.EnergyUsageExternalLightingElectricity);
            var co2 = buildingEnergy.Value.Sum(x => x.Co2EmissionsExternalLightingElectricity);
            var costs = buildingEnergy.Value.Sum(x => x.EnergyCostsExternalLightingElectricity);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.PrimaryEnergyExternalLightingElectricity);

            return new YearlyResults(Resources.ExternalLightingCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Reads the catering electricity properties and labels them with the kitchen-and-catering
        /// caption.
        /// </summary>
        private static YearlyResults CalculateCateringResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.EnergyUsageCateringElectricity);
            var co2 = buildingEnergy.Value.Sum(x => x.Co2EmissionsCateringElectricity);
            var costs = buildingEnergy.Value.Sum(x => x.EnergyCostsCateringElectricity);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.PrimaryEnergyCateringElectricity);

            return new YearlyResults(Resources.KitchenAndCateringCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Groups photovoltaic and wind turbine figures as one-element lists. They use the same
        /// YearlyResults shape and argument order as the consumption services.
        /// </summary>
        private static YearlyElectricityProductionResults CalculateElectricityProductionResults(BuildingEnergyData buildingEnergy)
        {
            return new YearlyElectricityProductionResults
                   {
                       PhotovoltaicPanels = new List<YearlyResults>
                                            {
                                                CalculatePhotovoltaicPanelsResults(buildingEnergy)
                                            },
                       WindTurbines = new List<YearlyResults>
                                      {
                                          CalculateWindTurbinesResults(buildingEnergy)
                                      }
                   };
        }

        /// <summary>
        /// The sum of EnergyUsagePvPanelsElectricity goes into the energy slot of YearlyResults. It
        /// is divided by the usage area exactly like the consumption values.
        /// </summary>
        private static YearlyResults CalculatePhotovoltaicPanelsResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.EnergyUsagePvPanelsElectricity);
            var co2 = buildingEnergy.Value.Sum(x => x.Co2EmissionsPvPanelsElectricity);
            var costs = buildingEnergy.Value.Sum(x => x.EnergyCostsPvPanelsElectricity);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.PrimaryEnergyPvPanelsElectricity);

            return new YearlyResults(Resources.PhotovoltaicPanelsCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Reads the wind turbine electricity properties into the same four slots as the
        /// photovoltaic entry.
        /// </summary>
        private static YearlyResults CalculateWindTurbinesResults(BuildingEnergyData buildingEnergy)
        {
            var usageArea = buildingEnergy.UsageArea;
            var energyUsage = buildingEnergy.Value.Sum(x => x.EnergyUsageWindTurbinesElectricity);
            var co2 = buildingEnergy.Value.Sum(x => x.Co2EmissionsWindTurbinesElectricity);
            var costs = buildingEnergy.Value.Sum(x => x.EnergyCostsWindTurbinesElectricity);
            var primaryEnergy = buildingEnergy.Value.Sum(x => x.PrimaryEnergyWindTurbinesElectricity);

            return new YearlyResults(Resources.WindTurbinesCaption,
                                     energyUsage,
                                     GetSpecificValue(energyUsage, usageArea),
                                     co2,
                                     GetSpecificValue(co2, usageArea),
                                     costs,
                                     GetSpecificValue(costs, usageArea),
                                     primaryEnergy,
                                     GetSpecificValue(primaryEnergy, usageArea));
        }

        /// <summary>
        /// Works the same way as ConvertToPerUsageArea in BuildingRelatedResults. Every leaf method
        /// calls it four times with the area it read.
        /// </summary>
        private static double GetSpecificValue(double value, double usageArea)
        {
            // The negated comparison sends zero, negative and NaN areas to 0. With an area of 0, a
            // total of 500 gives a specific value of 0, not infinity.
            if (!(usageArea > 0))
            {
                return 0;
            }

            // Only reached for a positive area. A NaN value still passes through, so a NaN total
            // gives a NaN specific value.
            return value / usageArea;
        }
    }
}
