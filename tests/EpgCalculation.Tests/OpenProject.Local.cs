/*
 * Opens a project using the app.config settings plus a TempLocation in its own Folder. It then
 * adds an air handling unit, a hot water generation with one electric boiler and its distribution,
 * and a building whose floor, roof and wall constructions are non-layered opaque ones. The
 * generation and distribution are numbered and added to the version's libraries between Area.Start
 * and Area.Commit, before AddBuilding. AddBox then adds box cells to that building and sets every
 * volume type to the box's volume.
 */
using System;
using System.Collections.Specialized;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.Tests
{
    /// <summary>
    /// The settings of the test's app.config, one building whose templates set the floor, roof and wall constructions,
    /// one air handling unit and an electric hot water boiler, and box-shaped rooms in it.
    /// </summary>
    public sealed partial class OpenProject
    {
        public OpenProject()
        {
            // Copies AppSettings into a new collection and adds TempLocation, so temporary files
            // land in Folder.
            Open(new ApplicationSettings(new NameValueCollection(System.Configuration.ConfigurationManager.AppSettings) { { "TempLocation", Folder } }), new UserSettings());
            var ahu = AddAhu();
            var generation = new Generation();
            var boiler = new Generator(generation.Data) { Type = GeneratorType.DomesticHotWaterGenerator };
            boiler.DomesticHotWaterGeneratorData.SubtypeIndividual = DomesticHotWaterGeneratorTypeIndividual.ElectricalBoiler;
            generation.Data.Generators.Add(boiler);
            DhwDistribution = new DistributionDhw();
            // Linking the distribution to the generation lets any room using DhwDistribution reach
            // the boiler.
            DhwDistribution.Data.Generation = generation;
            using (Area.Start("Add hot water system"))
            {
                // The numbered name is chosen against the library's existing entries before the
                // item is added.
                generation.SetNumberedName(typeof(Generation), Version.Libraries.GenerationLibrary);
                Version.Libraries.GenerationLibrary.Add(generation);
                DhwDistribution.SetNumberedName(typeof(DistributionDhw), Version.Libraries.DistributionDhwLibrary);
                Version.Libraries.DistributionDhwLibrary.Add(DhwDistribution);
                Area.Commit();
            }
            AddBuilding(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), Opaque(ConstructionType.Wall), ahu);
        }

        public DistributionDhw DhwDistribution { get; }

        private static Construction Opaque(ConstructionType type)
        {
            var construction = new Construction();
            construction.Data.Type = type;
            // Non-layered, so no layers need to be defined for the construction.
            construction.Data.OpaqueConstructionData.IsLayered = false;
            return construction;
        }

        /// <summary>
        /// A box-shaped room, every area and volume type set to the box's own figures.
        /// </summary>
        public Room AddBox(double width, double depth, double height)
        {
            // Passing every AreaType value makes the cell set each area type; the cell starts at
            // the origin.
            var room = AddCell(0, 0, width, depth, height, (AreaType[])Enum.GetValues(typeof(AreaType))).Room;
            foreach (VolumeType type in Enum.GetValues(typeof(VolumeType)))
            {
                // Each volume type gets the same product for the current variant, for example 10 x
                // 6 x 3 = 180 m3.
                room.SetVolume(type, (VolumeInMeter3)(width * depth * height), Version.CurrentVariant);
            }
            return room;
        }
    }
}
