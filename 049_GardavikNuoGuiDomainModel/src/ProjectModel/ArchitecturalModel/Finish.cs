namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
	using System;
	using Gardavik.NuoGui.DomainModel.Library;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
	using Gardavik.NuoGui.DomainModel.Library.Attributes;

	[Serializable]
	public class Finish : DomainObject
	{
		/// <summary>
		/// A finish belongs to either a frame or an opaque construction. The public constructors
		/// set at most one of the two.
		/// </summary>
		private readonly DomainProperty<Frame> _frame;
		private readonly DomainProperty<OpaqueConstructionData> _opaqueConstructionData;
		/// <summary>
		/// Default used until a value is entered, for example 0.6 means 60 percent of the incoming
		/// radiation is absorbed.
		/// </summary>
		public static readonly Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction DefaultAbsorptionFraction = (Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction) 0.6;
		public static readonly Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction DefaultEmissionFraction = (Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction) 0.9;
		private readonly DomainProperty<Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction> _absorptionFraction = new DomainProperty<Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction>("AbsorptionFraction", false, DefaultAbsorptionFraction);
		private readonly DomainProperty<Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction> _emissionFraction = new DomainProperty<Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction>("EmissionFraction", false, DefaultEmissionFraction);

		/// <summary>
		///   Constructor for the Finish.
		/// </summary>
		public Finish()
			: this(null, null)
		{
		}

		/// <summary>
		/// Private so that no caller can link one finish to both a frame and an opaque construction
		/// at the same time.
		/// </summary>
		private Finish(Frame frame, OpaqueConstructionData opaqueConstructionData)
		{
			this._frame = new DomainProperty<Frame>(nameof (Frame), false, frame);
			this._opaqueConstructionData = new DomainProperty<OpaqueConstructionData>(nameof (OpaqueConstructionData), false, opaqueConstructionData);
		}

		/// <summary>
		///   Constructor for the Finish.
		/// </summary>
		public Finish(Frame frame)
			: this(frame, null)
		{
		}

		/// <summary>
		///   Constructor for the Finish.
		/// </summary>
		public Finish(OpaqueConstructionData opaqueConstructionData)
			: this (null, opaqueConstructionData)
		{
		}

		[Persistence(false)]
		public virtual Frame Frame
		{
			get
			{
				return this._frame.Value;
			}
			set
			{
				this._frame.Value = value;
			}
		}

		[Persistence(false)]
		public virtual OpaqueConstructionData OpaqueConstructionData
		{
			get
			{
				return this._opaqueConstructionData.Value;
			}
			set
			{
				this._opaqueConstructionData.Value = value;
			}
		}

		/// <summary>
		///   Gets/sets the fraction of radiation absorbed by the material.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.SolarRadiationSolution)]
		public virtual Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction AbsorptionFraction
		{
			get
			{
				return this._absorptionFraction.Value;
			}
			set
			{
				this._absorptionFraction.Value = value;
			}
		}

		/// <summary>
		/// Gets/sets the fraction of blackbody emissions emitted by the material.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.LongwaveRadiationSolution)]
		public virtual Gardavik.NuoGui.DomainModel.QuantityTypeModel.Fraction EmissionFraction
		{
			get
			{
				return this._emissionFraction.Value;
			}
			set
			{
				this._emissionFraction.Value = value;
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
				case "AbsorptionFraction":
				case "EmissionFraction":
					{
						// The fractions matter for a finish on the frame of a transparent
						// construction or on a non-transparent opaque construction. The frame
						// branch throws if the frame has no transparent construction data or that
						// data has no construction data.
						return this.Frame != null && this.Frame.TransparentConstructionData.ConstructionData.IsTransparent ||
								this.OpaqueConstructionData != null && !this.OpaqueConstructionData.ConstructionData.IsTransparent;
					}

				default:
					{
						return base.IsRelevant(propertyName);
					}
			}
		}
	}
}
