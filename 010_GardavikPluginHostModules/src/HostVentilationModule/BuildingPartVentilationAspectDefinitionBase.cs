/*
 * Abstract aspect definition for building-part ventilation data, with a fixed caption, type
 * identifier and building-part coupling; subclasses supply the BuildingPartVentilationDataBase
 * instance.
 */
using System;
using System.ComponentModel.Composition;
using System.Runtime.InteropServices;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.HostModules.HostVentilationModule
{
	[Visible(false)]
	public abstract class BuildingPartVentilationAspectDefinitionBase : AspectDefinition<BuildingPartVentilationDataBase>
	{
		protected abstract override BuildingPartVentilationDataBase CreateTypedAspectData();

		public override Boolean IsTemplate
		{
			get
			{
				return false;
			}
		}

		public override String Caption
		{
			get
			{
				return Properties.Resources.BuildingPartVentilationAspect;
			}
		}

		/// <summary>
		/// Initialized from a constant, so every instance reports the same identifier unless a
		/// subclass overrides TypeId again.
		/// </summary>
		public override Guid TypeId { get; } = new Guid("AB3ED169-9E78-42F3-BCCA-F6AC3E9A3721");

		public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.BuildingPart);
	}
}
