/*
 * Edits one solar collector in a WinForms user control whose designer-built editors are data-bound
 * to a binding source supplied by the caller and to three child sources built from it. The
 * constructor fills the enum combo boxes, builds the child chain (Data, with Geometry and
 * PvtSystem beneath Data) and attaches a SolarCollectorPresenter. EndInitView must be called
 * afterwards: it composes the binding, visibility, group-box and highlight containers, applies
 * them between OverallSuspendLayout and OverallResumeLayout, and only then subscribes to
 * ListChanged. Each later ListChanged from the four sources reapplies visibility for that source
 * and for the group boxes. Dispose detaches those handlers before it disposes the child sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.SolarCollectorView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.GuiComponents.SolarCollectorView
{
    /// <summary>
    /// Form view of a solar collector
    /// </summary>
    public partial class SolarCollectorUserControl : BindingUserControl, ISolarCollectorView
    {
        #region Fields

        /// <summary>
        /// Owned by the caller: it is never added to _disposableControls, so this control does not
        /// dispose it.
        /// </summary>
        private readonly BindingSource _bsSolarCollector;
        /// <summary>
        /// Bound to the PvtSystem member of _bsSolarCollectorData. Like the next two fields it is
        /// set in CreateBindingSources rather than the constructor body, so it cannot be readonly,
        /// and it stays null in design mode.
        /// </summary>
        private BindingSource _bsPhotoVoltaicThermalData;
        /// <summary>
        /// Middle of the chain: it is a child of _bsSolarCollector through "Data" and the parent of
        /// both the geometry and the PVT sources.
        /// </summary>
        private BindingSource _bsSolarCollectorData;
        private BindingSource _bsSolarCollectorGeometry;
        /// <summary>
        /// Holds the child binding sources in creation order so that Dispose can release them in
        /// reverse.
        /// </summary>
        private readonly IList<IDisposable> _disposableControls = new List<IDisposable>();

        #endregion

        #region Construction and Initializarion

        /// <summary>
        /// Form view of a solar collector
        /// </summary>
        /// <param name="bsSolarCollector">The binding source of the solar collector</param>
        /// <param name="componentInputModeType">The input mode type of this component according to the function of this view</param>
        public SolarCollectorUserControl(BindingSource bsSolarCollector, ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            // Must run first, because FillComboBoxes and the compose methods use the editors it
            // creates.
            InitializeComponent();
            _bsSolarCollector = bsSolarCollector;

            // In the designer no combo items, child sources or presenter are created, so the three
            // child binding source fields stay null.
            if (!OperationInfoBase.IsInDesignMode)
            {
                // The combos get their item lists here, before EndInitView binds their values to
                // Type, Cover, PhotoVoltaicType and VentilationType.
                FillComboBoxes();
                // The child sources must exist before EndInitView, because its dictionaries use
                // them as keys.
                CreateBindingSources();
                Presenter = new SolarCollectorPresenter(this);
            }
        }

        /// <summary>
        /// Finishes the initialization of the presenter (for example databinding).
        /// </summary>
        public void EndInitView()
        {
            // Precondition: the constructor ran outside design mode. The binding source fields are
            // dictionary keys in three of the compose methods, and a null key makes a Dictionary
            // initializer throw ArgumentNullException.
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();

            // apply the compositions within a suspended layout
            OverallSuspendLayout();
            // Runs only after all four containers have been assigned by the compose calls above,
            // so these two blocks keep this order.
            PerformBindingControlContainer();
            PerformVisibilityComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();
            PerformHighlightComponentControlContainer();
            OverallResumeLayout();

            // Subscribed last, so ListChanged events raised while the containers are applied above
            // do not reach BindingSourceListChanged. Each call adds the four handlers again, so
            // EndInitView is meant to be called once.
            SubscribeToExternalEvents();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true. Otherwise only the base class is
            // called.
            if (disposing)
            {
                // The handlers come off first, while every binding source is still intact.
                UnsubscribeFromExternalEvents();

                // Where skips null entries. Reverse disposes PvtSystem, then Geometry, then Data,
                // so each child goes before the parent it was built on.
                foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null).Reverse())
                    disposableControl.Dispose();

                // The null-conditional call is there because the designer initialises components
                // to null.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region label composition

        /// <summary>
        /// Composes the BindingControlContainer property.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            // Maps each binding source to the editors bound to its members. Check editors bind
            // through PropertyNameChecked and all others through PropertyNameValue. The designer
            // limits the bound numeric editors: for example OrientationFromNorth runs from 0 to
            // 359, SlopeFromVertical from 0 to 90, ShadingReductionFactor from 0 to 1 with mask
            // n.nn, and PanelPercentage from 0 to 100. Member names are strings, so the compiler
            // does not catch a renamed model property.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsSolarCollector, new List<BindingControlSet>
                    {
                        new BindingControlSet(txtName, PropertyNameValue, "Name"), new BindingControlSet(txtDescription, PropertyNameValue, "Description"),
                        new BindingControlSet(colVisualisation, PropertyNameValue, "Colour")
                    }
                },
                {
                    _bsSolarCollectorGeometry, new List<BindingControlSet>
                    {
                        new BindingControlSet(uneArea, PropertyNameValue, "Area"), new BindingControlSet(uneOrientationFromNorth, PropertyNameValue, "OrientationFromNorth"),
                        new BindingControlSet(uneSlopeFromVertical, PropertyNameValue, "SlopeFromVertical"), new BindingControlSet(uneShadingReductionFactor, PropertyNameValue, "ShadingReductionFactor")
                    }
                },
                {
                    _bsSolarCollectorData, new List<BindingControlSet>
                    {
                        new BindingControlSet(chkIsSpectrallySelective, PropertyNameChecked, "IsSpectrallySelective"), new BindingControlSet(chkIsPVTSystem, PropertyNameChecked, "IsPvtSystem"),
                        new BindingControlSet(cmbType, PropertyNameValue, "Type"), new BindingControlSet(cmbCover, PropertyNameValue, "Cover")
                    }
                },
                {
                    _bsPhotoVoltaicThermalData, new List<BindingControlSet>
                    {
                        new BindingControlSet(unePanelPercentage, PropertyNameValue, "PanelPercentage"), new BindingControlSet(chkHasUserDefinedPeakPower, PropertyNameChecked, "HasUserDefinedPeakPower"),
                        new BindingControlSet(cmbPhotoVoltaicType, PropertyNameValue, "PhotoVoltaicType"), new BindingControlSet(uneUserDefinedPeakPower, PropertyNameValue, "UserDefinedPeakPower"),
                        new BindingControlSet(chkHasUserDefinedReductionFraction, PropertyNameChecked, "HasUserDefinedReductionFraction"), new BindingControlSet(cmbVentilationType, PropertyNameValue, "VentilationType"),
                        new BindingControlSet(uneUserDefinedReductionFraction, PropertyNameValue, "UserDefinedReductionFraction")
                    }
                }
            };
        }

        #endregion

        #region visibility component composition

        /// <summary>
        /// For each model member, groups the controls that share its visibility, keyed by the same
        /// four binding sources and member names as the bindings.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            // A typical set is caption label, editor and unit label, so Area gives lblArea,
            // uneArea and lblAreaUnit. Check editors form a set on their own because they have no
            // separate label.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsSolarCollector, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { lblName, txtName }),
                        new ComponentControlSet("Description", new List<Control> { lblDescription, txtDescription }),
                        new ComponentControlSet("Colour", new List<Control> { lblVisualisation, colVisualisation })
                    }
                },
                {
                    _bsSolarCollectorData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("IsSpectrallySelective", new List<Control> { chkIsSpectrallySelective }),
                        new ComponentControlSet("IsPvtSystem", new List<Control> { chkIsPVTSystem }),
                        new ComponentControlSet("Type", new List<Control> { lblType, cmbType }),
                        new ComponentControlSet("Cover", new List<Control> { lblCover, cmbCover })
                    }
                },
                {
                    _bsSolarCollectorGeometry, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Area", new List<Control> { lblArea, uneArea, lblAreaUnit }),
                        new ComponentControlSet("OrientationFromNorth", new List<Control> { lblOrientationFromNorth, uneOrientationFromNorth, lblOrientationFromNorthUnit }),
                        new ComponentControlSet("SlopeFromVertical", new List<Control> { lblSlopeFromVertical, uneSlopeFromVertical, lblSlopeFromVerticalUnit }),
                        new ComponentControlSet("ShadingReductionFactor", new List<Control> { lblShadingReductionFactor, uneShadingReductionFactor, lblShadingReductionFactorUnit })
                    }
                },
                {
                    _bsPhotoVoltaicThermalData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("PanelPercentage", new List<Control> { lblPanelPercentage, unePanelPercentage, lblPanelPercentageUnit }),
                        new ComponentControlSet("HasUserDefinedPeakPower", new List<Control> { chkHasUserDefinedPeakPower }),
                        new ComponentControlSet("PhotoVoltaicType", new List<Control> { lblPhotoVoltaicType, cmbPhotoVoltaicType }),
                        new ComponentControlSet("UserDefinedPeakPower", new List<Control> { lblUserDefinedPeakPower, uneUserDefinedPeakPower, lblUserDefinedPeakPowerUnit }),
                        new ComponentControlSet("HasUserDefinedReductionFraction", new List<Control> { chkHasUserDefinedReductionFraction }),
                        new ComponentControlSet("VentilationType", new List<Control> { lblVentilationType, cmbVentilationType }),
                        new ComponentControlSet("UserDefinedReductionFraction", new List<Control> { lblUserDefinedReductionFraction, uneUserDefinedReductionFraction, lblUserDefinedReductionFractionUnit })
                    }
                }
            };
        }
        #endregion

        #region visibility groupbox composition

        /// <summary>
        /// Lists the four expandable group boxes whose visibility is applied as a whole, after the
        /// per-member visibility.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control>
            {
                egbDescription,
                egbPVT,
                egbDimensions,
                egbProperties
            };
        }
        #endregion

        #region highlight component composition

        /// <summary>
        /// Uses the same keys and member names as the visibility container, but each set holds only
        /// captions: labels and unit labels, or the check editor itself where it carries its own
        /// text. The value editors are left out, so only the captions are highlighted.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsSolarCollector, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { lblName }),
                        new ComponentControlSet("Description", new List<Control> { lblDescription }),
                        new ComponentControlSet("Colour", new List<Control> { lblVisualisation }),
                    }
                },
                {
                    _bsSolarCollectorData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("IsSpectrallySelective", new List<Control> { chkIsSpectrallySelective }),
                        new ComponentControlSet("IsPvtSystem", new List<Control> { chkIsPVTSystem }),
                        new ComponentControlSet("Type", new List<Control> { lblType }),
                        new ComponentControlSet("Cover", new List<Control> { lblCover })
                    }
                },
                {
                    _bsSolarCollectorGeometry, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Area", new List<Control> { lblArea, lblAreaUnit }),
                        new ComponentControlSet("OrientationFromNorth", new List<Control> { lblOrientationFromNorth, lblOrientationFromNorthUnit }),
                        new ComponentControlSet("SlopeFromVertical", new List<Control> { lblSlopeFromVertical, lblSlopeFromVerticalUnit }),
                        new ComponentControlSet("ShadingReductionFactor", new List<Control> { lblShadingReductionFactor, lblShadingReductionFactorUnit, })
                    }
                },
                {
                    _bsPhotoVoltaicThermalData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("PanelPercentage", new List<Control> { lblPanelPercentage, lblPanelPercentageUnit }),
                        new ComponentControlSet("HasUserDefinedPeakPower", new List<Control> { chkHasUserDefinedPeakPower }),
                        new ComponentControlSet("PhotoVoltaicType", new List<Control> { lblPhotoVoltaicType }),
                        new ComponentControlSet("UserDefinedPeakPower", new List<Control> { lblUserDefinedPeakPower, lblUserDefinedPeakPowerUnit }),
                        new ComponentControlSet("HasUserDefinedReductionFraction", new List<Control> { chkHasUserDefinedReductionFraction }),
                        new ComponentControlSet("VentilationType", new List<Control> { lblVentilationType }),
                        new ComponentControlSet("UserDefinedReductionFraction", new List<Control> { lblUserDefinedReductionFraction, lblUserDefinedReductionFractionUnit })
                    }
                }
            };
        }
        #endregion

        #region Component Control Composition


        #region Event Handlers

        /// <summary>
        /// Bindingsourcelist has changed, update the shouldbevisible control dictionary and redraw
        /// </summary>
        private void BindingSourceListChanged(object sender, ListChangedEventArgs e)
        {
            // Runs once EndInitView has subscribed it. Only the sending source's visibility sets
            // are reapplied, followed by all group boxes. Bindings and highlights are not
            // recomposed here.
            OverallSuspendLayout();
            // The cast holds because SubscribeToExternalEvents attaches this handler only to
            // BindingSource instances.
            PerformVisibilityComponentControlContainer((BindingSource) sender);
            PerformVisibilityGroupBoxControlContainer();
            OverallResumeLayout();
        }

        #endregion Event Handlers

        #endregion Component Control Composition

        #region private implementations

        #region combobox filling

        /// <summary>
        /// Each combo is bound to a localized enum whose type matches the model member that
        /// ComposeBindingControlContainer binds it to.
        /// </summary>
        private void FillComboBoxes()
        {
            ControlsHelper.BindLocalizedEnum(cmbType, typeof(SolarCollectorType));
            ControlsHelper.BindLocalizedEnum(cmbCover, typeof(SolarCollectorCover));
            ControlsHelper.BindLocalizedEnum(cmbPhotoVoltaicType, typeof(PhotoVoltaicType));
            ControlsHelper.BindLocalizedEnum(cmbVentilationType, typeof(PhotoVoltaicVentilationType));
        }

        #endregion combobox filling

        #region subviews filling

        /// <summary>
        /// Creates the binding sources and sets their datasources to the right properties of the presenter
        /// </summary>
        private void CreateBindingSources()
        {
            // set binding sources 
            _bsSolarCollectorData = new ChildBindingSource(_bsSolarCollector, "Data");
            // Data is added first, so the reversed loop in Dispose releases it last, after its two
            // children.
            _disposableControls.Add(_bsSolarCollectorData);
            // Geometry hangs off Data, not off the collector, so it follows whatever item Data
            // currently points at.
            _bsSolarCollectorGeometry = new ChildBindingSource(_bsSolarCollectorData, "Geometry");
            _disposableControls.Add(_bsSolarCollectorGeometry);
            // PvtSystem is a sibling of Geometry under Data.
            _bsPhotoVoltaicThermalData = new ChildBindingSource(_bsSolarCollectorData, "PvtSystem");
            _disposableControls.Add(_bsPhotoVoltaicThermalData);
        }
        #endregion subviews filling

        #region subscriptions

        /// <summary>
        /// Subscribes to the external events.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            // Every source, including the caller's own, feeds the same handler, which tells them
            // apart by sender.
            _bsSolarCollector.ListChanged += BindingSourceListChanged;
            _bsSolarCollectorData.ListChanged += BindingSourceListChanged;
            _bsSolarCollectorGeometry.ListChanged += BindingSourceListChanged;
            _bsPhotoVoltaicThermalData.ListChanged += BindingSourceListChanged;
        }

        /// <summary>
        /// Unsubscribes from the external events.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            // Must mirror SubscribeToExternalEvents exactly; the binding sources can outlive this
            // control, and a missing line would keep it alive through its handler. In the designer
            // the child sources are never created.
            if (_bsSolarCollectorData == null)
                return;
            _bsSolarCollector.ListChanged -= BindingSourceListChanged;
            _bsSolarCollectorData.ListChanged -= BindingSourceListChanged;
            _bsSolarCollectorGeometry.ListChanged -= BindingSourceListChanged;
            _bsPhotoVoltaicThermalData.ListChanged -= BindingSourceListChanged;
        }
        #endregion subscriptions

        #endregion private implementations
    }
}
