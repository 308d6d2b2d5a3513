using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    /// <summary>
    /// Ventilation settings of a climate window.
    /// </summary>
    [Serializable]
    public class ClimateWindowVentilation : DomainObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClimateWindowVentilation"/> class.
        /// </summary>
        public ClimateWindowVentilation()
            : this(null)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClimateWindowVentilation"/> class.
        /// </summary>
        /// <param name="climateWindow">The climate window.</param>
        public ClimateWindowVentilation(ClimateWindow climateWindow)
            : base()
        {
            // The window reference may be null here, because the parameterless constructor passes
            // null on.
            _climateWindow = new DomainProperty<ClimateWindow>("ClimateWindow", false, climateWindow);
        }

        private readonly DomainProperty<ClimateWindow> _climateWindow;

        /// <summary>
        /// one-to-one relational property
        /// </summary>
        [Persistence(false)]
        public virtual ClimateWindow ClimateWindow
        {
            get { return _climateWindow.Value; }
            set { _climateWindow.Value = value; }
        }

        /// <summary>
        /// New instances start with the ventilation sink set to System.
        /// </summary>
        private readonly DomainProperty<VentilationSink> _ventilationSink = new DomainProperty<VentilationSink>("VentilationSink", false, VentilationSink.System);

        /// <summary>
        /// Gets or sets the ventilation sink.
        /// </summary>
        /// <value>The ventilation sink.</value>
        [CalculationModuleUsage(CalculationModuleType.CoolTempControl | CalculationModuleType.HeatTempControl)]
        public virtual VentilationSink VentilationSink
        {
            get { return _ventilationSink.Value; }
            set { _ventilationSink.Value = value; }
        }

        /// <summary>
        /// New instances start with the ventilation source set to InsideAir.
        /// </summary>
        private readonly DomainProperty<VentilationSource> _ventilationSource = new DomainProperty<VentilationSource>("VentilationSource", false, VentilationSource.InsideAir);

        /// <summary>
        /// Gets or sets the ventilation source.
        /// </summary>
        /// <value>The ventilation source.</value>
        [CalculationModuleUsage(CalculationModuleType.CoolTempControl | CalculationModuleType.HeatTempControl)]
        public virtual VentilationSource VentilationSource
        {
            get { return _ventilationSource.Value; }
            set { _ventilationSource.Value = value; }
        }

        /// <summary>
        /// Determines whether the specified property is relevant.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>
        /// 	<c>true</c> if the specified property is relevant; otherwise, <c>false</c>.
        /// </returns>
        protected override bool IsRelevant(string propertyName)
        {
            // Both ventilation properties count only for a transparent climate window that has
            // ventilation. ClimateWindow and its TransparentConstructionData chain are
            // dereferenced without null checks, so calling this on an instance made with the
            // parameterless constructor throws.
            if (propertyName == "VentilationSource" || propertyName == "VentilationSink")
                return ClimateWindow.TransparentConstructionData.ConstructionData.IsTransparent &&
                       ClimateWindow.TransparentConstructionData.IsClimateWindow &&
                       ClimateWindow.HasVentilation;
            return base.IsRelevant(propertyName);
        }
    }
}
