// Stand-in for the native geometry core of the world builder kernel (Core, its logger record and the quad-edge Edge), which can't be had: opaque, as the managed side only passes them on.
namespace Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry
{
    public struct Core
    {
    }

    public struct CoreLoggerInfo
    {
    }
}

namespace QEDS
{
    public struct Edge
    {
    }
}
