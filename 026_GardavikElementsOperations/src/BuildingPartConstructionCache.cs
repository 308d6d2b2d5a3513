/*
 * Caches one Construction per pair of building part and variant in a concurrent dictionary. The
 * key is a Tuple, so two keys match when both of their items are equal.
 */
using System;
using System.Collections.Concurrent;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;

namespace Gardavik.Elements.Operations
{
    public class BuildingPartConstructionCache : IBuildingPartConstructionCache
    {
        public Construction Get(BuildingPart buildingPart, Variant variant)
        {
            var key = new Tuple<BuildingPart, Variant>(buildingPart, variant);
            // A pair with no entry returns null, which looks the same to a caller as a pair that
            // was stored with a null construction.
            if (!_constructionCache.ContainsKey(key))
                return null;

            return _constructionCache[key];
        }

        public void Add(BuildingPart buildingPart, Variant variant, Construction construction)
        {
            var key = new Tuple<BuildingPart, Variant>(buildingPart, variant);
            // Indexer assignment replaces any construction already stored for the pair, so Add
            // also works as an update.
            _constructionCache[key] = construction;
        }

        public void Remove(BuildingPart buildingPart, Variant variant)
        {
            var key = new Tuple<BuildingPart, Variant>(buildingPart, variant);
            // TryRemove does nothing for a pair with no entry, so removing twice does not throw.
            _constructionCache.TryRemove(key, out _);
        }

        public void Clear()
        {
            _constructionCache.Clear();
        }

        private readonly ConcurrentDictionary<Tuple<BuildingPart, Variant>, Construction> _constructionCache = new ConcurrentDictionary<Tuple<BuildingPart, Variant>, Construction>();
    }
}
