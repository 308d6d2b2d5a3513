/*
 * Lists the kinds of combustion unit, with component-model conversions of its values handled by
 * LocalizedEnumConverter.
 */
using System;
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	/// <summary>
	/// CombustionUnit Type
	/// </summary>
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum CombustionUnitType
	{
		/// <summary>
		/// Members take implicit values from 0 in declaration order. Geyser is therefore the
		/// default, and inserting a member shifts the values of the members after it.
		/// </summary>
		Geyser,
		BathGeyser,
		GasBoiler,
		ConventionalBoiler,
		AtmosphereUnit,
		NaturalDecorativeFirePlace,
		MechanicalDecorativeFirePlace,
		DecorativeFirePlace,
		FirePlace,
		GasStove,
		OilStove,
		CoalStove,
		SolidStove
	}
}
