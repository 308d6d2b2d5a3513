/*
 * Windows Forms view for an indirect collective domestic hot water system, with one checkbox and
 * one insulation-thickness dropdown tied to a single BindingSource. The constructor fills the
 * dropdown and creates the presenter, both skipped in design mode. EndInitView must then be
 * called: it builds the binding, visibility, enabled and highlight maps, and applies binding,
 * UpdateAll and highlighting inside one suspended-layout block. UpdateAll shows or hides the whole
 * group box from the current system's generator data.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
	public partial class IndirectCollectiveDhwUserControl : BindingUserControl, IIndirectCollectiveDhwView
	{
	    /// <summary>
	    /// The one source every container below is keyed on; UpdateAll reads its Current item as an
	    /// IndirectCollectiveDhwSystem.
	    /// </summary>
	    private readonly BindingSource _bsIndirectCollectiveDhw;

		public IndirectCollectiveDhwUserControl(BindingSource bsIndirectCollectiveDhw, ComponentInputModeType componentInputModeType)
			: base(componentInputModeType)
		{
			InitializeComponent();
		    _bsIndirectCollectiveDhw = bsIndirectCollectiveDhw;

            // In design mode the dropdown stays empty and no presenter is created.
            if (!Gardavik.Elements.Common.OperationInfoBase.IsInDesignMode)
            {
                FillComboBoxes();
                Presenter = new IndirectCollectiveDhwPresenter(this);
            }
        }

	    public void EndInitView()
	    {
            // Bind the controls to the properties.
            // Call this function BEFORE UpdateAll and OverallSuspendLayout!
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeEnabledComponentControlContainer();
            ComposeHighlightComponentControlContainer();

            // Keep any new apply step inside this suspend/resume pair, after the Compose calls
            // above.
            OverallSuspendLayout();
            {
                PerformBindingControlContainer();
                UpdateAll();
                PerformHighlightComponentControlContainer();
            }
            OverallResumeLayout();
        }

	    protected override void ComposeBindingControlContainer()
	    {
	        // Each set links a control property to a property of the current item by name string,
	        // so the strings must match the domain properties exactly; they are
	        // "EfficiencyBasedOnFlatRate", not the checkbox field's spelling.
	        BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
	            {
	                {
                        _bsIndirectCollectiveDhw, new List<BindingControlSet>
                        {
                            new BindingControlSet(chkEfficiencyBasedOnFlateRate, PropertyNameChecked, "EfficiencyBasedOnFlatRate")
                            , new BindingControlSet(cmbSystemInsulationThickness, PropertyNameValue, "SystemInsulationThickness")
                        }
                    }
	            };
	    }

	    protected override void ComposeVisibilityComponentControlContainer()
	    {
	        // The label and dropdown share one entry, so they appear and disappear together.
	        VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
	            {
	                {
                        _bsIndirectCollectiveDhw, new List<ComponentControlSet>
                        {
                            new ComponentControlSet("EfficiencyBasedOnFlatRate", new List <Control> { chkEfficiencyBasedOnFlateRate })
                           ,new ComponentControlSet("SystemInsulationThickness", new List <Control> { lblSystemInsulationThickness, cmbSystemInsulationThickness })
                        }
                    }
	            };
	    }

        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control>
                {
                    egbIndirectCollectiveDhw
                };
        }

        protected override void ComposeEnabledComponentControlContainer()
        {
            // Only the checkbox has an enabled rule; the dropdown's enabled state is not set here.
            EnabledComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
                  {
                      {
                          _bsIndirectCollectiveDhw, new List<ComponentControlSet>
						    {
                                new ComponentControlSet("EfficiencyBasedOnFlatRate", new List <Control> { chkEfficiencyBasedOnFlateRate })
                            }
                      }
                  };
        }

        protected override void ComposeHighlightComponentControlContainer()
        {
            // For insulation thickness only the label is highlighted, not the dropdown.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
                {
                    {
                        _bsIndirectCollectiveDhw, new List<ComponentControlSet>
                        {
                            new ComponentControlSet("EfficiencyBasedOnFlatRate", new List <Control> { chkEfficiencyBasedOnFlateRate }),
                           new ComponentControlSet("SystemInsulationThickness", new List <Control> { lblSystemInsulationThickness })
                        }
                    }
                };
        }

        public override void UpdateAll()
        {
            // An empty source gives null here; a Current of another type throws an
            // InvalidCastException.
            var indirectCollectiveDhwSystem = (IndirectCollectiveDhwSystem)_bsIndirectCollectiveDhw.Current;
                
	        // GeneratorData is cast directly, so generator data of another type throws rather than
	        // hiding the group.
	        if (indirectCollectiveDhwSystem != null && ((DomesticHotWaterGeneratorData)indirectCollectiveDhwSystem.GeneratorData).HasIndirectCollectiveDhw)
            {
                PerformVisibilityComponentControlContainer();
                PerformEnabledComponentControlContainer();
                PerformVisibilityGroupBoxControlContainer();
            }
            else
            {
                // Only the group box is hidden; the visibility and enabled states of the controls
                // inside keep whatever was last applied.
                egbIndirectCollectiveDhw.Visible = false;
            }
        }

        private void FillComboBoxes()
	    {
            // Entries come from the localized DistributionDhwInsulationThickness values; with the
            // DropDownList style the user can pick only these.
            cmbSystemInsulationThickness.BindLocalizedEnum(typeof(DistributionDhwInsulationThickness));
	    }
	}
}
