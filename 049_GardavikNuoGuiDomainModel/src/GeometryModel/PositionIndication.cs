/*
 * Picks a minimum, average or maximum position; the default value is Minimum.
 */
namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public enum PositionIndication
    {
        Minimum,
        Average,
        Maximum
    }
}
