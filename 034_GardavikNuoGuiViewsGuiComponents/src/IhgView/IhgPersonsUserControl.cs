/*
 * Edits one persons entry through three chained binding sources: name and description come from
 * the outer source passed in, the two fraction settings come from its "Data" child, and power,
 * unit, clothing and activity values come from that child's "Ihg" child. The constructor builds
 * the controls, fills the enum combo boxes, creates the child sources and attaches a presenter.
 * EndInitView must be called afterwards: it fills the binding, visibility, enabled and highlight
 * containers that map property names to controls, applies them in one suspended-layout pass, and
 * then subscribes to ListChanged on both child sources. From then on, list changes only reapply
 * the visibility and enabled state. Dispose detaches those handlers and disposes the child
 * sources.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.Presenters.GuiComponents.IhgView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;

#endregion

namespace Gardavik.NuoGui.Views.GuiComponents.IhgView
{
    public partial class IhgPersonsUserControl : Gardavik.NuoGui.Views.GuiComponents.Forms.BindingUserControl, IIhgPersonsView
    {
        /// <summary>
        /// Outer source owned by the caller; it is never added to _disposableControls, so Dispose
        /// leaves it alone.
        /// </summary>
        private readonly BindingSource _bsIhgPersons;
        /// <summary>
        /// Receives the child binding sources created in CreateBindingSources; Dispose calls
        /// Dispose on every non-null entry.
        /// </summary>
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();

        /// <summary>
        /// Assigned in CreateBindingSources rather than here, and stays null in design mode because
        /// the constructor returns before that call.
        /// </summary>
        private BindingSource _bsIhgPersonsData;
        private BindingSource _bsIhgPowerPersons;

        public IhgPersonsUserControl(BindingSource bsIhgPersons, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            _bsIhgPersons = bsIhgPersons;

            // Must run before FillComboBoxes and the Compose methods, since the combos and editors
            // they use are created here.
            InitializeComponent();

            // In the designer, no combos are filled, no child sources are created and no presenter
            // is attached.
            if (OperationInfoBase.IsInDesignMode)
            {
                return;
            }

            FillComboBoxes();
            // Child sources must exist before EndInitView, which uses them as dictionary keys and
            // subscribes to their ListChanged events.
            CreateBindingSources();

            Presenter = new IhgPersonsPresenter(this);
        }

        /// <summary>
        /// Every Compose call runs before any Perform call, so all containers are set before they
        /// are applied.
        /// </summary>
        public void EndInitView()
        {
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeEnabledComponentControlContainer();
            ComposeHighlightComponentControlContainer();

            // The five Perform calls run while layout is suspended, so the form is resized and
            // rearranged once rather than after each step.
            OverallSuspendLayout();
            PerformBindingControlContainer();
            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();
            PerformHighlightComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();
            OverallResumeLayout();

            // Subscribing last means BindingSourceListChanged cannot fire before the containers
            // have been composed.
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Handlers are detached before the child sources are disposed, so a disposed
                // source is never left pointing back at this control.
                UnsubscribeFromExternalEvents();

                // Any additional disposable controls that aren't on the component container should be added to the _disposableControls list.
                foreach (IDisposable disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
                {
                    disposableControl.Dispose();
                }

                // InitializeComponent never assigns components, so it stays null here and the null
                // check keeps Dispose from failing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void ComposeBindingControlContainer()
        {
            // Groups bindings by source level: Name and Description bind to the outer item, the
            // fraction properties bind to its Data object, and Power through ActivityValue bind to
            // the Ihg object. Each editor binds through PropertyNameValue.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsIhgPersons, new List<BindingControlSet>
                    {
                        new BindingControlSet(txtName, PropertyNameValue, "Name"),
                        new BindingControlSet(txtDescription, PropertyNameValue, "Description"),
                    }
                },
                {
                    _bsIhgPersonsData, new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbHasDefaultSensibleFraction, PropertyNameValue, "HasDefaultSensibleFraction"),
                        new BindingControlSet(uneSensibleFraction, PropertyNameValue, "SensibleFraction"),
                        new BindingControlSet(cmbHasDefaultConvectiveFraction, PropertyNameValue, "HasDefaultConvectiveFraction"),
                        new BindingControlSet(uneConvectiveFraction, PropertyNameValue, "ConvectiveFraction"),
                    }
                },
                {
                    _bsIhgPowerPersons, new List<BindingControlSet>
                    {
                        new BindingControlSet(unePower, PropertyNameValue, "Power"),
                        new BindingControlSet(cmbUnit, PropertyNameValue, "Unit"),
                        new BindingControlSet(cmbCloTypeSummer, PropertyNameValue, "CloTypeSummer"),
                        new BindingControlSet(uneCloValueSummer, PropertyNameValue, "CloValueSummer"),
                        new BindingControlSet(cmbCloTypeWinter, PropertyNameValue, "CloTypeWinter"),
                        new BindingControlSet(uneCloValueWinter, PropertyNameValue, "CloValueWinter"),
                        new BindingControlSet(cmbActivityType, PropertyNameValue, "ActivityType"),
                        new BindingControlSet(uneActivityValue, PropertyNameValue, "ActivityValue"),
                    }
                }
            };
        }

        protected override void ComposeVisibilityComponentControlContainer()
        {
            // Label, combo and unit label share one property name so a whole row shows or hides
            // together, while each numeric editor has its own entry and can be hidden apart from
            // its row.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsIhgPersons, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { lblName, txtName }),
                        new ComponentControlSet("Description", new List<Control> { lblDescription, txtDescription }),
                    }
                },
                {
                    _bsIhgPersonsData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("HasDefaultSensibleFraction", new List<Control> { lblSensibleFraction, cmbHasDefaultSensibleFraction, lblSensibleFractionUnit }),
                        new ComponentControlSet("SensibleFraction", new List<Control> { uneSensibleFraction }),
                        new ComponentControlSet("HasDefaultConvectiveFraction", new List<Control> { lblConvectiveFraction, cmbHasDefaultConvectiveFraction, lblConvectiveFractionUnit }),
                        new ComponentControlSet("ConvectiveFraction", new List<Control> { uneConvectiveFraction }),
                    }
                },
                {
                    _bsIhgPowerPersons, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Power", new List<Control> { lblPower, unePower }),
                        new ComponentControlSet("Unit", new List<Control> { cmbUnit }),
                        new ComponentControlSet("CloTypeSummer", new List<Control> { lblCloSummer, cmbCloTypeSummer, lblCloSummerUnit }),
                        new ComponentControlSet("CloValueSummer", new List<Control> { uneCloValueSummer }),
                        new ComponentControlSet("CloTypeWinter", new List<Control> { lblCloWinter, cmbCloTypeWinter, lblCloWinterUnit }),
                        new ComponentControlSet("CloValueWinter", new List<Control> { uneCloValueWinter }),
                        new ComponentControlSet("ActivityType", new List<Control> { lblActivity, cmbActivityType, lblActivityUnit }),
                        new ComponentControlSet("ActivityValue", new List<Control> { uneActivityValue }),
                    }
                }
            };
        }

        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            // Both expandable group boxes; the ListChanged handler does not reapply this
            // container.
            VisibilityGroupBoxControlContainer = new List<Control>
            {
                egbDescription,
                egbTechnicalData
            };
        }

        protected override void ComposeEnabledComponentControlContainer()
        {
            // Lists only the numeric value editors, each under its own property name; for example,
            // uneSensibleFraction is switched by "SensibleFraction". Combos and the power editor
            // are never in this container.
            EnabledComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsIhgPersonsData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("SensibleFraction", new List<Control> { uneSensibleFraction }),
                        new ComponentControlSet("ConvectiveFraction", new List<Control> { uneConvectiveFraction }),
                    }
                },
                {
                    _bsIhgPowerPersons, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("CloValueSummer", new List<Control> { uneCloValueSummer }),
                        new ComponentControlSet("CloValueWinter", new List<Control> { uneCloValueWinter }),
                        new ComponentControlSet("ActivityValue", new List<Control> { uneActivityValue }),
                    }
                }
            };
        }

        protected override void ComposeHighlightComponentControlContainer()
        {
            // Highlighting targets labels only, including the unit labels on combo rows, never the
            // editors themselves.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsIhgPersons, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { lblName }),
                        new ComponentControlSet("Description", new List<Control> { lblDescription }),
                    }
                },
                {
                    _bsIhgPersonsData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("HasDefaultSensibleFraction", new List<Control> { lblSensibleFraction, lblSensibleFractionUnit }),
                        new ComponentControlSet("HasDefaultConvectiveFraction", new List<Control> { lblConvectiveFraction, lblConvectiveFractionUnit }),
                    }
                },
                {
                    _bsIhgPowerPersons, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Power", new List<Control> { lblPower }),
                        new ComponentControlSet("CloTypeSummer", new List<Control> { lblCloSummer, lblCloSummerUnit }),
                        new ComponentControlSet("CloTypeWinter", new List<Control> { lblCloWinter, lblCloWinterUnit }),
                        new ComponentControlSet("ActivityType", new List<Control> { lblActivity, lblActivityUnit }),
                    }
                }
            };
        }

        #region Private methods

        private void FillComboBoxes()
        {
            // These four combos get their items from enums; the two fraction combos keep the fixed
            // true/false items set in InitializeComponent.
            ControlsHelper.BindLocalizedEnum(cmbUnit, typeof(IhgPowerPersonsUnit));
            ControlsHelper.BindLocalizedEnum(cmbCloTypeSummer, typeof(ClothingType));
            ControlsHelper.BindLocalizedEnum(cmbCloTypeWinter, typeof(ClothingType));
            ControlsHelper.BindLocalizedEnum(cmbActivityType, typeof(ActivityType));
        }

        private void CreateBindingSources()
        {
            // Chain is outer → Data → Ihg, so the Ihg source follows the Data object of whatever
            // item the outer source currently holds.
            _bsIhgPersonsData = new ChildBindingSource(_bsIhgPersons, "Data");
            _disposableControls.Add(_bsIhgPersonsData);

            _bsIhgPowerPersons = new ChildBindingSource(_bsIhgPersonsData, "Ihg");
            _disposableControls.Add(_bsIhgPowerPersons);
        }

        /// <summary>
        /// Reapplies only visibility and enabled state; bindings and highlights composed in
        /// EndInitView are not rerun here.
        /// </summary>
        private void BindingSourceListChanged(object sender, ListChangedEventArgs e)
        {
            OverallSuspendLayout();
            // components can become visible and the group boxes of the parents need to adapt to the new ExpandedSize.
            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();
            OverallResumeLayout();
        }

        private void SubscribeToExternalEvents()
        {
            // Only the two child sources are watched; list changes on the outer source do not
            // trigger this handler.
            _bsIhgPersonsData.ListChanged += BindingSourceListChanged;
            _bsIhgPowerPersons.ListChanged += BindingSourceListChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            // Null checks cover design mode, where the child sources were never created, and
            // Dispose running before CreateBindingSources.
            if (_bsIhgPersonsData != null)
            {
                _bsIhgPersonsData.ListChanged -= BindingSourceListChanged;
            }
            if (_bsIhgPowerPersons != null)
            {
                _bsIhgPowerPersons.ListChanged -= BindingSourceListChanged;
            }
        }

        #endregion
    }
}
