using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph
{
    /// <summary>
    /// The settings for the daily graph.
    /// </summary>
    /// <seealso cref="Gardavik.NuoGui.Presenters.Library.DisplayControl.DisplaySettingsBase" />
    public class DailyGraphDisplaySettings : DisplaySettingsBase
    {
        #region Properties

        /// <summary>
        /// Gets or sets the period through which the graph is updated.
        /// </summary>
        /// <value>
        /// The period of time taken into account.
        /// </value>
        public DateRange Period { get; set; }

        /// <summary>
        /// Gets or sets the type of the period.
        /// </summary>
        /// <value>
        /// The type of the period.
        /// </value>
        public ResultsPeriodType PeriodType { get; set; }

        /// <summary>
        /// Gets or sets the type of the layer.
        /// </summary>
        /// <value>
        /// The type of the layer.
        /// </value>
        public ResultsDailyGraphLayerType LayerType { get; set; }

        /// <summary>
        /// Gets or sets the type of the data.
        /// </summary>
        /// <value>
        /// The type of the data.
        /// </value>
        public List<ResultsDailyGraphDataType> DataTypes { get; set; }

        /// <summary>
        /// Gets or sets the type of the level.
        /// </summary>
        /// <value>
        /// The type of the level.
        /// </value>
        public ResultsDailyGraphLevelType LevelType { get; set; }

        /// <summary>
        /// Gets or sets the settings type.
        /// </summary>
        /// <value>
        /// The type of the graphicsSettings.
        /// </value>
        public GraphicsSettingType GraphicsSettings { get; set; }
        #endregion
    }
}
