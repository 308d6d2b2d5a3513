/*
 * Keeps the energy performance module's settings. These are several switches that choose flat-rate
 * values over detailed input, plus a shading obstruction type and a window U-value calculation
 * type, each held in a domain property seeded from a public default. RequiresExtendedShadingData
 * is derived from the two shading settings. IsRelevant overrides the base check to hide
 * UValueBasedOnFlatRate in every state and to tie ShadingObstructionTypeForFlatRate to
 * ShadingBasedOnFlatRate.
 */
using System;

using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

using PublicResources = Gardavik.NuoGui.DomainModel.Properties.PublicResources;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
	/// <summary>
	/// Settings related to the Energy Performance Guideline Calculation Module.
	/// </summary>
	[Serializable]
	public class EpgCalculationSettings : CalculationModuleSettings
	{
		#region Static

		/// <summary>
		/// These defaults are public, so the starting values of the domain properties below can be
		/// read elsewhere. The two enum defaults are static readonly fields, while the Boolean
		/// defaults are constants.
		/// </summary>
		public static readonly ShadingObstructionTypeForFlatRate DefaultShadingObstructionTypeForFlatRate = ShadingObstructionTypeForFlatRate.MinimalObstruction;

		public static readonly UValueWindowCalculationType DefaultUValueWindowCalculationType = UValueWindowCalculationType.Detailed;

		public const Boolean DefaultUValueBasedOnFlatRate = false;

		public const Boolean DefaultPsiValueBasedOnFlatRate = true;

		public const Boolean DefaultFanPowerBasedOnFlatRate = true;

		public const Boolean DefaultShadingBasedOnFlatRate = true;

		public const Boolean DefaultLightingPowerBasedOnFlatRate = true;

		#endregion

		#region Persistent state

		/// <summary>
		/// Each domain property is keyed by nameof of its public property and seeded with the
		/// matching default; none is a composite relation.
		/// </summary>
		private readonly DomainProperty<Boolean> _uValueBasedOnFlatRate = new DomainProperty<Boolean>(
			nameof(UValueBasedOnFlatRate),
			isCompositeRelation: false,
			defaultvalue: DefaultUValueBasedOnFlatRate);

		private readonly DomainProperty<Boolean> _psiValueBasedOnFlatRate = new DomainProperty<Boolean>(
			nameof(PsiValueBasedOnFlatRate),
			isCompositeRelation: false,
			defaultvalue: DefaultPsiValueBasedOnFlatRate);

		private readonly DomainProperty<Boolean> _fanPowerBasedOnFlatRate = new DomainProperty<Boolean>(
			nameof(FanPowerBasedOnFlatRate),
			isCompositeRelation: false,
			defaultvalue: DefaultFanPowerBasedOnFlatRate);

		/// <summary>
		/// Here the second argument is passed positionally; it is the same non-composite flag that
		/// the fields above name isCompositeRelation.
		/// </summary>
		private readonly DomainProperty<Boolean> _shadingBasedOnFlatRate = new DomainProperty<Boolean>(
			nameof(ShadingBasedOnFlatRate),
			false,
			defaultvalue: DefaultShadingBasedOnFlatRate);

		private readonly DomainProperty<ShadingObstructionTypeForFlatRate> _shadingObstructionTypeForFlatRate = new DomainProperty<ShadingObstructionTypeForFlatRate>(
			nameof(ShadingObstructionTypeForFlatRate),
			false,
			defaultvalue: DefaultShadingObstructionTypeForFlatRate);

		private readonly DomainProperty<UValueWindowCalculationType> _uValueWindowCalculationType = new DomainProperty<UValueWindowCalculationType>(
			nameof(UValueWindowCalculationType),
			false,
			defaultvalue: DefaultUValueWindowCalculationType);

		private readonly DomainProperty<Boolean> _lightingPowerBasedOnFlatRate = new DomainProperty<Boolean>(
			nameof(LightingPowerBasedOnFlatRate),
			false,
			defaultvalue: DefaultLightingPowerBasedOnFlatRate);

		#endregion

		#region Persistent properties

		public virtual Boolean UValueBasedOnFlatRate
		{
			get { return _uValueBasedOnFlatRate.Value; }
			set { _uValueBasedOnFlatRate.Value = value; }
		}

		public virtual Boolean PsiValueBasedOnFlatRate
		{
			get { return _psiValueBasedOnFlatRate.Value; }
			set { _psiValueBasedOnFlatRate.Value = value; }
		}

		public virtual Boolean FanPowerBasedOnFlatRate
		{
			get { return _fanPowerBasedOnFlatRate.Value; }
			set { _fanPowerBasedOnFlatRate.Value = value; }
		}

		public virtual Boolean ShadingBasedOnFlatRate
		{
			get { return _shadingBasedOnFlatRate.Value; }
			set { _shadingBasedOnFlatRate.Value = value; }
		}

		public virtual ShadingObstructionTypeForFlatRate ShadingObstructionTypeForFlatRate
		{
			get { return _shadingObstructionTypeForFlatRate.Value; }
			set	{ _shadingObstructionTypeForFlatRate.Value = value;	}
		}

		public virtual UValueWindowCalculationType UValueWindowCalculationType
		{
			get { return _uValueWindowCalculationType.Value; }
			set	{ _uValueWindowCalculationType.Value = value; }
		}

		public virtual Boolean LightingPowerBasedOnFlatRate
		{
			get { return _lightingPowerBasedOnFlatRate.Value; }
			set	{ _lightingPowerBasedOnFlatRate.Value = value; }
		}

		/// <summary>
		/// Computed on each read and not stored. It is true when shading is entered in detail, or
		/// when the flat rate is set to follow the geometry.
		/// </summary>
		public virtual Boolean RequiresExtendedShadingData
		{
			get
			{
				// With ShadingBasedOnFlatRate true and MinimalObstruction (the defaults), this
				// gives false. Setting ShadingBasedOnFlatRate to false gives true whatever the
				// obstruction type is.
				return !ShadingBasedOnFlatRate || ShadingObstructionTypeForFlatRate == ShadingObstructionTypeForFlatRate.AccordingToGeometry;
			}
		}

		#endregion

		/// <summary>
		/// Returns a value indicating whether the specified property is relevant. This depends on the state of the object.
		/// </summary>
		/// <param name="propertyName">The property name.</param>
		/// <returns>A value indicating whether the specified property is relevant. Defaults to true.</returns>
		protected override bool IsRelevant(string propertyName)
		{
			// Only two property names get a state-dependent answer. Any other name, null included,
			// falls through to the base class rule.
			switch (propertyName)
			{
				case nameof(UValueBasedOnFlatRate):
					// Reported irrelevant in every state, whatever value is stored in
					// UValueBasedOnFlatRate.
					return false; // Currently not supported

				case nameof(ShadingObstructionTypeForFlatRate):
					// The obstruction type counts only while shading uses the flat rate. This
					// matches RequiresExtendedShadingData, which ignores the type once
					// ShadingBasedOnFlatRate is false.
					return ShadingBasedOnFlatRate;
			}

			return base.IsRelevant(propertyName);
		}
	}
}
