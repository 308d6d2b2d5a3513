/*
 * Defines the repeat cluster that repeats once per room inside a year, coupled at room level. Each
 * room shows a room month table whose rows are the room month groups for that year and room that
 * hold results for the current calculation process. It also acts as a settings provider: it
 * exposes the module's room repeat cluster settings definition but supplies no settings render
 * definition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.Presenters.Library.Annotations;
#pragma warning disable CS0618

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class YearRoomRepeatClusterDefinition : RepeatClusterDefinitionBase, ISettingsProvider
    {
        private readonly RoomRepeatClusterSettingsDefinition _settingsDefinition;
        
        public YearRoomRepeatClusterDefinition([NotNull] ModuleBase module, 
            Func<DataContainerContext, IEnumerable<DataContainerBase>> roomsFunc) 
            : base(roomsFunc)
        {
            // Guarded up front because the table factory and the settings lookup both use module.
            if (module == null) throw new ArgumentNullException(nameof(module));

            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);

            ClusterItem = new ClusterContent(
                module.GetOrCreateTableDefinition(() => 
                    new RoomMonthTableDefinition(module, (DataContainerContext dataContainerContext) =>
                    {
                        var roomMonthGroupDefinition = module.GetOrCreateGroupDefinition<RoomMonthGroupDefinition>();
                        // The path must end with the year group and then the room; the year is
                        // taken from the next-to-last position.
                        var room = dataContainerContext.GetLastDataContainer<RoomBase>();
                        var year = dataContainerContext.Path.ElementAtOrDefault(dataContainerContext.Path.Count - 2) as GroupBase;
                        // ParseTag is reached only for groups of the room month definition,
                        // because the conditions are joined with short-circuit &&. A group is kept
                        // only when its tag matches this year and room and it holds RoomMonthData
                        // for the calculation process.
                        return module.Host.Groups
                            .Where(x => x.GroupDefinitionId == roomMonthGroupDefinition.TypeId && 
                                        RoomMonthGroupDefinition.ParseTag(x.Tag) is var tags &&
                                        tags.Year == year.ObjectId && 
                                        tags.Room == room.ObjectId &&
                                        x.GetResultData<RoomMonthData>(dataContainerContext.CalculationProcess) != null);  
                    })));
            
            // Fetched once in the constructor and returned unchanged through SettingsDefinition.
            _settingsDefinition = module.GetOrCreateSettingsDefinition<RoomRepeatClusterSettingsDefinition>();
        }

        /// <summary>
        /// Expression-bodied, so a new Guid is built on each read. Because Guid is a value type
        /// compared by value, every read is still equal.
        /// </summary>
        public override Guid TypeId => new Guid("3E94DF6D-2AA7-43F1-B3D0-1D6CADB1BBF9");
        public override string Caption => Properties.Resources.YearRoomRepeatClusterCaption;

        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null; // no heading
            return false;
        }

        public override CouplingSpecification CouplingSpecification { get; }
        public SettingsDefinitionBase SettingsDefinition => _settingsDefinition;
        
        /// <summary>
        /// Returns false with a null definition, so this provider offers settings without a render
        /// definition of its own.
        /// </summary>
        public bool TryGetSettingsRenderDefinition(out DefinitionBase settingsRenderDefinition)
        {
            settingsRenderDefinition = null;
            return false;
        }
    }
}
