using System;

namespace Gardavik.NuoGui.DomainModel.Resources
{
    public class LocalizedEnumConverter : Library.Localization.ResourceEnumConverter
    {
        public LocalizedEnumConverter(Type type)
            : base(type, DomainEnums.ResourceManager)
        {
        }
    }
}
