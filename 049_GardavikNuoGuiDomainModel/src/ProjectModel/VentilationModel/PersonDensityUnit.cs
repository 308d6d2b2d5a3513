/*
 * Gives the unit of person density: a head count, persons per square metre, or square metres per
 * person.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum PersonDensityUnit
	{
		/// <summary>
		/// Persons is value 0 and therefore the default.
		/// </summary>
		Persons,
		PersonsPerMeter2,
		Meter2PerPerson
	}
}
