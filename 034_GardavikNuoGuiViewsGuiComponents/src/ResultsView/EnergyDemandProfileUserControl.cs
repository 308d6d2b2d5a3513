/*
 * Shows an energy demand profile as a scatter chart inside the chaMain chart control. Both
 * constructors first build the chart and set its styling. Outside design mode, the
 * settings-and-variant constructor then resolves services and creates the presenter. The presenter
 * supplies rows through ChartData, which translates captions and descriptions via resource lookup
 * and then binds the table. Image creation, saving and Excel export are passed on to chaMain.
 */
using System;
using System.Data;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;
using ChartType = Infragistics.UltraChart.Shared.Styles.ChartType;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.Charts;
using Gardavik.NuoGui.Views.Library.Results;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    public partial class EnergyDemandProfileUserControl : UserControlBase, IEnergyDemandProfileView, IResultsUserControl, Presenters.Library.DisplayControl.IDisposableImageProducer
    {
        public EnergyDemandProfileUserControl()
        {
            InitializeComponent();
            InitializeChart();
            
        }

        /// <summary>
        /// In design mode this constructor stops after the parameterless one, so Presenter stays
        /// unset and only the styled, empty chart exists.
        /// </summary>
        public EnergyDemandProfileUserControl(EnergyDemandDisplaySettings settings, Variant variant)
            : this()
        {
            if(!OperationInfoBase.IsInDesignMode)
            {
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var licenseProvider = ServiceLocator.Container.Resolve<LicenseProvider>();
                var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
                var data = new ProjectVersionDataFacade(projectManager.CurrentProjectVersion, dataDefinitionFilter);


                Presenter = new EnergyDemandProfilePresenter(this, data, pluginModuleInfoContainer, licenseProvider, settings, variant, null);
            }
        }

        /// <summary>
        /// Relies on Presenter being set, which only happens in the two-argument constructor
        /// outside design mode.
        /// </summary>
        public void InitWithoutShow()
        {
            Presenter.InitView();
        }

        public bool SaveChartIsAllowed
        {
            get { return chaMain.SaveChartIsAllowed; }
            set { chaMain.SaveChartIsAllowed = value; }
        }

        public ResultsInfo ResultsInfo { get; set; }

        public bool SaveTableIsAllowed
        {
            get { return chaMain.SaveTableIsAllowed; }
            set { chaMain.SaveTableIsAllowed = value; }
        }

        #region IEnergyDemandProfileView Members

        public new EnergyDemandProfilePresenter Presenter
        {
            get { return (EnergyDemandProfilePresenter) base.Presenter; }
            set { base.Presenter = value; }
        }

        public DataTable ChartData
        {
            set
            {
                // The incoming table is changed in place and then bound, so the caller's DataTable
                // ends up holding the translated texts.
                chaMain.Chart.DataSource = TranslateDataTableCaptions(value);
                chaMain.Chart.DataBind();
            }
        }

        #endregion

        public Image CreateImage(int width, int height)
        {
            return chaMain.Chart.GetImage(width, height);
        }

        public void SaveChart()
        {
            chaMain.SaveChart();
        }

        public void ChartToExcel(string worksheetName)
        {
            chaMain.ChartToExcel(worksheetName);
        }

        /// <summary>
        /// Each non-null column caption is replaced by the resource entry named by the caption.
        /// Each row's Description cell is looked up the same way, but it keeps its old value when
        /// no entry exists.
        /// </summary>
        private DataTable TranslateDataTableCaptions(DataTable table)
        {
            var resourceManager = ResultsEnergyDemandProfileUserControlResources.ResourceManager;
            foreach(DataColumn column in table.Columns)
            {
                if(column.Caption != null)
                {
                    column.Caption = resourceManager.GetString(column.Caption);
                }
            }


            foreach(DataRow row in table.Rows)
            {
                if(table.Columns.Contains("Description"))
                {
                    // The ?? fallback keeps untranslated descriptions readable: a cell "Heating"
                    // with no resource named "Heating" stays "Heating".
                    row["Description"] = resourceManager.GetString(row["Description"].ToString()) ?? row["Description"];
                }
            }


            return table;
        }

        private void InitializeChart()
        {
            chaMain.Chart.ChartType = ChartType.ScatterChart;
            chaMain.Chart.ColorModel.ModelStyle = ColorModels.CustomLinear;
            chaMain.Chart.ColorModel.CustomPalette = new[] { Color.Red, Color.Blue, Color.Purple };

            // Grouping by column 0 makes every distinct value in the first column its own scatter
            // group, coloured from the three-colour palette above.
            chaMain.Chart.ScatterChart.GroupByColumn = 0;
            chaMain.Chart.ScatterChart.UseGroupByColumn = true;
            chaMain.Chart.ScatterChart.Icon = SymbolIcon.Square;

            
            // Reserves 30 pixels along each axis for labels.
            chaMain.Chart.Axis.X.Extent = 30;
            chaMain.Chart.Axis.Y.Extent = 30;

        }
    }
}
