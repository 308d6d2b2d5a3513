/*
 * A Windows Forms panel for editing one storage tank record through a BindingSource that the
 * caller supplies. The constructor builds the designer layout, fills the location list and creates
 * a presenter. A later EndInitView call builds four lookup tables, all keyed on the same binding
 * source and its member names: data bindings, which controls are shown per property, the enclosing
 * group box, and which controls get highlighted. It then applies them inside one suspended layout
 * pass. UpdateAll hides the whole group box unless the current tank's solar data counts as
 * relevant for the licensed modules.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    public partial class StorageTankUserControl : BindingUserControl, IStorageTankView
    {
        #region Fields

        /// <summary>
        /// Binding source for the edited tank; it is the single key in the binding, visibility and
        /// highlight dictionaries, so every row below reads the same current object.
        /// </summary>
        readonly BindingSource _bsStorageTank;

        #endregion

        #region Constructors

        public StorageTankUserControl(BindingSource bsStorageTank, ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            InitializeComponent();

            _bsStorageTank = bsStorageTank;

            // In design mode the combo is not filled and no presenter is created, so only the
            // designer layout exists.
            if (!Elements.Common.OperationInfoBase.IsInDesignMode)
            {
                FillComboBoxes();
                
                // Created after the combo is filled, so the location list already holds its items
                // when the presenter starts.
                Presenter = new StorageTankPresenter(this);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Needs to be called after construction. The Compose calls assign the containers before
        /// any Perform call runs, and layout stays suspended from binding through highlighting so
        /// the control is laid out once.
        /// </summary>
        public void EndInitView()
        {
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();

            OverallSuspendLayout();
            
            PerformBindingControlContainer();
            UpdateAll();

            PerformHighlightComponentControlContainer();
            OverallResumeLayout();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Each entry links a control, the control property to bind and a member name on the
        /// current tank. The check box binds its checked state; the combo and numeric editors bind
        /// their value.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsStorageTank,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(chkHasUserDefinedHeatTransferCoefficient, PropertyNameChecked, "HasUserDefinedHeatTransferCoefficient"),
                        new BindingControlSet(uneUserDefinedHeatTransferCoefficient, PropertyNameValue, "UserDefinedHeatTransferCoefficient"),

                        new BindingControlSet(cmbLocation, PropertyNameValue, "Location"),

                        new BindingControlSet(uneVolume, PropertyNameValue, "Volume"),
                        new BindingControlSet(uneVolumeUsedForReheating, PropertyNameValue, "VolumeUsedForReheating"),
                        new BindingControlSet(uneAreaWithoutInsulation, PropertyNameValue, "AreaWithoutInsulation"),
                        new BindingControlSet(uneInsulationThickness, PropertyNameValue, "InsulationThickness"),
                        new BindingControlSet(uneInsulationLambda, PropertyNameValue, "InsulationLambda")
                    }
                }
            };
        }

        /// <summary>
        /// Groups each member name with the controls that appear or disappear together: the caption
        /// label, the editor and, where there is one, the unit label. The check box row has no
        /// label of its own.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsStorageTank,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("HasUserDefinedHeatTransferCoefficient", new List<Control>{ chkHasUserDefinedHeatTransferCoefficient }),
                        new ComponentControlSet("UserDefinedHeatTransferCoefficient", new List<Control>{ uneUserDefinedHeatTransferCoefficient, lblUserDefinedHeatTransferCoefficientUnit }),

                        new ComponentControlSet("Location", new List<Control>{ lblLocation, cmbLocation }),

                        new ComponentControlSet("Volume", new List<Control>{ lblVolume, uneVolume, lblVolumeUnit }),
                        new ComponentControlSet("VolumeUsedForReheating", new List<Control>{ lblVolumeUsedForReheating, uneVolumeUsedForReheating, lblVolumeUsedForReheatingUnit }),
                        new ComponentControlSet("AreaWithoutInsulation", new List<Control>{ lblAreaWithoutInsulation, uneAreaWithoutInsulation, lblAreaWithoutInsulationUnit }),
                        new ComponentControlSet("InsulationThickness", new List<Control>{ lblInsulationThickness, uneInsulationThickness, lblInsulationThicknessUnit }),
                        new ComponentControlSet("InsulationLambda", new List<Control>{ lblInsulationLambda, uneInsulationLambda, lblInsulationLambdaUnit })
                    }
                }
            };
        }

        /// <summary>
        /// The group box is tracked separately so the whole section can be shown or hidden as one.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control>
            {
                egbStorageTank
            };
        }

        /// <summary>
        /// Unlike the visibility table, this one lists only labels for each member (the check box
        /// is the one editor listed), so highlighting marks captions and units rather than input
        /// fields.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsStorageTank,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("HasUserDefinedHeatTransferCoefficient", new List<Control>{ chkHasUserDefinedHeatTransferCoefficient }),
                        new ComponentControlSet("UserDefinedHeatTransferCoefficient", new List<Control>{ lblUserDefinedHeatTransferCoefficientUnit }),

                        new ComponentControlSet("Location", new List<Control>{ lblLocation }),

                        new ComponentControlSet("Volume", new List<Control>{ lblVolume, lblVolumeUnit }),
                        new ComponentControlSet("VolumeUsedForReheating", new List<Control>{ lblVolumeUsedForReheating, lblVolumeUsedForReheatingUnit }),
                        new ComponentControlSet("AreaWithoutInsulation", new List<Control>{ lblAreaWithoutInsulation, lblAreaWithoutInsulationUnit }),
                        new ComponentControlSet("InsulationThickness", new List<Control>{ lblInsulationThickness, lblInsulationThicknessUnit }),
                        new ComponentControlSet("InsulationLambda", new List<Control>{ lblInsulationLambda, lblInsulationLambdaUnit })
                    }
                }
            };
        }

        /// <summary>
        /// If Current is null, or the tank's solar boiler generator data is not relevant for the
        /// licensed and active modules, the group box is hidden and the per-field visibility is not
        /// recalculated. Otherwise field visibility is applied first, then group box visibility.
        /// </summary>
        public override void UpdateAll()
        {
            var storageTank = (StorageTank)_bsStorageTank.Current;
            if (storageTank != null && storageTank.SolarBoiler.GeneratorData.SolarEnergySystemDataIsRelevant(LicensedAndActiveModules))
            {
                PerformVisibilityComponentControlContainer();
                PerformVisibilityGroupBoxControlContainer();
            }
            else
                egbStorageTank.Visible = false;
        }

        /// <summary>
        /// The location combo is filled with localized StorageTankLocation values; its DropDownList
        /// style allows only those items.
        /// </summary>
        void FillComboBoxes()
        {
            cmbLocation.BindLocalizedEnum(typeof(StorageTankLocation));
        }

        #endregion
    }
}
