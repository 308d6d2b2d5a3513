/*
 * Holds the heat-loss module's settings as three domain properties, each exposed through a virtual
 * accessor that reads and writes the backing property's Value. The method choice gates the other
 * two settings. IsRelevant reports the detail level and the window U-value type as relevant only
 * while the method is Method2023, and passes every other name to the base class.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
    [Serializable]
    public class HeatLossCalculationSettings : CalculationModuleSettings
    {
        /// <summary>
        /// Defaults to Method2023, so a freshly constructed settings object reports
        /// CalculationDetail and UValueWindowCalculationType as relevant.
        /// </summary>
        private readonly DomainProperty<HeatLossCalculationMethod> _calculationMethod =
            new DomainProperty<HeatLossCalculationMethod>(nameof(CalculationMethod), false,
                HeatLossCalculationMethod.Method2023);

        private readonly DomainProperty<HeatLossCalculationDetail> _calculationDetail =
            new DomainProperty<HeatLossCalculationDetail>(nameof(CalculationDetail), false,
                HeatLossCalculationDetail.RoomLevel);

        private readonly DomainProperty<UValueWindowCalculationType> _uValueWindowCalculationType =
            new DomainProperty<UValueWindowCalculationType>(nameof(UValueWindowCalculationType), false,
                UValueWindowCalculationType.Detailed);

        public HeatLossCalculationSettings()
        {
        }

        /// <summary>
        /// Reference to the method as set in the settings.
        /// </summary>
        public virtual HeatLossCalculationMethod CalculationMethod
        {
            get { return _calculationMethod.Value; }
            set { _calculationMethod.Value = value; }
        }

        public virtual HeatLossCalculationDetail CalculationDetail
        {
            get { return _calculationDetail.Value; }
            set { _calculationDetail.Value = value; }
        }

        public virtual UValueWindowCalculationType UValueWindowCalculationType
        {
            get { return _uValueWindowCalculationType.Value; }
            set { _uValueWindowCalculationType.Value = value; }
        }

        /// <summary>
        /// Setting CalculationMethod to another value only changes its own property. The two
        /// dependent settings become irrelevant but keep their stored values, so switching back to
        /// Method2023 exposes them again unchanged.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(CalculationDetail):
                case nameof(UValueWindowCalculationType):
                    return CalculationMethod == HeatLossCalculationMethod.Method2023;
            }

            return base.IsRelevant(propertyName);
        }
    }
}
