namespace Gardavik.Elements.Diagnostics
{
    using System.ComponentModel.DataAnnotations;

    using Gardavik.Elements.Diagnostics.Properties;

    /// <summary>
    /// Specifies the highest level that informational message should be logged with.
    /// </summary>
    public enum AttentionLevel
    {
        /// <summary>
        /// Attention level is unknown.
        /// </summary>
        [Display(Name = nameof(Resources.AttentionLevel_Unknown_Name), Description = nameof(Resources.AttentionLevel_Unknown_Description), ResourceType = typeof(Resources))]
        Unknown = 0,

        /// <summary>
        /// Diagnostics information that can be logged if some addon module is capable of hooking a Module Log Data event.
        /// </summary>
        [Display(Name = nameof(Resources.AttentionLevel_Diagnose_Name), Description = nameof(Resources.AttentionLevel_Diagnose_Description), ResourceType = typeof(Resources))]
        Diagnose,

        /// <summary>
        /// Diagnostics information that will be logged regardless.
        /// </summary>
        [Display(Name = nameof(Resources.AttentionLevel_Log_Name), Description = nameof(Resources.AttentionLevel_Log_Description), ResourceType = typeof(Resources))]
        Log,

        /// <summary>
        /// A notification that pops up or appears in some console containing the log messages.
        /// </summary>
        [Display(Name = nameof(Resources.AttentionLevel_Notify_Name), Description = nameof(Resources.AttentionLevel_Notify_Description), ResourceType = typeof(Resources))]
        Notify,

        /// <summary>
        /// An Alert.
        /// </summary>
        [Display(Name = nameof(Resources.AttentionLevel_Alert_Name), Description = nameof(Resources.AttentionLevel_Alert_Description), ResourceType = typeof(Resources))]
        Alert,

        /// <summary>
        /// A message that is ignored.
        /// </summary>
        [Display(Name = nameof(Resources.AttentionLevel_Ignore_Name), Description = nameof(Resources.AttentionLevel_Ignore_Description), ResourceType = typeof(Resources))]
        Ignore,
    }
}
