using System;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// This class implements the presenter of the grid view that displays the values of a kpi result per data container for a variant.
    /// </summary>
    public class KpiValuesGridPresenter : ValuesGridPresenter
    {
        public KpiValuesGridPresenter(IValuesGridView view) : base(view)
        {
        }

        public void SetKpiResult(KpiResult kpiResult, Variant variant)
        {
            if (kpiResult == null) { throw new ArgumentNullException("kpiResult"); }

            // Values are taken for the given variant; the definition supplies the coupling level,
            // unit and format for the grid.
            var kpiValues = kpiResult.GetDataContainerKpiValues(variant);
            IKpiDefinition definition = kpiResult.Definition;
            SetData(kpiValues, definition.CouplingSpecification.CouplingLevel, kpiResult.Caption, definition.ValueUnit, definition.FormatString, string.Empty);

        }
    }
}
