using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
	/// <summary>
	/// Contains all data regarding the boundary conditions at ground level.
	/// </summary>
	[Serializable]
	public class GroundLevelBoundaryConditions : DomainObject
	{

		/// <summary>
		/// Gets or sets the ground heat conduction to ground.
		/// </summary>
		/// <value>The ground heat conduction to ground.</value>
		public virtual GroundHeatConduction GroundHeatConduction
		{
			get { return _groundHeatConduction.Value; }
			set { _groundHeatConduction.Value = value; }
		}

		/// <summary>
		/// This property is a nested domain object, unlike the simple values elsewhere, which pass
		/// false as the second argument.
		/// </summary>
		private readonly DomainProperty<GroundHeatConduction> _groundHeatConduction =
			new DomainProperty<GroundHeatConduction>("GroundHeatConduction", true);
	}
}
