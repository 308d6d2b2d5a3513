/*
 * Names two units, Fraction and Meter2, with conversion through LocalizedEnumConverter.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum LocalHeatRecoverySystemXUnit
	{
		/// <summary>
		/// Fraction is value 0 and therefore the default unit.
		/// </summary>
		Fraction,
		Meter2
	}
}
