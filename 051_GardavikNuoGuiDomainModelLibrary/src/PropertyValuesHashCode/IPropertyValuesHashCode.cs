/*
 * Supplies a string hash code built over an object's property values.
 */
namespace Gardavik.NuoGui.DomainModel.Library.PropertyValuesHashCode
{
    public interface IPropertyValuesHashCode
    {
        string GetPropertyValuesHashCode();
    }
}
