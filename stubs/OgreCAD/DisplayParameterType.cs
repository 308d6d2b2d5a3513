// Stand-in for the OgreCAD 3D view's display parameters of a result (a renderer, which can't be had).
namespace OgreCAD.ClrTypes
{
    public enum DisplayParameterType
    {
        None,
        Elasticity
    }
}
