/*
 * Read-only point with X, Y and Z as LengthInMeter values, paired with a Geometry reference.
 */
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
    public interface IPosition
    {
        LengthInMeter X { get; }
        LengthInMeter Y { get; }
        LengthInMeter Z { get; }
        Geometry Geometry { get; }
    }
}
