/*
 * Converts enum values to display text through the base resource converter, using the EnumResource
 * resource manager.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Localization;

namespace Gardavik.Elements.ExternalSystems.AutoCad
{
	public class ImportModelEnumConverter : ResourceEnumConverter
	{
		public ImportModelEnumConverter(Type type)
			: base(type, EnumResource.ResourceManager)
		{
		}
	}
}
