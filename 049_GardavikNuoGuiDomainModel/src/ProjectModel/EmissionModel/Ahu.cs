/*
 * Formats an air handling unit's heating and cooling coil power as display text, reading each coil
 * from the unit's library data.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;
	using System.Globalization;
	using Aspects;
	using ComponentModel.DataAnnotations;
	using Library;
	using Library.Attributes;
	using Library.DomainObject;
	using Library.DomainProperty;
	using Properties;

/// <summary>
/// Ahu aspect type implementation.
/// </summary>
	[Serializable]
	[TypeName(Name = "Ahu", ResourceType = typeof(PublicResources))]
	public class Ahu : LibraryItem<AhuData>
	{
		public virtual string HeatingCoilPowerText
		{
			get
			{
				// The checks run in order. A missing coil gives "-". An unlimited power gives the
				// localized "unlimited" resource text. Otherwise the numeric power is shown.
				if (!Data.HasHeatingCoil)
				{
					return "-";
				}
				if (Data.HeatingCoil.HeatingCoilPower.PowerIsUnlimited)
				{
					return PublicResources.Unlimited;
				}
				// Invariant culture fixes the decimal separator, so a power of 12.5 prints as
				// "12.5" whatever the user's locale is.
				return ((double)Data.HeatingCoil.HeatingCoilPower.Power).ToString(CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// This follows the same three cases as the heating text, but for the cooling coil.
		/// </summary>
		public virtual string CoolingCoilPowerText
		{
			get
			{
				if (!Data.HasCoolingCoil)
				{
					return "-";
				}
				if (Data.CoolingCoil.CoolingCoilPower.PowerIsUnlimited)
				{
					return PublicResources.Unlimited;
				}
				return ((double)Data.CoolingCoil.CoolingCoilPower.Power).ToString(CultureInfo.InvariantCulture);
			}
		}
	}
}
