namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    using System;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
    using System.Xml.Serialization;

    #region " Module theme result data class "

    /// <summary>
    /// Each entry represents a module statement that is to be applied to a specific theme in an extra result sheet.
    /// </summary>
    [Serializable]
    public class KpiThemeResultData : DomainObject
    {
        /// <summary>
        /// Gets/sets the theme.
        /// </summary>
        public virtual string Theme
        {
            get => _theme.Value;
            set => _theme.Value = value;
        }

        /// <summary>
        /// Gets/sets the weight of the result set.
        /// </summary>
        public virtual double Weight
        {
            // The stored weight is clamped into 1..5 on read: 0 reads as 1 and 7 reads as 5, but
            // the raw value is kept.
            get => Math.Min(Math.Max(_weight.Value, MinimumWeight), MaximumWeight);
            set => _weight.Value = value;
        }

        #region " Private members "

        /// <remarks>Implicit theme applies to ALL KPI Sets.</remarks>
        public static readonly string DefaultTheme = string.Empty;
        /// <summary>
        /// Default weight 3 sits in the middle of the 1..5 range.
        /// </summary>
        public const double DefaultWeight = 3;
        public const double MinimumWeight = 1;
        public const double MaximumWeight = 5;

        /// <summary>
        /// The theme for the theme-to-statement pair
        /// </summary>
        private readonly DomainStringProperty _theme = new DomainStringProperty("Theme", DefaultTheme);

        /// <summary>
        /// The weight
        /// </summary>
        private readonly DomainProperty<double> _weight = new DomainProperty<double>("Weight", false, DefaultWeight);

        #endregion
    }
    #endregion
}
