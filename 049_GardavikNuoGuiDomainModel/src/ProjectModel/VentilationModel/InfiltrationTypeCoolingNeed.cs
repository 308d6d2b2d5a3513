/*
 * Chooses whether cooling need uses no infiltration or an infiltration amount, with conversion
 * through LocalizedEnumConverter.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum InfiltrationTypeCoolingNeed
	{
		/// <summary>
		/// NoInfiltration is value 0, so an unset field reads as NoInfiltration.
		/// </summary>
		NoInfiltration,
		InfiltrationAmount
	}
}
