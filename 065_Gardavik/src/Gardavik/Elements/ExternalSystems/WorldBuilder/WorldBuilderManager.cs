/*
 * Keeps one process-wide list of WorldBuilder objects, with at most one per Geometry as matched by
 * ==. FirstOrCreate reuses the builder that Find returns, or else builds, initialises and
 * registers a new one. Synchronise runs every registered builder. Remove and Destroy both go
 * through Release, which deinitialises and then disposes.
 */
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Elements.ExternalSystems.WorldBuilder
{
    public class WorldBuilderManager
    {
        private readonly List<WorldBuilder> _worldBuilders = new List<WorldBuilder>();

        public static WorldBuilderManager Instance { get; } = new WorldBuilderManager();

        public WorldBuilder Find(Gardavik.NuoGui.DomainModel.GeometryModel.Geometry geometry)
        {
            return _worldBuilders.FirstOrDefault(worldBuilder => worldBuilder.Geometry == geometry);
        }

        public WorldBuilder FirstOrCreate(Gardavik.NuoGui.DomainModel.GeometryModel.Geometry geometry)
        {
            var worldBuilder = Find(geometry);
            if (worldBuilder == null)
            {
                worldBuilder = new WorldBuilder(geometry);
                worldBuilder.initialise();
                _worldBuilders.Add(worldBuilder);
            }
            return worldBuilder;
        }

        public bool Synchronise(SyncType type, double epsilon)
        {
            var result = true;
            foreach (var worldBuilder in _worldBuilders)
            {
                // The &= operator does not short-circuit, so every builder syncs even after one
                // fails; an empty list yields true.
                result &= worldBuilder.Synchronise(type, epsilon);
            }
            return result;
        }

        public void Remove(WorldBuilder worldBuilder)
        {
            Release(worldBuilder, false);
        }

        public void Destroy(WorldBuilder worldBuilder)
        {
            Release(worldBuilder, true);
        }

        private void Release(WorldBuilder worldBuilder, bool destroyCad)
        {
            // List.Remove returns false for an unregistered builder, so releasing twice does
            // nothing the second time.
            if (worldBuilder == null || !_worldBuilders.Remove(worldBuilder)) return;
            worldBuilder.deinitialise(destroyCad);
            worldBuilder.Dispose();
        }
    }
}
