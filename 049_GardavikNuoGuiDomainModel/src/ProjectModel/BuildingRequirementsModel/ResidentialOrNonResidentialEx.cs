/*
 * Maps a ResidentialOrNonResidential value to two yes/no tests, one for residential use and one
 * for non-residential use.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    public static class ResidentialOrNonResidentialEx
    {
        public static bool IsResidential(ResidentialOrNonResidential residentialOrNonResidential)
        {
            switch (residentialOrNonResidential)
            {
                // Combination is residential here and also non-residential in IsNonResidential, so
                // the two tests are not opposites: both return true for Combination.
                case ResidentialOrNonResidential.Residential:
                case ResidentialOrNonResidential.Combination:
                    return true;
                case ResidentialOrNonResidential.NonResidential:
                    return false;
                // Undefined, and any cast value outside the named members, throws
                // ArgumentOutOfRangeException carrying that value.
                case ResidentialOrNonResidential.Undefined:
                default:
                    throw new ArgumentOutOfRangeException("residentialOrNonResidential", residentialOrNonResidential, null);
            }
        }

        public static bool IsNonResidential(ResidentialOrNonResidential residentialOrNonResidential)
        {
            switch (residentialOrNonResidential)
            {
                case ResidentialOrNonResidential.Residential:
                    return false;
                case ResidentialOrNonResidential.Combination:
                case ResidentialOrNonResidential.NonResidential:
                    return true;
                // As in IsResidential, Undefined throws rather than returning false, so callers
                // must resolve it first.
                case ResidentialOrNonResidential.Undefined:
                default:
                    throw new ArgumentOutOfRangeException("residentialOrNonResidential", residentialOrNonResidential, null);
            }
        }
    }
}
