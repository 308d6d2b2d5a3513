/*
 * Models the thermal and optical properties of one window's glazing, attached to either a
 * StandardWindow or a ClimateWindow through the constructor. Every value getter branches on Type:
 * it reads the matching row of a shared static table unless Type is UserDefined. Setters always
 * write the stored value, so edits made under a predefined type are kept but stay hidden until
 * Type becomes UserDefined. ReflectionFraction and LuminousAbsorptionFraction are never stored and
 * are derived as one minus two other fractions. The DomainObject overrides show these properties
 * only for transparent windows, and lock the stored ones unless Type is UserDefined.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	/// <summary>
	/// Glazing properties for one window: a known Type supplies fixed predefined values, and only
	/// WindowType.UserDefined uses the values stored on this object.
	/// </summary>
	[System.Serializable]
	public class Glazing : DomainObject
	{
		/// <summary>
		/// Leaves both owner windows null, so IsRelevant reports every glazing property as not
		/// relevant until an owner is assigned.
		/// </summary>
		public Glazing()
			:this((StandardWindow)null, (ClimateWindow)null)
			{}

		private const WindowType DefaultType = WindowType.DoublePanedGlazing;

		/// <summary>
		/// Evaluated during static initialization. It works even though
		/// _predefinedGlazingProperties is declared later, because that field has no initializer
		/// and the table is built on first access through PredefinedGlazingProperties.
		/// </summary>
		public static readonly Fraction DefaultGFraction = GetGlazingPropertiesByType(WindowType.DoublePanedGlazing).GFraction;
		/// <summary>
		/// Each stored value is seeded from the DoublePanedGlazing row, matching DefaultType. A
		/// fresh object switched to UserDefined therefore shows the same numbers as before, e.g.
		/// GFraction stays 0.7 and U stays 3.2.
		/// </summary>
		private readonly DomainProperty<Fraction> _absorptionFraction = new DomainProperty<Fraction>("AbsorptionFraction", false, GetGlazingPropertiesByType(WindowType.DoublePanedGlazing).AbsorptionFraction);
		private readonly DomainProperty<Fraction> _gFraction = new DomainProperty<Fraction>("GFraction", false, DefaultGFraction);
		private readonly DomainProperty<Fraction> _luminousOutsideReflectionFraction = new DomainProperty<Fraction>("LuminousOutsideReflectionFraction", false, GetGlazingPropertiesByType(WindowType.DoublePanedGlazing).LuminousOutsideReflectionFraction);
		private readonly DomainProperty<Fraction> _luminousTransmissionFraction = new DomainProperty<Fraction>("LuminousTransmissionFraction", false, GetGlazingPropertiesByType(WindowType.DoublePanedGlazing).LuminousTransmissionFraction);
		private readonly DomainProperty<Fraction> _transmissionFraction = new DomainProperty<Fraction>("TransmissionFraction", false, GetGlazingPropertiesByType(WindowType.DoublePanedGlazing).TransmissionFraction);

		/// <summary>
		/// Lazily filled cache of the predefined table; read it only through
		/// PredefinedGlazingProperties, which creates it while it is still null.
		/// </summary>
		private static Dictionary<WindowType, GlazingProperties> _predefinedGlazingProperties;

		/// <summary>
		/// The owner references are assigned in the private constructor rather than by
		/// initializers, because their values come from constructor arguments.
		/// </summary>
		private readonly DomainProperty<ClimateWindow> _climateWindow;
		private readonly DomainProperty<StandardWindow> _standardWindow;
		private readonly DomainProperty<WindowType> _type = new DomainProperty<WindowType>("Type", false, DefaultType);
		private readonly DomainProperty<HeatConduction> _u = new DomainProperty<HeatConduction>("U", false, GetGlazingPropertiesByType(WindowType.DoublePanedGlazing).U);

		public Glazing(StandardWindow standardWindow)
			:this(standardWindow, null)
		{}

		public Glazing(ClimateWindow climateWindow)
			: this(null, climateWindow)
		{}

		private Glazing(StandardWindow standardWindow, ClimateWindow climateWindow)
		{
			_standardWindow = new DomainProperty<StandardWindow>("StandardWindow", false, standardWindow);
			_climateWindow = new DomainProperty<ClimateWindow>("ClimateWindow", false, climateWindow);
		}

		[Persistence(false)]
		public virtual StandardWindow StandardWindow
		{
			get
			{
				return _standardWindow.Value;
			}
			set
			{
				_standardWindow.Value = value;
			}
		}

		[Persistence(false)]
		public virtual ClimateWindow ClimateWindow
		{
			get
			{
				return _climateWindow.Value;
			}
			set
			{
				_climateWindow.Value = value;
			}
		}

		public virtual WindowType Type
		{
			get
			{
				return _type.Value;
			}
			set
			{
				_type.Value = value;
			}
		}

		public virtual HeatConduction U
		{
			get
			{
				// For any Type other than UserDefined the table lookup wins and _u is ignored. For
				// example, TriplePanedGlazing returns 0.8 even after U was set to something else;
				// the setter still stores into _u.
				return (Type != WindowType.UserDefined) ? GetGlazingPropertiesByType(Type).U : _u.Value;
			}
			set
			{
				_u.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
		public virtual Fraction GFraction
		{
			get
			{
				return (Type != WindowType.UserDefined) ? GetGlazingPropertiesByType(Type).GFraction : _gFraction.Value;
			}
			set
			{
				_gFraction.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.CFD)]
		public virtual Fraction TransmissionFraction
		{
			get
			{
				return (Type != WindowType.UserDefined) ? GetGlazingPropertiesByType(Type).TransmissionFraction : _transmissionFraction.Value;
			}
			set
			{
				_transmissionFraction.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.CFD)]
		public virtual Fraction AbsorptionFraction
		{
			get
			{
				return (Type != WindowType.UserDefined) ? GetGlazingPropertiesByType(Type).AbsorptionFraction : _absorptionFraction.Value;
			}
			set
			{
				_absorptionFraction.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Lighting)]
		public virtual Fraction LuminousTransmissionFraction
		{
			get
			{
				return (Type != WindowType.UserDefined) ? GetGlazingPropertiesByType(Type).LuminousTransmissionFraction : _luminousTransmissionFraction.Value;
			}
			set
			{
				_luminousTransmissionFraction.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Lighting)]
		public virtual Fraction LuminousOutsideReflectionFraction
		{
			get
			{
				return (Type != WindowType.UserDefined) ? GetGlazingPropertiesByType(Type).LuminousOutsideReflectionFraction : _luminousOutsideReflectionFraction.Value;
			}
			set
			{
				_luminousOutsideReflectionFraction.Value = value;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.CFD)]
		public virtual Fraction ReflectionFraction
		{
			get
			{
				// Derived from the two CFD fractions and never stored. For DoublePanedGlazing it
				// is 1.0 - 0.23 - 0.62, about 0.15.
				return 1.0 - AbsorptionFraction - TransmissionFraction;
			}
		}

		[CalculationModuleUsage(CalculationModuleType.Lighting)]
		public virtual Fraction LuminousAbsorptionFraction
		{
			get
			{
				// Derived the same way from the lighting fractions; TriplePanedGlazing gives 1.0 -
				// 0.64 - 0.19, about 0.17.
				return 1.0 - LuminousTransmissionFraction - LuminousOutsideReflectionFraction;
			}
		}

		/// <summary>
		/// Built once, with one row per predefined WindowType. UserDefined has no row, which is why
		/// each of the six value getters tests for it before looking up.
		/// </summary>
		private static Dictionary<WindowType, GlazingProperties> PredefinedGlazingProperties
		{
			get
			{
				return
					_predefinedGlazingProperties ?? (_predefinedGlazingProperties = new Dictionary<WindowType, GlazingProperties>
					{
						{
							WindowType.SinglePaneGlazing, new GlazingProperties
							{
								U = 5.37,
								GFraction = 0.81,
								TransmissionFraction = 0.77,
								AbsorptionFraction = 0.12,
								LuminousTransmissionFraction = 0.89,								
								LuminousOutsideReflectionFraction = 0.08 
							}
						},
						{
							WindowType.SecondaryGlazing, new GlazingProperties
							{
								U = 2.8,
								GFraction = 0.7,
								TransmissionFraction = 0.62,
								AbsorptionFraction = 0.23,
								LuminousTransmissionFraction = 0.80,					
								LuminousOutsideReflectionFraction = 0.14 
							}
						},
						{
							WindowType.DoublePanedGlazing, new GlazingProperties
							{
									U = 3.2,
									GFraction = 0.7,
									TransmissionFraction = 0.62,
									AbsorptionFraction = 0.23,
									LuminousTransmissionFraction = 0.80,					
									LuminousOutsideReflectionFraction = 0.14 
							}
						},
						{
							WindowType.HighEfficiencyGlazing, new GlazingProperties
							{
								U = 2.0,
								GFraction = 0.66,
								TransmissionFraction = 0.575,
								AbsorptionFraction = 0.247,
								LuminousTransmissionFraction = 0.80,					
								LuminousOutsideReflectionFraction = 0.12 
							}
						},
						{
							WindowType.HighEfficiencyPlusGlazing, new GlazingProperties
							{
								U = 1.52,
								GFraction = 0.62,
								TransmissionFraction = 0.531,
								AbsorptionFraction = 0.264,
								LuminousTransmissionFraction = 0.80,					
								LuminousOutsideReflectionFraction = 0.12 
							}
						},
						{
							WindowType.HighEfficiencyPlusPlusGlazing, new GlazingProperties
							{
								U = 1.1,
								GFraction = 0.58,
								TransmissionFraction = 0.47,
								AbsorptionFraction = 0.30,
								LuminousTransmissionFraction = 0.80,					
								LuminousOutsideReflectionFraction = 0.12 
							}
						},
						{
							WindowType.TriplePanedGlazing, new GlazingProperties
							{
								U = 0.8,
								GFraction = 0.50,
								TransmissionFraction = 0.47,
								AbsorptionFraction = 0.34,
								LuminousTransmissionFraction = 0.64,					
								LuminousOutsideReflectionFraction = 0.19 
							}
						}
				});
			}
		}

		private static GlazingProperties GetGlazingPropertiesByType(WindowType type)
		{
			// The Dictionary indexer throws KeyNotFoundException for a type without a row,
			// including UserDefined, so callers must exclude that case first.
			return PredefinedGlazingProperties[type];
		}

		#region DomainObject
		protected override bool IsRelevant(string propertyName)
		{
			switch (propertyName)
			{
				case "Type":
				case "U":
				case "GFraction":
				case "TransmissionFraction":
				case "AbsorptionFraction":
				case "ReflectionFraction":
				case "LuminousTransmissionFraction":
				case "LuminousOutsideReflectionFraction":
				case "LuminousAbsorptionFraction":
					// True only when an owner window exists, its construction data is transparent,
					// and its IsClimateWindow flag agrees with the slot it sits in: not a climate
					// window for StandardWindow, a climate window for ClimateWindow. With both
					// owners null, all these properties are irrelevant.
					return
						(StandardWindow != null && StandardWindow.TransparentConstructionData.ConstructionData.IsTransparent && !StandardWindow.TransparentConstructionData.IsClimateWindow) ||
						(ClimateWindow != null && ClimateWindow.TransparentConstructionData.ConstructionData.IsTransparent && ClimateWindow.TransparentConstructionData.IsClimateWindow);

				default:
					return base.IsRelevant(propertyName);
			}
		}

		protected override bool IsReadOnly(string propertyName)
		{
			switch (propertyName)
			{
				case "U":
				case "GFraction":
				case "TransmissionFraction":
				case "AbsorptionFraction":
				case "LuminousTransmissionFraction":
				case "LuminousOutsideReflectionFraction":
					// The six stored values are editable only under UserDefined, which matches the
					// getters showing table values for every other type.
					return Type != WindowType.UserDefined;

				// The two derived fractions have no setter, so they are always read-only.
				case "ReflectionFraction":
				case "LuminousAbsorptionFraction":
					return true;

				default:
					return base.IsReadOnly(propertyName);
			}
		}
		#endregion

		/// <summary>
		/// One row of the predefined table; as a private value type, each dictionary lookup hands
		/// back a copy.
		/// </summary>
		struct GlazingProperties
		{
			public HeatConduction U { get; set; }
			public Fraction GFraction { get; set; }
			public Fraction TransmissionFraction { get; set; }
			public Fraction AbsorptionFraction { get; set; }
			public Fraction LuminousTransmissionFraction { get; set; }
			public Fraction LuminousOutsideReflectionFraction { get; set; }
		}
	}
}
