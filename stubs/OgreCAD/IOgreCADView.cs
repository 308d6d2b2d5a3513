// Stand-in for the OgreCAD 3D view's view interface (a renderer, which can't be had).
namespace OgreCAD.View
{
    public interface IOgreCADView
    {
    }
}
