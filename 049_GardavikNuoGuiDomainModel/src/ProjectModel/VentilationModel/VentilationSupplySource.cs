/*
 * Selects where the ventilation supply comes from, with conversion through LocalizedEnumConverter.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum VentilationSupplySource
	{
		/// <summary>
		/// AutomaticallyDetermined is value 0 and therefore the default. Reordering the members
		/// changes these values.
		/// </summary>
		AutomaticallyDetermined,
		AccordingToSystemType,
		UserDefined
	}
}
