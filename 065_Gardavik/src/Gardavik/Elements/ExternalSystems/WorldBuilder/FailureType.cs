/*
 * Names four kinds of geometry failure, from overlapping or open polyhedra to topology errors.
 */
namespace Gardavik.Elements.ExternalSystems.WorldBuilder
{
    public enum FailureType
    {
        OverlappingPolyhedron,
        OpenPolyhedron,
        NormalMismatch,
        TopologyError
    }
}
