/*
 * String constants naming Aspect's properties, extending the base domain-object names. They feed
 * OnPropertyChanged, and ActualData plus a dot is the path prefix GetRelevancy strips.
 */
using DomainObject = Gardavik.NuoGui.DomainModel.Library.DomainObject.DomainObject;

namespace Gardavik.NuoGui.DomainModel.Aspects
{
    public class AspectPropertyNames : DomainObject.PropertyNames
    {
        public const string VariantAspects = "VariantAspects";
        
        public const string CustomData = "CustomData";
        public const string TemplateData = "TemplateData";
        public const string ActualData = "ActualData";

        public const string IsOverriden = "IsOverriden";
        public const string UsesTemplate = "UsesTemplate";
    }
}
