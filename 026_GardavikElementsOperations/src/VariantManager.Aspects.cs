/*
 * Gives every room, and then every building, of the project version its aspects, handing each one
 * the same IOrmUtility taken from the service container.
 */
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library;

namespace Gardavik.Elements.Operations
{
    public partial class VariantManager
    {
        private void InitializeAllAspects()
        {
            var ormUtility = ServiceLocator.Container.Resolve<IOrmUtility>();

            foreach (var room in _projectVersion.Rooms)
                room.InitializeAspects(ormUtility);

            foreach (var building in _projectVersion.Buildings)
                building.InitializeAspects(ormUtility);
        }
    }
}
