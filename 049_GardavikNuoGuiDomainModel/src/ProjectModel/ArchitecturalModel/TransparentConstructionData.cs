namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	using System;
	using System.Linq;
	using Gardavik.NuoGui.DomainModel.Helpers.Constructions;
	using Gardavik.NuoGui.DomainModel.Library;
	using Gardavik.Elements.Diagnostics;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
	using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
	using Gardavik.NuoGui.DomainModel.Library.Attributes;

	[Serializable]
	public class TransparentConstructionData : DomainObject
	{

		/// <summary>
		/// Default linear thermal transmittance of the glazing edge, used in the U formula as 2.5 *
		/// Psi.
		/// </summary>
		private static readonly Psi DefaultPsi = (Psi)0.08;
		private readonly DomainProperty<Blinds> _blinds;
		private readonly DomainProperty<ClimateWindow> _climateWindow;
		private readonly DomainProperty<ConstructionData> _constructionData;
		private readonly DomainProperty<Frame> _frame;
		private readonly DomainProperty<StandardWindow> _standardWindow;
		private readonly DomainProperty<Fraction> _gFractionGlazingAltitude = new DomainProperty<Fraction>("GFractionGlazingAltitude", false, Glazing.DefaultGFraction);
		private readonly DomainProperty<Fraction> _gFractionGlazingDiffuse = new DomainProperty<Fraction>("GFractionGlazingDiffuse", false, Glazing.DefaultGFraction);
		private readonly DomainProperty<bool> _glazingIsDispersive = new DomainProperty<bool>("GlazingIsDispersive", false, false);
		private readonly DomainProperty<bool> _hasBlinds = new DomainProperty<bool>("HasBlinds", false, false);
		private readonly DomainProperty<bool> _hasFixedExternalBlinds = new DomainProperty<bool>("HasFixedExternalBlinds", false, false);
		private readonly DomainProperty<bool> _isClimateWindow = new DomainProperty<bool>("IsClimateWindow", false, false);
		private readonly DomainProperty<bool> _isDutchClimateFacade = new DomainProperty<bool>("IsDutchClimateFacade", false, false);
		private readonly DomainProperty<Psi> _psi = new DomainProperty<Psi>("Psi", false, DefaultPsi);
		public static readonly LengthInMilliMeter Thickness = (LengthInMilliMeter) 0;

		public TransparentConstructionData()
			: this(null)
		{
		}

		public TransparentConstructionData(ConstructionData constructionData)
			
		{
			this._constructionData = new DomainProperty<ConstructionData>(nameof (ConstructionData), false, constructionData);
			// Each instance owns its own frame, climate window, standard window and blinds. Each
			// part gets this object as its back-reference, and DoDomainCopy relinks them after a
			// deep copy.
			this._frame = new DomainProperty<Frame>(nameof (Frame), true, new Frame(this));

			//initially Climate window, but can change depending on glass type. See ConstructionDefinition
			this._climateWindow = new DomainProperty<ClimateWindow>(nameof (ClimateWindow), true, new ClimateWindow(this));
			this._standardWindow = new DomainProperty<StandardWindow>(nameof (StandardWindow), true, new StandardWindow(this));
			this._blinds = new DomainProperty<Blinds>(nameof (Blinds), true, new Blinds(this));
		}

		/// <summary>
		///   The construction data the <see cref = "Frame" /> belongs to. Only needed for persistence.
		/// </summary>
		/// <value>The construction data.</value>
		[Persistence(false)]
		public virtual ConstructionData ConstructionData
		{
			get
			{
				return this._constructionData.Value;
			}
			set
			{
				this._constructionData.Value = value;
			}
		}

		/// <summary>
		/// The optical properties of SimpleGlazing objects are radically different from
		/// those of standard windows, so some indication is needed to indicate which type is contained in an OpticalSimple Glazing object.
		/// </summary>
		public virtual bool IsClimateWindow
		{
			get
			{
				return this._isClimateWindow.Value;
			}
			set
			{
				this._isClimateWindow.Value = value;
			}
		}

		/// <summary>
		///   Contains all window frame properties.
		/// </summary>
		/// <value>The Frame.</value>
		public virtual Frame Frame
		{
			get
			{
				return this._frame.Value;
			}
			set
			{
				Frame oldFrame = this._frame.Value;
				// Setting the same frame again does nothing, so the back-reference is not cleared
				// and set again.
				if (oldFrame != value)
				{
					if (oldFrame != null)
					{
						// Detach the old frame first, so it no longer points to this construction.
						oldFrame.TransparentConstructionData = null;
					}

					this._frame.Value = value;

					// Force bidirectional assication
					if (value != null && value.TransparentConstructionData != this)
					{
						value.TransparentConstructionData = (TransparentConstructionData)this.ThisOrProxy;
					}
				}
			}
		}

		/// <summary>
		///   Returns if the current construction has a blind
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.NaturalVentilation)]
		public virtual bool HasBlinds
		{
			get
			{
				return this._hasBlinds.Value;
			}
			set
			{
				this._hasBlinds.Value = value;
			}
		}

		/// <summary>
		///   Only relevant if there is a blind.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.NaturalVentilation)]
		public virtual Blinds Blinds
		{
			get
			{
				return this._blinds.Value;
			}
			set
			{
                Blinds oldValue = this._blinds.Value;
                if (oldValue != value)
                {
                    if (oldValue != null)
                    {
                        oldValue.TransparentConstructionData = null;
                    }
                    this._blinds.Value = value;

                    // Force bidirectional assication
                    if (value != null && value.TransparentConstructionData != this)
                    {
                        value.TransparentConstructionData = (TransparentConstructionData)this.ThisOrProxy;
                    }
                }
			}
        }

        /// <summary>
        ///   If exists, describes a StandardWindow. A TransparentConstructionData may exist independently of a StandardWindow.
        /// </summary>
        public virtual StandardWindow StandardWindow
		{
			get
			{
				return this._standardWindow.Value;
			}
			set
			{
				StandardWindow oldStandardWindow = this._standardWindow.Value;
				if (oldStandardWindow != value)
				{
					if (oldStandardWindow != null)
					{
						oldStandardWindow.TransparentConstructionData = null;
					}

					this._standardWindow.Value = value;

					// Force bidirectional assication
					if (value != null && value.TransparentConstructionData != this)
					{
						value.TransparentConstructionData = (TransparentConstructionData)this.ThisOrProxy;
					}
				}
			}
		}

		public virtual ClimateWindow ClimateWindow
		{
			get
			{
				return this._climateWindow.Value;
			}
			set
			{
                ClimateWindow oldValue = this._climateWindow.Value;
                if (oldValue != value)
                {
                    if (oldValue != null)
                    {
                        oldValue.TransparentConstructionData = null;
                    }
                    this._climateWindow.Value = value;

                    // Force bidirectional assication
                    if (value != null && value.TransparentConstructionData != this)
                    {
                        value.TransparentConstructionData = (TransparentConstructionData)this.ThisOrProxy;
                    }
                }
			}
		}

		/// <summary>
		///   Returns the determines if the glazing is dispersive. This property is calculated in REIAN Construction.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.DaylightFactorAnalysis)]
		public virtual bool GlazingIsDispersive
		{
			get
			{
				return this._glazingIsDispersive.Value;
			}
			set
			{
				this._glazingIsDispersive.Value = value;
			}
		}

		/// <summary>
		///   Returns true if this instance has a fixed blind
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.DaylightFactorAnalysis)]
		public virtual bool HasFixedExternalBlinds
		{
			get
			{
				return this._hasFixedExternalBlinds.Value;
			}
			set
			{
				this._hasFixedExternalBlinds.Value = value;
			}
		}

		/// <summary>
		///   Is DutchClimateFacade.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.LongwaveRadiationSolution)]
		public virtual bool IsDutchClimateFacade
		{
			get
			{
				return this._isDutchClimateFacade.Value;
			}
			set
			{
                this._isDutchClimateFacade.Value = value;
			}
		}

		/// <summary>
		///   Returns the G Fraction Altitude.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.DaylightFactorAnalysis)]
		public virtual Fraction GFractionGlazingAltitude
		{
			get
			{
				return this._gFractionGlazingAltitude.Value;
			}
			set
			{
				this._gFractionGlazingAltitude.Value = value;
			}
		}

		/// <summary>
		///   Returns the G Fraction Diffuse.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.DaylightFactorAnalysis)]
		public virtual Fraction GFractionGlazingDiffuse
		{
			get
			{
				return this._gFractionGlazingDiffuse.Value;
			}
			set
			{
				this._gFractionGlazingDiffuse.Value = value;
			}
		}

		/// <summary>
		///   Returns the Psi value.
		/// </summary>
		public virtual Psi Psi
		{
			get
			{
				return this._psi.Value;
			}
			set
			{
				this._psi.Value = value;
			}
		}

		/// <summary>
		///   Gets the U value of the current glazing. This is a value calculated by Reian.
		/// </summary>
		public virtual HeatConduction UGlazing
		{
			get
			{
				// A climate window takes its U from ClimateWindow, otherwise from StandardWindow.
				// The part that is used must not be null.
				if (IsClimateWindow)
				{
					return ClimateWindow.U;
				}
				return StandardWindow.U;
			}
		}

		/// <summary>
		///   Gets the G Fraction of the current glazing. This is a value calculated by Reian. Only if a standard window is used.
		/// </summary>
		public virtual bool TryGetGFraction(out Fraction gFraction)
		{
			// A climate window has no G fraction here; it reports false with a placeholder of 0.
			bool isStandardWindow = !IsClimateWindow;
			gFraction = isStandardWindow ? StandardWindow.GFraction : (Fraction)0d;
			return isStandardWindow;
		}

		/// <summary>
		///   Gets the U value of only the frame.
		/// </summary>
		public virtual HeatConduction UFrame
		{
			get
			{
				return Frame.U;
			}
		}

		/// <summary>
		///   Gets the calculated heat conduction value.
		/// </summary>
		public virtual HeatConduction U
		{
			get
			{
				// U = (1.0 – frameFraction) * uGlazing + frameFraction * uFrame + 2.5 * psiGlass
				double GetU(double frameFraction, double uGlazing, double uFrame, double psiGlass)
				{
					// Weighted mean of glazing and frame over the area, plus the edge term.
					// Example: uGlazing 1.1, uFrame 2.0, Psi 0.08, fraction 0.3 gives 0.7*1.1 +
					// 0.3*2.0 + 0.2 = 1.57.
					return (1 - frameFraction) * uGlazing + frameFraction * uFrame + 2.5 * psiGlass;
				}

				double U20 = GetU(0.2, UGlazing, UFrame, Psi);
				double U30 = GetU(0.3, UGlazing, UFrame, Psi);

				// Uses the worse of the two frame fractions, 20 and 30 percent. With frame U above
				// glazing U the 30 percent result wins; with frame U below glazing U the 20
				// percent result wins.
				return Math.Max(U30, U20);
			}
		}

		/// <summary>
		///   Indicates if frame is used by this construction.
		/// </summary>
		public virtual bool HasFrame
		{
			get
			{
				// A frame only counts when its size is above the minimum for the chosen kind of
				// dimension. No frame means false.
				if (Frame != null)
				{
					switch (Frame.DimensionType)
					{
						case FrameDimensionType.Percentage:
							{
								return Frame.FramePercentage > Frame.MinimumFramePercentage;
							}
						case FrameDimensionType.Width:
							{
								return Frame.FrameWidth > Frame.MinimumFrameWidth;
							}
						default:
							{
								// A new FrameDimensionType value must be added here, or this
								// getter throws.
								throw CreateValueNotHandledException(Frame.DimensionType);
							}
					}
				}

				return false;
			}
		}

		/// <summary>
		///   Gets a value indicating whether this instance is valid construction.
		/// </summary>
		/// <value><c>true</c> if this instance is valid construction; otherwise, <c>false</c>.</value>
		public virtual bool IsValidConstruction
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		///   Converts the current frame into an OpaqueConstructionData. This method is used in the process
		///   of creating "Surface for apertures" for CCC-documents
		/// </summary>
		public virtual OpaqueConstructionData EquivalentOpaqueConstructionForFrame
		{
			get
			{
				// Frame thickness is divided by 1000 to turn millimetres into metres. Example: 70
				// mm becomes 0.07 m.
				LengthInMeter thickness = Frame.Thickness/1000;

				return new OpaqueConstructionData
				       {
				       	// Make sure both finishes are included
				       	FinishInside = this.Frame.FinishInside,
				       	FinishOutside = this.Frame.FinishOutside,

				       	IsLayered = true,
				       	LayeredConstruction = new LayeredConstruction(
				       	                      	true,

				       	                      	// Remember that U is W/m2K and therefore Rc in m2K/W and not cm2K/W like HamsticData
				       	                      	(HeatResistance)FrameConstructionEx.DeriveRcValue(Frame.U),
				       	                      	thickness,
				       	                      	(ThermalMass)(Frame.SpecificMass * thickness),
				       	                      	Frame.SpecificHeat)
				       };
			}
		}

		/// <summary>
		///   This method returns if the current property is relevant. The default implementation
		///   determines if the properties should be visible. This method can be called many times and
		///   therefore must be efficient.
		/// </summary>
		/// <param name = "propertyName">Property name.</param>
		/// <returns>True if the property is relevant</returns>
		protected override bool IsRelevant(string propertyName)
		{
			switch (propertyName)
			{
				case "HasBlinds":
				case "HasFixedExternalBlinds":
				case "GlazingIsDispersive":
				case "IsClimateWindow":
				case "Psi":
					{
						// Only relevant for transparent constructions
						return this.ConstructionData.IsTransparent;
					}
				case "ClimateWindow":
					{
						// Only relevant for transparent constructions that are climate windows
						return this.ConstructionData.IsTransparent && IsClimateWindow;
					}
				case "StandardWindow":
					{
						// Only relevant for transparent constructions that are not climate windows
						return this.ConstructionData.IsTransparent && !IsClimateWindow;
					}
				case "IsDutchClimateFacade":
					{
						// Only relevant for transparent constructions that are not climate windows and that have blinds
						return this.ConstructionData.IsTransparent && !IsClimateWindow && HasBlinds;
					}
				case "Blinds":
					{
						// Only relevant for transparent constructions that have blinds
						return this.ConstructionData.IsTransparent && HasBlinds;
					}
				case "GFractionGlazingAltitude":
				case "GFractionGlazingDiffuse":
					{
						// Only relevant for transparent constructions that are dispersive or have fixed external blinds
						return this.ConstructionData.IsTransparent && (GlazingIsDispersive || HasFixedExternalBlinds);
					}
				default:
					{
						return base.IsRelevant(propertyName);
					}
			}
		}

		protected override bool IsReadOnly(string propertyName)
		{
			switch (propertyName)
			{
				case "IsDutchClimateFacade":
					{
						// The flag can be edited only for internal blinds. Blinds must not be null
						// here.
						return Blinds.BlindsPosition != BlindsPosition.InternalBlinds;
					}
				default:
					{
						return base.IsReadOnly(propertyName);
					}
			}
		}

		/// <summary>
		///   Performs a container independent (deep) copy of the current instance.
		/// </summary>
		/// <param name = "container">The container.</param>
		/// <param name = "deepCopy">If set to <see langword = "true " /> return a deep copy of the instance; otherwise a shallow copy is returned.</param>
		/// <returns></returns>
		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
			// After the base deep copy, the cloned parts still point at the original object. The
			// next steps point each part at the copy.
			var copy = (TransparentConstructionData)base.DoDomainCopy(container, deepCopy);

			if (deepCopy)
			{
				// Fix references
				if (copy.Frame != null)
				{
					// Set directly on the part, because the copy's setters would see the value
					// unchanged and do nothing.
					copy.Frame.TransparentConstructionData = copy;
				}
                if (copy.ClimateWindow != null)
                {
					copy.ClimateWindow.TransparentConstructionData = copy;
                }
                if (copy.StandardWindow != null)
                {
					copy.StandardWindow.TransparentConstructionData = copy;
                }
                if (copy.Blinds != null)
                {
                    copy.Blinds.TransparentConstructionData = copy;
                }
			}

			return copy;
		}

	}

}
