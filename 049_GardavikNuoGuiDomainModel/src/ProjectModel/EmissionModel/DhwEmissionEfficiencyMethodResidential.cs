/*
 * Two calculation methods: Simple at 0 and Extended at 1. No base type is written, so the values
 * are int by default.
 */
using System.ComponentModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [TypeConverter(typeof(Resources.LocalizedEnumConverter))]
    public enum DhwEmissionEfficiencyMethodResidential
    {
        Simple = 0,
        Extended = 1,
    }
}
