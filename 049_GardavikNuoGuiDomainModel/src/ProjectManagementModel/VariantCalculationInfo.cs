/*
 * A per-variant calculation record that names its calculation definition and Variant and holds a
 * state and a time. CalculationInfo creates these through GetVariantCalculationInfo and keeps
 * their definition id in step with its own.
 */
using System;
using System.Xml.Serialization;

using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    [Serializable]
    public class VariantCalculationInfo : DomainObject
    {
        #region Constructor
        /// <summary>
        /// The readonly id and variant fields are built in the constructors, so the second overload
        /// can give them starting values.
        /// </summary>
        public VariantCalculationInfo() : base()
        {
            _calculationDefinitionId = new DomainProperty<Guid>("CalculationDefinitionId", false);
            _variant = new DomainProperty<Variant>("Variant", false);
        }
        public VariantCalculationInfo(Guid calculationDefinitionId, Variant variant) : base()
        {
            _calculationDefinitionId = new DomainProperty<Guid>("CalculationDefinitionId", false, calculationDefinitionId);
            _variant = new DomainProperty<Variant>("Variant", false, variant);
        }
        #endregion Constructor

        public virtual Guid CalculationDefinitionId
        {
            get => _calculationDefinitionId.Value;
            set => _calculationDefinitionId.Value = value;
        }

        public virtual Variant Variant
        {
            get => _variant.Value;
            set => _variant.Value = value;
        }

        public virtual CalculationState CalculationState
        {
            // The stored state is reported only when VariantResult.UseSerializedResultData is
            // true; otherwise every record reads as NeverStarted, though the setter still stores
            // the value given.
            get => VariantResult.UseSerializedResultData ? _calculationState.Value : CalculationState.NeverStarted;
            set => _calculationState.Value = value;
        }

        public virtual DateTime? CalculationTime
        {
            get => _calculationTime.Value;
            set => _calculationTime.Value = value;
        }

        /// <summary>
        /// Only CalculationTime can be irrelevant, and only while CalculationState reads
        /// NeverStarted. For example, a record holding any other state is relevant for all
        /// properties, but while the flag above is false its CalculationTime is not.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
            => propertyName != "CalculationTime" || CalculationState != CalculationState.NeverStarted;

        #region PrivateFields

        private readonly DomainProperty<System.Guid> _calculationDefinitionId;
        private readonly DomainProperty<Variant> _variant;
        private readonly DomainProperty<CalculationState> _calculationState = new DomainProperty<CalculationState>("CalculationState", false, CalculationState.NeverStarted);
        private readonly DomainProperty<DateTime?> _calculationTime = new DomainProperty<DateTime?>("CalculationTime", false);
        #endregion PrivateFields
    }
}
