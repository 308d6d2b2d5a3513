/*
 * Defines problem severity levels, each tagged with a Display attribute. The attribute's name,
 * short name and description are resource keys that DisplayAttribute resolves against the
 * Resources type, giving localized text. The numeric values run upward from Info at 1 to Error at
 * 3.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.Elements.Diagnostics.Properties;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// Defines the different problem badness levels.  
    /// </summary>
	public enum ProblemLevel
	{
		/// <summary>
		/// Unknown is 0, so it is the default value of any ProblemLevel field or array element that
		/// has not been set.
		/// </summary>
		[Display(Name = nameof(Resources.ProblemLevel_Unknown_Name), ShortName = nameof(Resources.ProblemLevel_Unknown_ShortName), Description = nameof(Resources.ProblemLevel_Unknown_Description), ResourceType = typeof(Resources))]
		Unknown = 0,
		
        /// <summary>Informational level message.</summary>
        [Display(Name = nameof(Resources.ProblemLevel_Info_Name), ShortName = nameof(Resources.ProblemLevel_Info_ShortName), Description = nameof(Resources.ProblemLevel_Info_Description), ResourceType = typeof(Resources))]
        Info = 1,
        /// <summary>Warning level message.</summary>
        [Display(Name = nameof(Resources.ProblemLevel_Warning_Name), ShortName = nameof(Resources.ProblemLevel_Warning_ShortName), Description = nameof(Resources.ProblemLevel_Warning_Description), ResourceType = typeof(Resources))]
        Warning = 2,
        /// <summary>Error level message.</summary>
        [Display(Name = nameof(Resources.ProblemLevel_Error_Name), ShortName = nameof(Resources.ProblemLevel_Error_ShortName), Description = nameof(Resources.ProblemLevel_Error_Description), ResourceType = typeof(Resources))]
        Error = 3,
	}
}
