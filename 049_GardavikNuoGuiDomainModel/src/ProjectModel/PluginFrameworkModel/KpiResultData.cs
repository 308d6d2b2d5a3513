using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    /// <summary>KPI result for Plugin Framework data.</summary>
    /// <remarks>
    /// Encapsulates default result data of a KPI from an extensible KPI
    /// plugin that were configured by the users.  Typically associated
    /// with project element types (<see cref="Project"/>,
    /// <see cref="Group"/>, <see cref="Room"/>, etc ...).
    /// </remarks>
    [Serializable]
    public class KpiResultData : DomainObject
    {
        public new class PropertyNames : DomainObject.PropertyNames
        {
            public const string ValueForKpiMarkAcceptable = "ValueForKpiMarkAcceptable";
            public const string ValueForKpiMarkExcellent = "ValueForKpiMarkExcellent";
            public const string Weight = "Weight";
            public const string Enabled = "Enabled";
        }

        #region Fields

        /// <summary>The GUID of the KPI definition associated with this configuration</summary>
        private readonly DomainProperty<Guid> _definitionId =
            new DomainProperty<Guid>("DefinitionId", false, DefaultDefinitionId);

        /// <summary>The value for KPI to be considered a standard mark</summary>
        private readonly DomainProperty<double> _valueForKpiMarkAcceptable =
            new DomainProperty<double>("ValueForKpiMarkAcceptable", false);

        /// <summary>The value for KPI to be considered a excellence mark</summary>
        private readonly DomainProperty<double> _valueForKpiMarkExcellent =
            new DomainProperty<double>("ValueForKpiMarkExcellent", false);

        /// <summary>The configured weight for KPI</summary>
        private readonly DomainProperty<double> _weight =
            new DomainProperty<double>("Weight", false, DefaultWeight);

        /// <summary>True if the KPI is enabled</summary>
        private readonly DomainProperty<bool> _enabled =
            new DomainProperty<bool>("Enabled", false, true);

        /// <summary>
        /// Guid.Empty marks a configuration not yet tied to any KPI definition; it is also the
        /// value a new instance starts with.
        /// </summary>
        public static readonly Guid DefaultDefinitionId = Guid.Empty;

        /// <summary>
        /// Weight bounds: the default of 3 lies midway between the minimum of 1 and the maximum of
        /// 5.
        /// </summary>
        public const double DefaultWeight = 3;
        public const double MinimumWeight = 1;
        public const double MaximumWeight = 5;
        #endregion

        #region Properties

        public virtual Guid DefinitionId
        {
            get { return this._definitionId.Value; }
            set { this._definitionId.Value = value; }
        }

        /// <summary>
        /// Threshold at which the KPI counts as acceptable. It has no explicit default and nothing
        /// here orders it against the excellent threshold.
        /// </summary>
        public virtual double ValueForKpiMarkAcceptable
        {
            get { return this._valueForKpiMarkAcceptable.Value; }
            set { this._valueForKpiMarkAcceptable.Value = value; }
        }

        public virtual double ValueForKpiMarkExcellent
        {
            get { return this._valueForKpiMarkExcellent.Value; }
            set { this._valueForKpiMarkExcellent.Value = value; }
        }

        /// <summary>The configured weight for KPI</summary>
        public virtual double Weight
        {
            // DEF-470  The KPI weight is now guaranteed to be within [1,5]

            get { return Math.Max(MinimumWeight, Math.Min(MaximumWeight, this._weight.Value)); }
            // The raw value is stored unclamped, so it can lie outside [1,5]. Only the getter
            // clamps it: setting 7 reads back as 5, and setting 0 reads back as 1.
            set { this._weight.Value = value; }
        }
        
        /// <summary>
        /// A new instance starts with the KPI enabled.
        /// </summary>
        public virtual bool Enabled
        {
            get { return this._enabled.Value; }
            set { this._enabled.Value = value; }
        }
        #endregion
    }
}
