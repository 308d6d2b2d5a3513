/*
 * Offers one ventilation amount choice for building simulation, with conversion through
 * LocalizedEnumConverter.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum VentilationAmountTypeBuildingSimulation
	{
		/// <summary>
		/// UserDefined is the only member, so it is also the default.
		/// </summary>
		UserDefined
	}
}
