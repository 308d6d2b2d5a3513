/*
 * Runs a full synchronisation on the world builder for a project's geometry, reusing one already
 * registered or creating one that is removed again afterwards.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Elements.ExternalSystems.WorldBuilder;

namespace Gardavik.Elements.ExternalSystems.WorldBuilderExtra
{
    public static class WorldBuilderExtra
    {
        public static void CalculateVolumeInformation(ProjectVersion project)
        {
            // Stays true only when no registered instance is found, so the cleanup below never
            // removes an instance this method did not create.
            bool newlyCreatesWorldBuilderInstance = true;
            WorldBuilder.WorldBuilder world = WorldBuilderManager.Instance.Find(project.Geometry);
            if (world != null)
            {
                newlyCreatesWorldBuilderInstance = false;
            }
            else
            {
                world = WorldBuilderManager.Instance.FirstOrCreate(project.Geometry);
            }
            world.Synchronise(SyncType.FULL_SYNC, 0);

            if (newlyCreatesWorldBuilderInstance)
            {
                // Only the instance created here is removed; an instance found already registered
                // stays in the manager.
                WorldBuilderManager.Instance.Remove(world);
            }
        }
    }
}
