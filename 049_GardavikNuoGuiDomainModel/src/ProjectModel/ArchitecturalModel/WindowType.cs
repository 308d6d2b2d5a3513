/*
 * Glazing choice: UserDefined at value 0, then single pane, secondary and double glazing, three
 * high efficiency grades, and triple glazing at value 7. The high efficiency grades are
 * consecutive, 4 to 6, each adding a Plus to the name before it.
 */
using System.ComponentModel;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Resources;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [TypeConverter(typeof(LocalizedEnumConverter))]
    public enum WindowType
    {
        [TypeName(ResourceNameDefinitions.UserDefined)]
        UserDefined,
        [TypeName(ResourceNameDefinitions.SinglePaneGlazing)]
        SinglePaneGlazing,
        [TypeName(ResourceNameDefinitions.SecondaryGlazing)]
        SecondaryGlazing,
        [TypeName(ResourceNameDefinitions.DoublePanedGlazing)]
        DoublePanedGlazing,
        [TypeName(ResourceNameDefinitions.HighEfficiencyGlazing)]
        HighEfficiencyGlazing,
        [TypeName(ResourceNameDefinitions.HighEfficiencyPlusGlazing)]
        HighEfficiencyPlusGlazing,
        [TypeName(ResourceNameDefinitions.HighEfficiencyPlusPlusGlazing)]
        HighEfficiencyPlusPlusGlazing,
        [TypeName(ResourceNameDefinitions.TriplePanedGlazing)]
        TriplePanedGlazing
    }
}
