/*
 * Names the three coordinate axes; the default value is X, numbered 0.
 */
namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public enum Direction
    {
        X,
        Y,
        Z
    }
}
