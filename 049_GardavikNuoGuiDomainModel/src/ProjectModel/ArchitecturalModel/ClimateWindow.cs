using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    /// <summary>
    /// Represents glazings and possible ventilation which belongs to a transparent construction.
    /// The structure of the ClimateWindow is: Ventilation - GlazingInside - [Blinds] - GlazingOutside
    /// </summary>
    [Serializable]
    public class ClimateWindow : DomainObject
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ClimateWindow"/> class.
        /// </summary>
        public ClimateWindow()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClimateWindow"/> class.
        /// </summary>
        /// <param name="transparentConstructionData">
        /// The transparent construction included climate window.
        /// </param>
        public ClimateWindow(TransparentConstructionData transparentConstructionData)
        {
            _transparentConstructionData = new DomainProperty<TransparentConstructionData>(
                "TransparentConstructionData", false, transparentConstructionData);
            // Each child is created with this window as its owner, so a new ClimateWindow always
            // starts with both glazings and a ventilation linked to it.
            _glazingInside = new DomainProperty<Glazing>("GlazingInside", true, new Glazing(this));
            _glazingOutside = new DomainProperty<Glazing>("GlazingOutside", true, new Glazing(this));
            _ventilation = new DomainProperty<ClimateWindowVentilation>("Ventilation", true, new ClimateWindowVentilation(this));
        }

        // backing fields
        private readonly DomainProperty<Glazing> _glazingInside;
        private readonly DomainProperty<Glazing> _glazingOutside;
        private readonly DomainProperty<TransparentConstructionData> _transparentConstructionData;
        private readonly DomainProperty<ClimateWindowVentilation> _ventilation;
        /// <summary>
        /// Ventilation defaults to present, so Ventilation is relevant as soon as the window itself
        /// is.
        /// </summary>
        private readonly DomainProperty<bool> _hasVentilation =
            new DomainProperty<bool>("HasVentilation", false, true);
        private readonly DomainProperty<ClimateWindowHeight> _height =
            new DomainProperty<ClimateWindowHeight>("Height", false, ClimateWindowHeight.ThreeMeters);
        private readonly DomainProperty<ClimateWindowAirFlowRate> _specificAirFlowRate =
            new DomainProperty<ClimateWindowAirFlowRate>("SpecificAirFlowRate", false,
                                                         ClimateWindowAirFlowRate.TwentyCubicMeterPerHourMeter);
        private readonly DomainProperty<LengthInMilliMeter> _cavityWidth =
            new DomainProperty<LengthInMilliMeter>("CavityWidth", false, 0.0);        


        #region Properties

        /// <summary>
        /// Gets or sets transparent construction for the window.
        /// </summary>
        [Persistence(false)]
        public virtual TransparentConstructionData TransparentConstructionData
        {
            get { return _transparentConstructionData.Value; }
            set { _transparentConstructionData.Value = value; }
        }

        /// <summary>
        /// Gets or sets 'GlazingOutside'.
        /// </summary>
        public virtual Glazing GlazingOutside
        {
            get { return _glazingOutside.Value; }
            set
            {
                var oldValue = _glazingOutside.Value;

                // Assigning the same instance again does nothing, so the back-reference is never
                // cleared and reset.
                if (oldValue != value)
                {
                    // The old glazing is detached first so it does not keep pointing at this
                    // window after being replaced; passing null simply unlinks it.
                    if (oldValue != null) oldValue.ClimateWindow = null;

                    _glazingOutside.Value = value;

                    // The link is set only when it is missing, which avoids a redundant assignment
                    // if the child already points here. ThisOrProxy is assigned rather than this,
                    // so the child refers to the same object that outside code sees.
                    if (value != null && value.ClimateWindow != this)
                    {
                        value.ClimateWindow = (ClimateWindow)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets 'GlazingInside'.
        /// </summary>
        public virtual Glazing GlazingInside
        {
            get { return _glazingInside.Value; }
            set
            {
                var oldValue = _glazingInside.Value;

                // Same detach, store, attach order as GlazingOutside.
                if (oldValue != value)
                {
                    if (oldValue != null) oldValue.ClimateWindow = null;

                    _glazingInside.Value = value;

                    if (value != null && value.ClimateWindow != this)
                    {
                        value.ClimateWindow = (ClimateWindow)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets 'HasVentilation'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingLoad)]
        public virtual bool HasVentilation
        {
            get { return _hasVentilation.Value; }
            set { _hasVentilation.Value = value; }
        }

        /// <summary>
        /// Gets or sets 'Ventilation'. Relevance of this property depends on 'HasVentilation' and 'TransparentConstructionData.ClimateWindow'.
        /// </summary>
        public virtual ClimateWindowVentilation Ventilation
        {
            get { return _ventilation.Value; }
            set
            {
                var oldValue = _ventilation.Value;

                // Same detach, store, attach order as the glazings.
                if (oldValue != value)
                {
                    if (oldValue != null) oldValue.ClimateWindow = null;

                    _ventilation.Value = value;

                    if (value != null && value.ClimateWindow != this)
                    {
                        value.ClimateWindow = (ClimateWindow)ThisOrProxy;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets 'Height'. Relevance of this property depends on 'TransparentConstructionData.ClimateWindow'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.WindPressure)]
        public virtual ClimateWindowHeight Height
        {
            get { return _height.Value; }
            set { _height.Value = value; }
        }

        /// <summary>
        /// Gets or sets 'SpecificAirFlowRate'. Relevance of this property depends on 'TransparentConstructionData.ClimateWindow'.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.WindPressure)]
        public virtual ClimateWindowAirFlowRate SpecificAirFlowRate
        {
            get { return _specificAirFlowRate.Value; }
            set { _specificAirFlowRate.Value = value; }
        }

        /// <summary>
        /// Gets or sets CavityWidth
        /// </summary>
        public virtual LengthInMilliMeter CavityWidth
        {
            get { return _cavityWidth.Value; }
            set { _cavityWidth.Value = value; }
        }

        /// <summary>
        /// Gets 'U'
        /// </summary><remarks>
        /// value based on 'U' of the theoretically inner and outer layers. 
        /// (H(c,i)=2.474/(1.8073*v+1)^0.3333. H(c,i)=0.04, v=0 (airspeed is 0 m/s)
        /// Value for R_se: 0.13  (DIN EN ISO 6946, A.3.2, From internal to external, heat flow horizontal - etc)
        /// R(si) = 0.18
        /// </remarks>
        public virtual HeatConduction U
        {
            get
            {
                // The heat-transfer coefficient and surface resistances are fixed constants in
                // m²K/W, independent of the window's other properties.
                double hci = 0.04;
                double rse = 0.13;
                double rsi = 0.18;

                // Each glazing's surface terms are removed to leave its inner layer resistance.
                // Example: U = 2.0 gives 0.5 - 0.04 - 0.13 = 0.33, and U = 1.0 gives 1.0 - 0.17 =
                // 0.83.
                double rtheo1 = (1 / GlazingOutside.U.Value) - hci - rse;
                double rtheo3 = (1 / GlazingInside.U.Value) - hci - rse;

                // The terms are summed as resistances in series. With the numbers above, r = 0.04
                // + 0.13 + 0.33 + 0.83 + 0.18 = 1.51, so U ≈ 0.66. The calculation requires both
                // glazings to be non-null with a non-zero U.
                double r = hci + rse + rtheo1 + rtheo3 + rsi;

                return 1 / r;
            }
        }

        #endregion

        #region IsRelevant + IsReadOnly

        /// <summary>
        /// Determines the relevance of the do property.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>
        /// <c>True</c> if the domain property is relevant.
        /// </returns>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "Height":
                case "SpecificAirFlowRate":
                case "CavityWidth":
                    // These properties are shown only for a transparent construction flagged as a
                    // climate window. A missing owner makes them irrelevant rather than throwing.
                    if (TransparentConstructionData != null && TransparentConstructionData.ConstructionData.IsTransparent)
                    {
                        return TransparentConstructionData.IsClimateWindow;
                    }
                    return false;
                case "HasVentilation":
                    if (TransparentConstructionData != null && TransparentConstructionData.ConstructionData.IsTransparent)
                    {
                        return TransparentConstructionData.IsClimateWindow;
                    }
                    return false;
                case "Ventilation":
                    // Ventilation requires HasVentilation to be relevant first, so it inherits the
                    // transparent and climate-window condition before checking the flag.
                    if (IsRelevant("HasVentilation"))
                    {
                        return HasVentilation;
                    }
                    return false;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Deep copies this (<see cref="ClimateWindow"/>) instance when <paramref name="deepCopy"/> is true.
        /// </summary>
        /// <param name="container">The container which holds the copied instance.</param>
        /// <param name="deepCopy">Indicates whether a deep copy is created.</param>
        /// <returns>The copied instance.</returns>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            // After the base copy, the children are re-pointed at the copy. Without this they
            // would still reference the source window, and edits through the copy would reach the
            // original.
            var copy = (ClimateWindow)base.DoDomainCopy(container, deepCopy);
            if (deepCopy)
            {
                if (copy.GlazingInside != null)
                {
                    copy.GlazingInside.ClimateWindow = copy;
                }
                if (copy.GlazingOutside != null)
                {
                    copy.GlazingOutside.ClimateWindow = copy;
                }
                if (copy.Ventilation != null)
                {
                    copy.Ventilation.ClimateWindow = copy;
                }
            }

            return copy;
        }

        #endregion
    }
}
