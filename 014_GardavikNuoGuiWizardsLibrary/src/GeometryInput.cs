namespace Gardavik.NuoGui.Wizards.Library
{
	/// <summary>
	/// Records which source supplied the project's geometry; None means none has been added yet.
	/// </summary>
	public enum GeometryInput
	{
        /// <summary>
        /// No geometry already added
        /// </summary>
        None,

        /// <summary>
        /// Geometry added by the HouseWizard
        /// </summary>
        HouseWizard,
        
        /// <summary>
        /// Geometry added by the UtilityWizard
        /// </summary>
        UtilityWizard,
        
        /// <summary>
        /// Geometry added by autocad import
        /// </summary>
        AutoCADImport,

        /// <summary>
        /// Geometry added by IFC import
        /// </summary>
        IFCImport
    }
}
