namespace Gardavik.NuoGui.DomainModel.Interfaces
{
    /// <summary>
    /// Represents the activity that currently takes place in the Element. Used to suppress licenserequests (by Gardavik) when not neccesary 
    /// (Or even wanted) but still making sure a valid license check is done at an earlier occasion.
    /// </summary>
    public enum ProjectActivity
    {
        /// <summary>
        /// Values are explicit so stored or compared numbers stay stable if members are reordered.
        /// </summary>
        None                    = 0, // No specific activity has been started, therefore no license wanted
        
        CreateNewProject        = 1, // Used in [NewProjectViewController]
        OpenProject             = 2, // Used in [OpenProjectViewController] and [RecentProjectListViewController]
        SaveProject             = 3, // Used in [SaveService]
        Calculate               = 4, // Used in [InterventionCalculationContext] and [PopulationModelVisitor]
        Export                  = 5, // Used in [AbstractExportModule] and [AbstractCommentsExportModule]
        /// <summary>
        /// Activities from here on steer how licensing behaves rather than naming a user action.
        /// </summary>
        SuppressLicenseWarning  = 6, // Used when [Location] is set to Remote
        UseProjectLicense       = 7, // Used when [ElementIdecSettings] is set to Generic
        AllowAllPluginModules   = 8  // [GetAllowedModuleForActivity]
    }
}
