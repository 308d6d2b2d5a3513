// Stand-in for the OgreCAD 3D view's flow types (a renderer, which can't be had).
namespace OgreCAD.ClrTypes
{
    public enum FlowType
    {
        UnidirectionalSource,
        UnidirectionalSink,
        Bidirectional,
        UnidirectionalSourceWithBeginAccent,
        UnidirectionalSourceWithEndAccent,
        UnidirectionalSinkWithBeginAccent,
        UnidirectionalSinkWithEndAccent
    }
}
