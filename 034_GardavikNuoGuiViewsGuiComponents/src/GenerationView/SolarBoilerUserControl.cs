/*
 * A solar boiler editor view that binds a group of designer-built controls to one shared binding
 * source, _bsSolarBoiler. The constructor stores that source, fills three enum combos and creates
 * a SolarBoilerPresenter, skipping the last two steps in design mode. EndInitView then builds
 * dictionaries keyed by _bsSolarBoiler that map data property names to controls for binding,
 * visibility, enabling and highlighting, and applies them while layout is suspended. UpdateAll
 * decides from the current SolarBoilerData whether the group box is shown at all. The dictionaries
 * must be built before any Perform method reads them.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    using Gardavik.Elements.Common;

    using DomainModel.ProjectModel.EmissionModel;

    using Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Library;

    using Presenters.GuiComponents.GenerationView;
    using Presenters.Library;
    using Gardavik.NuoGui.DomainModel.Library.Collections;

    /// <summary>
    /// Class for SolarBoilerUserControl .
    /// </summary>
    public partial class SolarBoilerUserControl : BindingUserControl, ISolarBoilerView, Gardavik.Elements.Presenters.IView
    {
        #region Member variables

        /// <summary>
        /// Binding source for solar boiler.
        /// </summary>
        private readonly BindingSource _bsSolarBoiler;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="SolarBoilerUserControl"/> class.
        /// </summary>
        /// <param name="bsSolarBoiler">Binding source for solar boiler.</param>
        /// <param name="componentInputModeType">The component input mode type.</param>
        public SolarBoilerUserControl(BindingSource bsSolarBoiler, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            // Runs first because every control field used below, including those in the Compose
            // methods, is created inside InitializeComponent.
            this.InitializeComponent();

            // Kept for the life of the control: it is the key of each container dictionary and the
            // source that the solar collector link binds to.
            this._bsSolarBoiler = bsSolarBoiler;

            // In design mode the combos stay unfilled, no project manager is resolved and no
            // presenter is assigned.
            if (!OperationInfoBase.IsInDesignMode)
            {
                // Only the three enum combos are filled here; the two flat-rate combos already get
                // their true and false items in InitializeComponent.
                FillComboBoxes();
                // The project manager comes from the service locator container rather than from a
                // constructor parameter.
                var projectManager = Gardavik.Elements.Common.ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Interfaces.IProjectManager>();
                // The presenter is given this view and the project manager, and is assigned to the
                // inherited Presenter property.
                this.Presenter = new SolarBoilerPresenter(this, projectManager);
            }
        }

        /// <summary>
        /// Gets the component input mode type.
        /// </summary>
        public ComponentInputModeType ComponentInputModeType
        {
            get
            {
                // Read-only alias for the inherited ComponentInputMode; the link control below
                // receives this value.
                return this.ComponentInputMode;
            }
        }

        #region Interface member implementations

        /// <summary>
        /// Sets the solar collector library items.
        /// </summary>
        /// <param name="solarCollectorLibrary">The solar collector library.</param>
        public void SetSolarCollectorLibraryItems(IAssociationCollection<SolarCollector> solarCollectorLibrary)
        {
            // The link control is keyed and bound by the same member name, "SolarCollector".
            this.lnk2SolarCollector.Key = "SolarCollector";
            // Passes this view's input mode on, so the link uses the same mode as the rest of the
            // control.
            this.lnk2SolarCollector.ComponentInputModeType = this.ComponentInputModeType;
            // Fills the link with the library items and binds its selection to the SolarCollector
            // member of the current item in _bsSolarBoiler.
            this.lnk2SolarCollector.SetListItemsAndBinding(solarCollectorLibrary, this._bsSolarBoiler, "SolarCollector");
        }

        #endregion

        /// <summary>
        /// Ends the initialization of the view.
        /// </summary>
        public void EndInitView()
        {
            // The five Compose calls only build dictionaries and touch no controls, so they run
            // before layout is suspended; the Perform calls below would find nothing to apply
            // without them.
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeEnabledComponentControlContainer();
            ComposeHighlightComponentControlContainer();

            // Suspending layout keeps the many binding and visibility changes from triggering a
            // relayout for each control.
            this.OverallSuspendLayout();

            // Binding is done before UpdateAll, so visibility and enabling are worked out with the
            // controls already bound.
            PerformBindingControlContainer();
            UpdateAll();
            // Highlighting comes last and works only on labels and check boxes, as set up in
            // ComposeHighlightComponentControlContainer.
            PerformHighlightComponentControlContainer();

            // One relayout at the end picks up all the changes made while layout was suspended.
            this.OverallResumeLayout();
        }

        /// <summary>
        /// Composes the binding control container.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            // Nine controls are bound and no labels. Combos and numeric editors bind through
            // PropertyNameValue, check editors through PropertyNameChecked. The flat-rate combos
            // bind boolean values, because their items carry DataValue true or false.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsSolarBoiler, new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbReheatingType, PropertyNameValue, "ReheatingType"),
                        new BindingControlSet(cmbCalculationMethod, PropertyNameValue, "CalculationMethod"),
                        new BindingControlSet(cmbReheatingOperationMode, PropertyNameValue, "ReheatingOperationMode"),
                        new BindingControlSet(chkCompliesToSolarLabel, PropertyNameChecked, "CompliesToSolarLabel"),
                        new BindingControlSet(chkPipesAreInsulated, PropertyNameChecked, "PipesAreInsulated"),
                        new BindingControlSet(cmbEnergyEmissionBasedOnFlatRate, PropertyNameValue, "EnergyEmissionBasedOnFlatRate"),
                        new BindingControlSet(uneEnergyEmission, PropertyNameValue, "EnergyEmission"),
                        new BindingControlSet(uneEnergyContributionHeatStorage, PropertyNameValue, "EnergyContributionHeatStorage"),
                        new BindingControlSet(cmbEnergyContributionBasedOnFlatRate, PropertyNameValue, "EnergyContributionBasedOnFlatRate")                    
                    }
                }
            };
        }

        /// <summary>
        /// Composes the visibility component control container.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            // Each set names a data property and the controls shown or hidden together with it, so
            // a label, its editor and any unit label always appear or disappear as one group.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsSolarBoiler, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("ReheatingType", new List<Control>
                        {
                            this.lblReheatingType,
                            this.cmbReheatingType
                        }),
                        new ComponentControlSet("CalculationMethod", new List<Control>
                        {
                            this.lblCalculationMethod,
                            this.cmbCalculationMethod
                        }),
                        new ComponentControlSet("ReheatingOperationMode", new List<Control>
                        {
                            this.lblReheatingOperationMode,
                            this.cmbReheatingOperationMode
                        }),
                        new ComponentControlSet("CompliesToSolarLabel", new List<Control>
                        {
                            this.chkCompliesToSolarLabel
                        }),
                        new ComponentControlSet("PipesAreInsulated", new List<Control>
                        {
                            this.chkPipesAreInsulated
                        }),
                        new ComponentControlSet("EnergyEmissionBasedOnFlatRate", new List<Control>
                        {
                            this.lblEnergyEmissionBasedOnFlatRate,
                            this.cmbEnergyEmissionBasedOnFlatRate
                        }),
                        new ComponentControlSet("EnergyEmission", new List<Control>
                        {
                            this.lblEnergyEmission,
                            this.uneEnergyEmission,
                            this.lblEnergyEmissionUnit
                        }),
                        new ComponentControlSet("EnergyContributionHeatStorage", new List<Control>
                        {
                            this.lblEnergyContributionHeatStorage,
                            this.uneEnergyContributionHeatStorage,
                            this.lblEnergyContributionHeatStorageUnit
                        }),
                        new ComponentControlSet("EnergyContributionBasedOnFlatRate", new List<Control>
                        {
                            this.lblEnergyContributionBasedOnFlatRate,
                            this.cmbEnergyContributionBasedOnFlatRate
                        }),                        
                    }
                }
            };
        }

        /// <summary>
        /// Composes the visibility group box control container.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            // Holds the whole expandable group box, so the entire section can be shown or hidden
            // apart from the single fields.
            VisibilityGroupBoxControlContainer = new List<Control>
            {
                this.egbSolarBoiler
            };
        }

        /// <summary>
        /// Composes the enabled component control container.
        /// </summary>
        protected override void ComposeEnabledComponentControlContainer()
        {
            // Only the calculation method combo is switched between enabled and disabled; its
            // label is not in the set and keeps its state.
            EnabledComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsSolarBoiler, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("CalculationMethod", new List<Control>
                        {
                            this.cmbCalculationMethod
                        })
                    }
                }
            };
        }

        /// <summary>
        /// Composes the highlight component control container.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            // Highlighting targets labels, unit labels and check boxes, never the combos or
            // numeric editors, so an editor's own look stays unchanged.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsSolarBoiler, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("ReheatingType", new List<Control>
                        {
                            this.lblReheatingType,
                        }),
                        new ComponentControlSet("CalculationMethod", new List<Control>
                        {
                            this.lblCalculationMethod,
                        }),
                        new ComponentControlSet("ReheatingOperationMode", new List<Control>
                        {
                            this.lblReheatingOperationMode,
                        }),
                        new ComponentControlSet("CompliesToSolarLabel", new List<Control>
                        {
                            this.chkCompliesToSolarLabel,
                        }),
                        new ComponentControlSet("PipesAreInsulated", new List<Control>
                        {
                            this.chkPipesAreInsulated,
                        }),
                        new ComponentControlSet("EnergyEmissionBasedOnFlatRate", new List<Control>
                        {
                            this.lblEnergyEmissionBasedOnFlatRate,
                        }),
                        new ComponentControlSet("EnergyEmission", new List<Control>
                        {
                            this.lblEnergyEmission,
                            this.lblEnergyEmissionUnit,
                        }),
                        new ComponentControlSet("EnergyContributionHeatStorage", new List<Control>
                        {
                            this.lblEnergyContributionHeatStorage,
                            this.lblEnergyContributionHeatStorageUnit,
                        }),
                        new ComponentControlSet("EnergyContributionBasedOnFlatRate", new List<Control>
                        {
                            this.lblEnergyContributionBasedOnFlatRate,
                        }),
                    }
                }
            };
        }

        /// <summary>
        /// Updates all, consider that this can be called multiple times.
        /// </summary>
        public override void UpdateAll()
        {
            // Current is null when the binding source is empty; because this is an explicit cast,
            // an item of any other type throws InvalidCastException.
            var solarBoilerData = (SolarBoilerData)_bsSolarBoiler.Current;
            // The null test comes first so that GeneratorData is never read on an empty source;
            // relevance is decided from the licensed and active modules.
            if (solarBoilerData != null && solarBoilerData.GeneratorData.SolarEnergySystemDataIsRelevant(LicensedAndActiveModules))
            {
                // Per-field visibility and enabling are applied before the group box visibility,
                // so the box appears with its fields already arranged.
                PerformVisibilityComponentControlContainer();
                PerformEnabledComponentControlContainer();
                PerformVisibilityGroupBoxControlContainer();
            }
            else
            {
                // Only the group box is hidden here; the inner controls keep whatever visibility
                // and enabled state they had from an earlier call.
                this.egbSolarBoiler.Visible = false;
            }
        }

        /// <summary>
        /// Fills the combo boxes.
        /// </summary>
        private void FillComboBoxes()
        {
            // Each of the three combos is bound to its own enum type through
            // ControlsHelper.BindLocalizedEnum, which is also what fills the combo.
            ControlsHelper.BindLocalizedEnum(cmbReheatingType, typeof(SolarBoilerReheatingType));
            ControlsHelper.BindLocalizedEnum(cmbCalculationMethod, typeof(SolarBoilerCalculationMethod));
            ControlsHelper.BindLocalizedEnum(cmbReheatingOperationMode, typeof(SolarBoilerReheatingOperationMode));
        }
    }
}
