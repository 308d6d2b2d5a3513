/*
 * Edits one distribution item through a view bound to a caller-supplied BindingSource. The
 * constructor builds a chain of child sources ("Data", then "CirculationPumps" and
 * "DetailedInsulationData" under it), hosts a pipe grid in a designer panel and creates the
 * presenter. EndInitView must run after that. It declares which controls bind to, show for and
 * highlight each data member, applies those declarations inside one suspended layout, and only
 * then listens for ListChanged. The ListChanged handlers re-apply visibility, and for the Data
 * source they also swap the grid's insulation column. Dispose undoes the subscriptions and
 * releases every tracked disposable in reverse order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.DistributionDhwView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.DistributionDhwView
{
    public partial class DistributionDhwUserControl : BindingUserControl, IDistributionDhwView
    {
        public DistributionDhwUserControl(BindingSource bsDistributionDhw, ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            InitializeComponent();

            _bsDistributionDhw = bsDistributionDhw;

            // The grid list is created by its field initializer before this body runs, so it is
            // registered here even in design mode. It is the first entry, so Dispose releases it
            // last.
            _disposableControls.Add(_distributionDhwPipesGridList);

            // In design mode the grid is never placed in its panel and the child binding sources
            // stay null. UnsubscribeFromExternalEvents relies on that null to skip detaching.
            if (!Elements.Common.OperationInfoBase.IsInDesignMode)
            {
                AddDistributionDhwPipesGridList();

                // Only the insulation thickness combo is filled here. The efficiency combo already
                // holds its two true/false items from InitializeComponent.
                FillComboBoxes();

                // The child sources are created before the presenter is constructed, so they
                // already exist when the presenter receives this view.
                CreateBindingSources();

                Presenter = new DistributionDhwPresenter(this, ServiceLocator.Container.Resolve<IProjectManager>());
            }
        }

        /// <summary>
        /// Exposes the base class's ComponentInputMode under the name the view interface uses.
        /// </summary>
        public ComponentInputModeType ComponentInputModeType
        {
            get { return ComponentInputMode; }
        }

        /// <summary>
        /// Hands out the concrete grid through its generic list-view interface.
        /// </summary>
        public IGridListViewBase<DistributionDhwPipe> DistributionDhwPipesGridListView
        {
            get { return _distributionDhwPipesGridList; }
        }

        /// <summary>
        /// Binds the link control against the Data child source, not the top-level source. It
        /// therefore needs CreateBindingSources to have run, which does not happen in design mode.
        /// The link gets the same input mode as this view.
        /// </summary>
        public void SetGenerationLibraryItems(IEnumerable<Generation> generationLibraryItems)
        {
            lnk2Generation.Key = "Generation";
            lnk2Generation.ComponentInputModeType = ComponentInputModeType;
            lnk2Generation.SetListItemsAndBinding(generationLibraryItems, _bsDistributionDhwData, "Generation");
        }

        public void EndInitView()
        {
            // This sets the grid's data source and makes all six columns visible.
            // SetColumnsVisibleDistributionDhwPipesGridList below then narrows them to five.
            InitializeDistributionDhwPipesGridList();

            // setup the containers with data bindings and visibility components, do this before overriding
            // the visibility of the components and highlight colours
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();

            // Every Perform call and the column switch run between this suspend and the matching
            // resume, so the layout is recalculated once rather than per control.
            OverallSuspendLayout();

            PerformBindingControlContainer();
            PerformVisibilityComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();

            // This runs after the visibility pass so that the insulation column matches the
            // current detailed-data flag before highlights are applied.
            SetColumnsVisibleDistributionDhwPipesGridList();
            PerformHighlightComponentControlContainer();

            OverallResumeLayout();

            // Subscribing last keeps the ListChanged handlers from firing while the containers are
            // still being applied. Calling EndInitView a second time would attach every handler
            // again.
            SubscribeToExternalEvents();
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup happens only when disposing is true. base.Dispose runs in both
            // cases.
            if (disposing)
            {
                UnsubscribeFromExternalEvents();

                // Nulls are skipped and the list is reversed. In normal mode the order is
                // DetailedInsulationData, CirculationPumps, Data, then the grid: later sources go
                // first, so each is released before the Data source it was built on, and Data
                // before the grid. In design mode only the grid is disposed.
                foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null).Reverse())
                {
                    disposableControl.Dispose();
                }

                // components may be null, hence the null-conditional call.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Maps each of the three binding sources to triples of control, control property and data
        /// member. Check editors bind through PropertyNameChecked and every other editor through
        /// PropertyNameValue. The pipe grid is not listed here because it receives its source
        /// through SetDataSource.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsDistributionDhw, new List<BindingControlSet>
                    {
                        new BindingControlSet(txtName, PropertyNameValue, "Name"),
                        new BindingControlSet(txtDescription, PropertyNameValue, "Description"),
                        new BindingControlSet(colVisualisation, PropertyNameValue, "Colour")
                    }
                },
                {
                    _bsDistributionDhwData, new List<BindingControlSet>
                    {
                        new BindingControlSet(chkHasCirculationLine, PropertyNameChecked, "HasCirculationLine"),
                        new BindingControlSet(cmbEfficiencyBasedOnFlatRate, PropertyNameValue, "EfficiencyBasedOnFlatRate"),
                        new BindingControlSet(chkDetailedInsulationDataIsAvailable, PropertyNameChecked, "DetailedInsulationDataIsAvailable"),
                        new BindingControlSet(cmbInsulationThickness, PropertyNameValue, "InsulationThickness")
                    }
                },
                {
                    _bsCirculationPumps, new List<BindingControlSet>
                    {
                        new BindingControlSet(chkCirculationIsAlwaysOperational, PropertyNameChecked, "CirculationIsAlwaysOperational"),
                        new BindingControlSet(chkHasUserDefinedPower, PropertyNameChecked, "HasUserDefinedPower"),
                        new BindingControlSet(uneCirculationOperationalPeriod, PropertyNameValue, "CirculationOperationalPeriod"),
                        new BindingControlSet(uneUserDefinedPower, PropertyNameValue, "UserDefinedPower"),
                        new BindingControlSet(unePumpPressure, PropertyNameValue, "PumpPressure")
                    }

                }
            };
        }

        /// <summary>
        /// Each entry ties one data member to every control that is shown or hidden with it. For
        /// example, "CirculationOperationalPeriod" toggles its label, its editor and its unit label
        /// together. Hiding "DetailedInsulationDataIsAvailable" also hides the panel that hosts the
        /// pipe grid.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsDistributionDhw, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { lblName, txtName }),
                        new ComponentControlSet("Description", new List<Control> { lblDescription, txtDescription }),
                        new ComponentControlSet("Colour", new List<Control> { lblVisualisation, colVisualisation })
                    }
                },
                {
                    _bsDistributionDhwData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Generation", new List<Control> { lblGeneration, lnk2Generation }),
                        new ComponentControlSet("HasCirculationLine", new List<Control> { chkHasCirculationLine }),
                        new ComponentControlSet("EfficiencyBasedOnFlatRate", new List<Control> { lblEfficiencyBasedOnFlatRate, cmbEfficiencyBasedOnFlatRate }),
                        new ComponentControlSet("DetailedInsulationDataIsAvailable", new List<Control> { chkDetailedInsulationDataIsAvailable, pnlDistributionDhwPipesGridList }),
                        new ComponentControlSet("InsulationThickness", new List<Control> { lblInsulationThickness, cmbInsulationThickness })
                    }
                },
                {
                    _bsCirculationPumps, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("CirculationIsAlwaysOperational", new List<Control> { chkCirculationIsAlwaysOperational }),
                        new ComponentControlSet("HasUserDefinedPower", new List<Control> { chkHasUserDefinedPower }),
                        new ComponentControlSet("CirculationOperationalPeriod", new List<Control> { lblCirculationOperationalPeriod, uneCirculationOperationalPeriod, lblCirculationOperationalPeriodUnit }),
                        new ComponentControlSet("UserDefinedPower", new List<Control> { uneUserDefinedPower, lblUserDefinedPowerUnit }),
                        new ComponentControlSet("PumpPressure", new List<Control> { lblPumpPressure, unePumpPressure, lblPumpPressureUnit })
                    }
                }
            };
        }

        /// <summary>
        /// The three expandable group boxes whose visibility is re-evaluated after each component
        /// visibility pass.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control> { egbDistributionDhwDescription, egbCirculationSystem, egbPipeProperties };
        }

        /// <summary>
        /// Mostly lists labels rather than editors. Check editors are listed themselves. For
        /// "UserDefinedPower" only the unit label is listed, because that member has no caption
        /// label of its own.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsDistributionDhw, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { lblName }),
                        new ComponentControlSet("Description", new List<Control> { lblDescription }),
                        new ComponentControlSet("Colour", new List<Control> { lblVisualisation })
                    }
                },
                {
                    _bsDistributionDhwData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Generation", new List<Control> { lblGeneration }),
                        new ComponentControlSet("HasCirculationLine", new List<Control> { chkHasCirculationLine }),
                        new ComponentControlSet("EfficiencyBasedOnFlatRate", new List<Control> { lblEfficiencyBasedOnFlatRate }),
                        new ComponentControlSet("DetailedInsulationDataIsAvailable", new List<Control> { chkDetailedInsulationDataIsAvailable }),
                        new ComponentControlSet("InsulationThickness", new List<Control> { lblInsulationThickness })
                    }
                },
                {
                    _bsCirculationPumps, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("CirculationIsAlwaysOperational", new List<Control> { chkCirculationIsAlwaysOperational }),
                        new ComponentControlSet("HasUserDefinedPower", new List<Control> { chkHasUserDefinedPower }),
                        new ComponentControlSet("CirculationOperationalPeriod", new List<Control> { lblCirculationOperationalPeriod, lblCirculationOperationalPeriodUnit }),
                        new ComponentControlSet("UserDefinedPower", new List<Control> { lblUserDefinedPowerUnit }),
                        new ComponentControlSet("PumpPressure", new List<Control> { lblPumpPressure, lblPumpPressureUnit })
                    }
                }
            };
        }

        /// <summary>
        /// The grid goes into the UltraPanel's ClientArea, not the panel itself, and fills it
        /// completely.
        /// </summary>
        private void AddDistributionDhwPipesGridList()
        {
            pnlDistributionDhwPipesGridList.ClientArea.Controls.Add(_distributionDhwPipesGridList);
            _distributionDhwPipesGridList.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Loads the combo from the enum with localized captions. The combo's DropDownList style
        /// means only these values can be picked.
        /// </summary>
        private void FillComboBoxes()
        {
            ControlsHelper.BindLocalizedEnum(cmbInsulationThickness, typeof(DistributionDhwInsulationThickness));
        }

        private void CreateBindingSources()
        {
            // The creation order matters: "Data" hangs off the caller's source, and both later
            // sources hang off "Data". Each source is registered so that Dispose releases it.
            _bsDistributionDhwData = new ChildBindingSource(_bsDistributionDhw, "Data");
            _disposableControls.Add(_bsDistributionDhwData);

            _bsCirculationPumps = new ChildBindingSource(_bsDistributionDhwData, "CirculationPumps");
            _disposableControls.Add(_bsCirculationPumps);

            _bsDetailedInsulationData = new ChildBindingSource(_bsDistributionDhwData, "DetailedInsulationData");
            _disposableControls.Add(_bsDetailedInsulationData);
        }

        private void InitializeDistributionDhwPipesGridList()
        {
            // The grid rows come from the "DetailedInsulationData" member of the current Data
            // object.
            _distributionDhwPipesGridList.SetDataSource(_bsDetailedInsulationData);

            // Both insulation thickness columns share one caption. Only one of them stays visible
            // after SetColumnsVisibleDistributionDhwPipesGridList.
            _distributionDhwPipesGridList.SetHeaderCaption(new Dictionary<string, string>
            {
                {"Number", DistributionDhwViewResources.Number},
                {"Length", DistributionDhwViewResources.Length},
                {"ExternalDiameter", DistributionDhwViewResources.ExternalDiameter},
                {"Material", DistributionDhwViewResources.Material},
                {"InsulationThicknessSimple", DistributionDhwViewResources.InsulationThickness},
                {"InsulationThicknessDetailed", DistributionDhwViewResources.InsulationThickness}
            });

            // All six columns are made visible first. This is narrowed once the current
            // detailed-data flag is known.
            var columnsVisible = new List<string> { "Number",  "Length", "ExternalDiameter", "InsulationThicknessSimple", "Material", "InsulationThicknessDetailed" };
            _distributionDhwPipesGridList.SetColumnsVisible(columnsVisible);

            _distributionDhwPipesGridList.SetColumnAsInteger("Number", "nnnn");
            // Length is a double column with the given format and mask strings and the bounds 0.01
            // and 999.99 as passed.
            _distributionDhwPipesGridList.SetColumnDomainValueTypeToDouble("Length", "##0.#0", "nnn.nn", 0.01, 999.99);
            _distributionDhwPipesGridList.SetColumnEnumTypeToDropDownList("ExternalDiameter", typeof(ExternalDiameterType));
            _distributionDhwPipesGridList.SetColumnEnumTypeToDropDownList("InsulationThicknessSimple", typeof(DistributionDhwInsulationThicknessSimple));
            _distributionDhwPipesGridList.SetColumnEnumTypeToDropDownList("Material", typeof(MaterialType));
            _distributionDhwPipesGridList.SetColumnEnumTypeToDropDownList("InsulationThicknessDetailed", typeof(DistributionDhwInsulationThicknessDetailed));

            // Turns on in-grid editing and row selectors, so pipe rows can be edited directly.
            _distributionDhwPipesGridList.EditContent = true;
            _distributionDhwPipesGridList.RowSelectors = true;
        }

        /// <summary>
        /// Shared by the top-level source and the CirculationPumps source. The sender picks which
        /// source's visibility entries are re-applied, and the group boxes are re-evaluated
        /// afterwards.
        /// </summary>
        private void BindingSourceListChanged(object sender, ListChangedEventArgs e)
        {
            OverallSuspendLayout();
            PerformVisibilityComponentControlContainer((BindingSource)sender);
            PerformVisibilityGroupBoxControlContainer();
            OverallResumeLayout();
        }

        /// <summary>
        /// The Data source gets its own handler because a change there can flip
        /// DetailedInsulationDataIsAvailable. That flag decides which insulation column the grid
        /// shows.
        /// </summary>
        private void DistributionDhwDataListChanged(object sender, ListChangedEventArgs e)
        {
            OverallSuspendLayout();
            PerformVisibilityComponentControlContainer(_bsDistributionDhwData);
            PerformVisibilityGroupBoxControlContainer();
            SetColumnsVisibleDistributionDhwPipesGridList();
            OverallResumeLayout();
        }

        private void SetColumnsVisibleDistributionDhwPipesGridList()
        {
            // When the Data source has no current item, the cast yields null and the grid keeps
            // whatever columns it had.
            var distributionDhwData = (DistributionDhwData)_bsDistributionDhwData.Current;
            if (distributionDhwData != null)
            {
                // With the flag true the grid shows Number, Length, ExternalDiameter, Material and
                // InsulationThicknessDetailed. With it false, InsulationThicknessSimple replaces
                // the detailed column. Either way five of the six columns are visible.
                if (distributionDhwData.DetailedInsulationDataIsAvailable)
                {
                    var detailedColumnsVisible = new List<string> { "Number", "Length", "ExternalDiameter", "Material", "InsulationThicknessDetailed" };
                    _distributionDhwPipesGridList.SetColumnsVisible(detailedColumnsVisible);
                }
                else
                {
                    var simpleColumnsVisible = new List<string> { "Number", "Length", "ExternalDiameter", "Material", "InsulationThicknessSimple" };
                    _distributionDhwPipesGridList.SetColumnsVisible(simpleColumnsVisible);
                }
            }
        }

        #region events

        /// <summary>
        /// Supplied by the constructor. The other three are created in CreateBindingSources and
        /// stay null in design mode.
        /// </summary>
        private readonly BindingSource _bsDistributionDhw;
        private BindingSource _bsCirculationPumps;
        private BindingSource _bsDetailedInsulationData;
        private BindingSource _bsDistributionDhwData;

        /// <summary>
        /// Only three sources are watched. ListChanged on DetailedInsulationData does not trigger
        /// any visibility update here.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            _bsDistributionDhw.ListChanged += BindingSourceListChanged;
            _bsCirculationPumps.ListChanged += BindingSourceListChanged;
            _bsDistributionDhwData.ListChanged += DistributionDhwDataListChanged;
        }

        /// <summary>
        /// One null check covers all three child sources because CreateBindingSources creates them
        /// together.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            // In the designer the child sources are never created.
            if (_bsDistributionDhwData == null)
            {
                return;
            }

            _bsDistributionDhw.ListChanged -= BindingSourceListChanged;
            _bsCirculationPumps.ListChanged -= BindingSourceListChanged;
            _bsDistributionDhwData.ListChanged -= DistributionDhwDataListChanged;
        }

        /// <summary>
        /// Filled by the constructor and CreateBindingSources, then released in reverse order by
        /// Dispose.
        /// </summary>
        private readonly IList<IDisposable> _disposableControls = new List<IDisposable>();

        /// <summary>
        /// These controls are declared here but created, configured and placed in
        /// InitializeComponent.
        /// </summary>
        private SelectOnTabNumericEditor uneUserDefinedPower;

        private SelectOnTabNumericEditor unePumpPressure;

        private Infragistics.Win.Misc.UltraLabel lblPumpPressureUnit;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasCirculationLine;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCirculationIsAlwaysOperational;

        private Infragistics.Win.Misc.UltraLabel lblCirculationOperationalPeriodUnit;

        private Infragistics.Win.Misc.UltraLabel lblUserDefinedPowerUnit;

        private Infragistics.Win.Misc.UltraExpandableGroupBox egbPipeProperties;

        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpPipeProperties;

        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblPipeProperties;

        private Infragistics.Win.Misc.UltraLabel lblInsulationThickness;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDetailedInsulationDataIsAvailable;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbInsulationThickness;

        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasUserDefinedPower;

        private Infragistics.Win.Misc.UltraLabel lblGeneration;

        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEfficiencyBasedOnFlatRate;

        private Infragistics.Win.Misc.UltraLabel lblEfficiencyBasedOnFlatRate;

        private Link2ViewUserControl lnk2Generation;

        private Infragistics.Win.Misc.UltraPanel pnlDistributionDhwPipesGridList;
        /// <summary>
        /// Created at field initialization, before InitializeComponent runs. It exists even in
        /// design mode, though it is only added to its panel outside design mode.
        /// </summary>
        private readonly GridListTControl<DistributionDhwPipe> _distributionDhwPipesGridList = new GridListTControl<DistributionDhwPipe>();

        #endregion events
    }
}
