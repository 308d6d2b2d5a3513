/*
 * Exposes a geometry-model Vertex to plugins as a VertexBase, reading X, Y and Z from the vertex
 * on each access and converting them to double.
 */
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public class ModuleVertex : VertexBase
    {
        private readonly Vertex _vertex;

        public ModuleVertex(Vertex vertex)
        {
            _vertex = vertex;
        }

        public override double X => (double)_vertex.X;

        public override double Y => (double)_vertex.Y;

        public override double Z => (double)_vertex.Z;
    }
}
