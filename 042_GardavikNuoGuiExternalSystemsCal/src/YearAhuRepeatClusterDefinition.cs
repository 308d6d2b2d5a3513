/*
 * Defines the repeat cluster that repeats once per Ahu inside a year. It couples to the host's Ahu
 * group definition and shows a single Ahu month table for each Ahu. The table rows come from a
 * lambda that reads the year and Ahu from the container path and keeps only those Ahu month groups
 * that carry results for the current calculation process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
#pragma warning disable CS0618

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class YearAhuRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public YearAhuRepeatClusterDefinition([NotNull] ModuleBase module, 
            Func<DataContainerContext, IEnumerable<DataContainerBase>> ahusFunc) 
            : base(ahusFunc)
        {
            // Checked first because every later step in the constructor dereferences module.
            if (module == null) throw new ArgumentNullException(nameof(module));
            var ahuGroupDefinition = module.GetExternalDefinition<HostPluginModule.AhuGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(ahuGroupDefinition);

            ClusterItem = new ClusterContent(module.GetOrCreateTableDefinition(() => 
                new AhuMonthTableDefinition(module, (DataContainerContext dataContainerContext) =>
                {
                    // The lambda expects the path to end with the year group followed by the Ahu.
                    // For example, with a path ending in year Y and Ahu A, only groups whose tag
                    // parses to (Y, A) are kept.
                    var ahuMonthGroupDefinition = module.GetOrCreateGroupDefinition<AhuMonthGroupDefinition>();
                    var ahu = dataContainerContext.GetLastDataContainer<GroupBase>();
                    var year = dataContainerContext.Path.ElementAtOrDefault(dataContainerContext.Path.Count - 2) as GroupBase;
                    // The conditions short-circuit, so ParseTag runs only on groups of the Ahu
                    // month definition, and the result lookup runs only for groups that match the
                    // year and Ahu. Months without AhuMonthData for this calculation process are
                    // left out of the table.
                    return module.Host.Groups
                        .Where(x => x.GroupDefinitionId == ahuMonthGroupDefinition.TypeId && 
                                    AhuMonthGroupDefinition.ParseTag(x.Tag) is var tags &&
                                    tags.Year == year.ObjectId && 
                                    tags.Ahu == ahu.ObjectId &&
                                    x.GetResultData<AhuMonthData>(dataContainerContext.CalculationProcess) != null); 
                })));
        }

        public override Guid TypeId { get; } = new Guid("A5F47E17-DBF3-4DF8-BCAA-E6ED36BAD8A1");
        public override string Caption => Properties.Resources.YearAhuRepeatClusterCaption;

        /// <summary>
        /// Always reports that there is no heading, so each Ahu container is shown without a title
        /// line.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null; // no heading
            return false;
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
