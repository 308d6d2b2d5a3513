using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Sums power over the distribution nets fed by one generator, heating or cooling as set by
    /// IsHeating.
    /// </summary>
    internal class GenerationCharacterization
    {
        private readonly GenerationExport _generationExport;

        public GenerationCharacterization(GenerationExport generationExport)
        {
            _generationExport = generationExport;
            DistributionIndices = new List<int>();
        }

        public LibraryItem<DomainModel.ProjectModel.EmissionModel.GenerationData> Generation { get; set; }
        /// <summary>
        /// These are indices into the heating or cooling net array of the distribution export,
        /// chosen by IsHeating.
        /// </summary>
        public IList<int> DistributionIndices { get; private set; }
        public bool IsHeating { get; set; }

        public PowerInWatt TotalPower
        {
            get
            {
                PowerInWatt totalPower = (PowerInWatt)0.0;

                foreach (int distributionIndex in DistributionIndices)
                {
                    var distribution = GetDistributionSystem(distributionIndex);

                    // A Generation could also supply to 'Gen2' objects (fictitious distribution nets).
                    if (distribution != null)
                    {
                        totalPower += distribution.TotalPower;
                    }
                }

                // A heat (or cold) generator is assumed to also power two extra calculation engine generation objects (distribution nets)
                // (= additional heat supplied to gen by pumps, see CalcEngine Project doc, p. 61).
                return totalPower * 3.0;
            }
        }

        public DistributionCharacterization GetDistributionSystem(int distributionIndex)
        {
            DistributionCharacterization[] distributionList = IsHeating
                                                                  ? _generationExport.DistributionExport.DistributionNetsHeating
                                                                  : _generationExport.DistributionExport.DistributionNetsCooling;
            // An index outside the array throws IndexOutOfRangeException.
            return distributionList[distributionIndex];
        }
    }
}
