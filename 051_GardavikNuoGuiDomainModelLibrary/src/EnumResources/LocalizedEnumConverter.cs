/*
 * Enum converter that hands the given enum type and the EnumTypes resource manager to
 * ResourceEnumConverter.
 */
using Gardavik.NuoGui.DomainModel.Library.Localization;

namespace Gardavik.NuoGui.DomainModel.Library.EnumResources
{
    public class LocalizedEnumConverter : ResourceEnumConverter
    {
        public LocalizedEnumConverter(System.Type type)
            : base(type, EnumTypes.ResourceManager)
        {
        }
    }
}
