using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

namespace Gardavik.Tests
{
    /// <summary>
    /// The new project alone.
    /// </summary>
    public sealed partial class OpenProject
    {
        public OpenProject() => Open();

        public Variant Variant => Version.CurrentVariant;

        /// <summary>
        /// A construction added to the project library as the construction view adds one.
        /// </summary>
        public Construction AddConstruction(ConstructionType type, double thickness)
        {
            var construction = new Construction();
            using (Area.Start("Add construction"))
            {
                construction.SetNumberedName(typeof(Construction), Version.Libraries.ConstructionLibrary);
                Version.Libraries.ConstructionLibrary.Add(construction);
                construction.Data.Type = type;
                construction.Data.OpaqueConstructionData.IsLayered = false;
                construction.Data.OpaqueConstructionData.StandardConstruction.Thickness = thickness;
                Area.Commit();
            }
            return construction;
        }

        /// <summary>
        /// A box-shaped cell added to the geometry as the geometry wizard adds a rectangular room.
        /// </summary>
        public Cell AddBox(double width, double depth, double height) => AddCell(0, 0, width, depth, height);
    }
}
