/*
 * Lists the units a flow rate can be given in: per hour, or volume per second or hour, either
 * alone or per person, or per square metre of floor, facade or envelope.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum FlowRateUnit
	{
		/// <summary>
		/// PerHour is value 0 and therefore the default unit.
		/// </summary>
		PerHour,
		DeciMeter3PerSec,
		Meter3PerSec,
		Meter3PerHour,
		Meter3PerSecPerPerson,
		Meter3PerHourPerPerson,
		DeciMeter3PerSecPerMeter2Floor,
		Meter3PerSecPerMeter2Floor,
		DeciMeter3PerSecPerMeter2Facade,
		Meter3PerSecPerMeter2Facade,
		DeciMeter3PerSecPerMeter2Envelope,
		Meter3PerSecPerMeter2Envelope
	}
}
