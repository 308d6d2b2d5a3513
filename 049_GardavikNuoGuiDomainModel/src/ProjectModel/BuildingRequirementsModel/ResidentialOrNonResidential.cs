/*
 * Bit flags that combine with `|`. For example, Residential | ResidentialRemarkableSituations is
 * 0x05, and Undefined is 0, the empty set.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [Flags]
    public enum ResidentialOrNonResidential : int
    {
        Undefined = 0,
        Residential = 0x01,
        NonResidential = 0x02,
        /// <summary>
        /// Equals 0x03, so a value with both base bits set prints as Combination.
        /// </summary>
        Combination = Residential | NonResidential,
        ResidentialRemarkableSituations = 0x04,
        NonResidentialExceptionalMeasures = 0x08
    }
}
