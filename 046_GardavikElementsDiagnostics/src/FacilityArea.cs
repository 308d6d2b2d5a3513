using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Diagnostics.Properties;

namespace Gardavik.Elements.Diagnostics
{
	/// <summary>
	/// Defines the different Elements/XGEO faculty areas. Used for problems.
	/// </summary>
    public enum FacilityArea
    {
        /// <summary>
        /// The facility area is unknown.
        /// </summary>
        [Display(Name = nameof(Resources.FacilityArea_Unknown_Name), ShortName = nameof(Resources.FacilityArea_Unknown_ShortName), Description = nameof(Resources.FacilityArea_Unknown_Description), ResourceType = typeof(Resources))]
        Unknown = 0,
		
        /// <summary>
        /// General.
        /// </summary>
        [Display(Name = nameof(Resources.FacilityArea_General_Name), ShortName = nameof(Resources.FacilityArea_General_ShortName), Description = nameof(Resources.FacilityArea_General_Description), ResourceType = typeof(Resources))]
        General = 1,
		/// <summary>
		/// Project management.
		/// </summary>
		[Display(Name = nameof(Resources.FacilityArea_Project_Name), ShortName = nameof(Resources.FacilityArea_Project_ShortName), Description = nameof(Resources.FacilityArea_Project_Description), ResourceType = typeof(Resources))]
		Project = 2,
		/// <summary>
		/// Heat loss calculation.
		/// </summary>
        [Display(Name = nameof(Resources.FacilityArea_HeatLossCalculation_Name), ShortName = nameof(Resources.FacilityArea_HeatLossCalculation_ShortName), Description = nameof(Resources.FacilityArea_HeatLossCalculation_Description), ResourceType = typeof(Resources))]
        HeatLossCalculation = 3,
		/// <summary>
		/// Cooling requirement calculation.
		/// </summary>
        [Display(Name = nameof(Resources.FacilityArea_CoolingNeedCalculation_Name), ShortName = nameof(Resources.FacilityArea_CoolingNeedCalculation_ShortName), Description = nameof(Resources.FacilityArea_CoolingNeedCalculation_Description), ResourceType = typeof(Resources))]
        CoolingNeedCalculation = 4,
		/// <summary>
		/// Building simulation.
		/// </summary>
        [Display(Name = nameof(Resources.FacilityArea_BuildingSimulation_Name), ShortName = nameof(Resources.FacilityArea_BuildingSimulation_ShortName), Description = nameof(Resources.FacilityArea_BuildingSimulation_Description), ResourceType = typeof(Resources))]
        BuildingSimulation = 5,
		/// <summary>
		/// IFC import.
		/// </summary>
		[Display(Name = nameof(Resources.FacilityArea_BimImport_Name), ShortName = nameof(Resources.FacilityArea_BimImport_ShortName), Description = nameof(Resources.FacilityArea_BimImport_Description), ResourceType = typeof(Resources))]
        BimImport = 7,
		/// <summary>
		/// Geometry editor.
		/// </summary>
		[Display(Name = nameof(Resources.FacilityArea_GeometryGui_Name), ShortName = nameof(Resources.FacilityArea_GeometryGui_ShortName), Description = nameof(Resources.FacilityArea_GeometryGui_Description), ResourceType = typeof(Resources))]
		GeometryGui = 8
    }
}
