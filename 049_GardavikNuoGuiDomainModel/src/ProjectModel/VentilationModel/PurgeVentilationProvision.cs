/*
 * Lists the purge ventilation provisions, with component-model conversion through
 * LocalizedEnumConverter.
 */
using System.Xml.Serialization;
using Gardavik.NuoGui.DomainModel.Resources;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
	/// <summary>
	/// PurgeVentilation Provision
	/// </summary>
	[TypeConverter(typeof(LocalizedEnumConverter))]
	public enum PurgeVentilationProvision
	{
		/// <summary>
		/// None is value 0, so a field that was never set reads as having no provision.
		/// </summary>
		None,
		VentilationGrille,
		OpenableWindows
	}
}
