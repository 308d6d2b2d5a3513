/*
 * Models the circulation pumps of room conditioning, adding to the base CirculationPumps a link to
 * the distribution net and two flags used by the CoonCalculation module. The distribution net link
 * is marked Persistence(false). The relevance check reads this link to decide whether
 * HasAdditionalPumps applies, and every other relevance question goes to the base class.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class CirculationPumpsRoomConditioning : CirculationPumps
    {
        private readonly Library.DomainProperty.DomainProperty<DistributionNetData> _distributionNet;
        private readonly Library.DomainProperty.DomainProperty<bool> _hasAdditionalPumps;
        private readonly Library.DomainProperty.DomainProperty<bool> _mainPumpsAreControlled;

        /// <summary>
        /// Chains with a null net, so HasAdditionalPumps stays relevant until DistributionNet is
        /// set.
        /// </summary>
        public CirculationPumpsRoomConditioning()
            : this(null) {}

        public CirculationPumpsRoomConditioning(DistributionNetData distributionNet)
        {
            _distributionNet = new Library.DomainProperty.DomainProperty<DistributionNetData>("DistributionNet", false, distributionNet);
            _hasAdditionalPumps = new Library.DomainProperty.DomainProperty<bool>("HasAdditionalPumps", false, false);
            _mainPumpsAreControlled = new Library.DomainProperty.DomainProperty<bool>("MainPumpsAreControlled", false, false);
        }

        [Persistence(false)]
        public virtual DistributionNetData DistributionNet
        {
            get { return _distributionNet.Value; }
            set { _distributionNet.Value = value; }
        }

        [Library.Attributes.CalculationModuleUsage(Library.Attributes.CalculationModuleType.CoonCalculation)]
        public virtual bool HasAdditionalPumps
        {
            get { return _hasAdditionalPumps.Value; }
            set { _hasAdditionalPumps.Value = value; }
        }

        [Library.Attributes.CalculationModuleUsage(Library.Attributes.CalculationModuleType.CoonCalculation)]
        public virtual bool MainPumpsAreControlled
        {
            get { return _mainPumpsAreControlled.Value; }
            set { _mainPumpsAreControlled.Value = value; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // HasAdditionalPumps is relevant when no net is linked or when the linked net is a
            // heating net. A linked net whose IsHeatingNet is false hides it. This answer never
            // consults base.IsRelevant, so base rules do not apply to this property.
            if (string.Equals(propertyName, "HasAdditionalPumps"))
            {
                return DistributionNet == null || DistributionNet.IsHeatingNet;
            }
            return base.IsRelevant(propertyName);
        }
    }
}
