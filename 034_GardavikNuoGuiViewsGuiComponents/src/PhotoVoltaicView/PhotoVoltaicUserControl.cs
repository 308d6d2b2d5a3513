/*
 * Edits one photovoltaic item through three chained binding sources: the item source passed in, a
 * child over its "Data" member, and a grandchild over Data's "Geometry" member. Outside design
 * mode the constructor fills the enum combo boxes, builds the child sources and creates the
 * presenter; EndInitView must be called afterwards to compose and apply the binding, visibility,
 * group box and highlight maps, subscribe to source events and lock dimensions of in-use items.
 * Each list change re-runs visibility for the source that raised it, and Dispose undoes the
 * subscriptions and disposes the child sources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.PhotoVoltaicView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView
{
	/// <summary>
	/// A entity view for the photovoltaic entities.
	/// </summary>
	public partial class PhotoVoltaicUserControl : BindingUserControl, IPhotoVoltaicView
	{
		/// <summary>
		/// Supplied by the caller and never added to _disposableControls, so this control does not
		/// dispose it.
		/// </summary>
		private readonly BindingSource _bsPhotoVoltaic;
		/// <summary>
		/// Created in CreateBindingSources; stays null in design mode, which
		/// UnsubscribeFromExternalEvents checks before touching any source.
		/// </summary>
		private BindingSource _bsPhotoVoltaicOnlyData;
		private BindingSource _bsPhotoVoltaicGeometry;

		/// <summary>
		/// Casts the base presenter; a presenter of another type would make this throw, and it is
		/// only assigned outside design mode.
		/// </summary>
		protected new PhotoVoltaicPresenter Presenter
		{
			get { return ((PhotoVoltaicPresenter)base.Presenter); }
		}

		/// <summary>
		/// Disposed in reverse order so the Geometry source goes before the Data source it hangs
		/// from.
		/// </summary>
		private readonly IList<IDisposable> _disposableControls = new List<IDisposable>();

		public PhotoVoltaicUserControl(BindingSource bsPhotoVoltaic, ComponentInputModeType componentInputModeType)
			: base(componentInputModeType)
		{
			InitializeComponent();

			_bsPhotoVoltaic = bsPhotoVoltaic;

			// In design mode no combo data, child sources or presenter are created, so EndInitView
			// and the event handlers must not run there.
			if (Elements.Common.OperationInfoBase.IsInDesignMode == false)
			{
				FillComboBoxes();

				CreateBindingSources();

				base.Presenter = new PhotoVoltaicPresenter(this);
			}
		}

		/// <summary>
		/// Composing must precede performing, since each Perform call reads the container its
		/// Compose call filled.
		/// </summary>
		public void EndInitView()
		{
			ComposeBindingControlContainer();
			ComposeVisibilityComponentControlContainer();
			ComposeVisibilityGroupBoxControlContainer();
			ComposeHighlightComponentControlContainer();

			// Layout is suspended around all four passes so the controls are laid out once rather
			// than after each visibility change.
			OverallSuspendLayout();
			{
				PerformBindingControlContainer();
				PerformVisibilityComponentControlContainer();
				PerformVisibilityGroupBoxControlContainer();
				PerformHighlightComponentControlContainer();
			}
			OverallResumeLayout();

			// Subscribing only after the initial pass means events raised before this point do not
			// re-run it.
			SubscribeToExternalEvents();
			// Current is null when the list is empty and the cast yields null for any other item
			// type; both cases make DisableFieldsOfInUseItem return without changes.
			DisableFieldsOfInUseItem(_bsPhotoVoltaic.Current as PhotoVoltaicOnly);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				UnsubscribeFromExternalEvents();

				// Null entries are skipped, and Reverse disposes the newest source first.
				foreach (IDisposable disposableControl in _disposableControls.Where(disposableControl => disposableControl != null).Reverse())
				{
					disposableControl.Dispose();
				}

				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		protected override void ComposeBindingControlContainer()
		{
			// Maps each binding source to the controls bound to member names of its current item;
			// check editors bind their Checked property, every other editor its Value.
			BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
			{
				{
					_bsPhotoVoltaic,
					new List<BindingControlSet>
					{
						new BindingControlSet(txtName, PropertyNameValue, "Name"),
						new BindingControlSet(txtDescription, PropertyNameValue, "Description"),
						new BindingControlSet(colVisualisation, PropertyNameValue, "Colour")
					}
				},
				{
					_bsPhotoVoltaicGeometry,
					new List<BindingControlSet>
					{
						new BindingControlSet(uneArea, PropertyNameValue, "Area"),
						new BindingControlSet(uneOrientationFromNorth, PropertyNameValue, "OrientationFromNorth"),
						new BindingControlSet(uneSlopeFromVertical, PropertyNameValue, "SlopeFromVertical"),
						new BindingControlSet(uneShadingReductionFactor, PropertyNameValue, "ShadingReductionFactor"),
						new BindingControlSet(uneLength, PropertyNameValue, "Length"),
						new BindingControlSet(uneWidth, PropertyNameValue, "Width")
					}
				},
				{
					_bsPhotoVoltaicOnlyData,
					new List<BindingControlSet>
					{
						new BindingControlSet(chkHasUserDefinedPeakPower, PropertyNameChecked, "HasUserDefinedPeakPower"),
						new BindingControlSet(cmbPhotoVoltaicType, PropertyNameValue, "PhotoVoltaicType"),
						new BindingControlSet(uneUserDefinedPeakPower, PropertyNameValue, "UserDefinedPeakPower"),
						new BindingControlSet(unePeakPower, PropertyNameValue, "PeakPower"),
						new BindingControlSet(chkHasUserDefinedReductionFraction, PropertyNameChecked, "HasUserDefinedReductionFraction"),
						new BindingControlSet(cmbVentilationType, PropertyNameValue, "VentilationType"),
						new BindingControlSet(uneUserDefinedReductionFraction, PropertyNameValue, "UserDefinedReductionFraction")
					}
				}
			};
		}

		protected override void ComposeVisibilityComponentControlContainer()
		{
			// Groups each member's label, editor and unit label so a whole row is shown or hidden
			// together for that source.
			VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
			{
				{
					_bsPhotoVoltaic,
					new List<ComponentControlSet>
					{
						new ComponentControlSet("Name", new List<Control>
						{
							lblName,
							txtName
						}),
						new ComponentControlSet("Description", new List<Control>
						{
							lblDescription,
							txtDescription
						}),
						new ComponentControlSet("Colour", new List<Control>
						{
							lblVisualisation,
							colVisualisation
						})
					}
				},
				{
					_bsPhotoVoltaicGeometry,
					new List<ComponentControlSet>
					{
						new ComponentControlSet("Area", new List<Control>
						{
							lblArea,
							uneArea,
							lblAreaUnit
						}),
						new ComponentControlSet("OrientationFromNorth", new List<Control>
						{
							lblOrientationFromNorth,
							uneOrientationFromNorth,
							lblOrientationFromNorthUnit
						}),
						new ComponentControlSet("SlopeFromVertical", new List<Control>
						{
							lblSlopeFromVertical,
							uneSlopeFromVertical,
							lblSlopeFromVerticalUnit
						}),
						new ComponentControlSet("ShadingReductionFactor", new List<Control>
						{
							lblShadingReductionFactor,
							uneShadingReductionFactor,
							lblShadingReductionFactorUnit
						}),
						new ComponentControlSet("Length", new List<Control>
						{
							lblLength,
							uneLength,
							lblLengthUnit
						}),
						new ComponentControlSet("Width", new List<Control>
						{
							lblWidth,
							uneWidth,
							lblWidthUnit
						})
					}
				},
				{
					_bsPhotoVoltaicOnlyData,
					new List<ComponentControlSet>
					{
						new ComponentControlSet("HasUserDefinedPeakPower", new List<Control>
						{
							chkHasUserDefinedPeakPower
						}),
						new ComponentControlSet("PhotoVoltaicType", new List<Control>
						{
							lblPhotoVoltaicType,
							cmbPhotoVoltaicType
						}),
						new ComponentControlSet("UserDefinedPeakPower", new List<Control>
						{
							lblUserDefinedPeakPower,
							uneUserDefinedPeakPower,
							lblUserDefinedPeakPowerUnit
						}),
						new ComponentControlSet("PeakPower", new List<Control>
						{
							lblPeakPower,
							unePeakPower,
							lblPeakPowerUnit
						}),
						new ComponentControlSet("HasUserDefinedReductionFraction", new List<Control>
						{
							chkHasUserDefinedReductionFraction
						}),
						new ComponentControlSet("VentilationType", new List<Control>
						{
							lblVentilationType,
							cmbVentilationType
						}),
						new ComponentControlSet("UserDefinedReductionFraction", new List<Control>
						{
							lblUserDefinedReductionFraction,
							uneUserDefinedReductionFraction,
							lblUserDefinedReductionFractionUnit
						})
					}
				}
			};
		}

		protected override void ComposeVisibilityGroupBoxControlContainer()
		{
			// Group boxes that the visibility pass processes after the component rows, in both
			// EndInitView and BindingSourceListChanged.
			VisibilityGroupBoxControlContainer = new List<Control>
			{
				egbDescription,
				egbPVT,
				egbDimensions
			};
		}

		protected override void ComposeHighlightComponentControlContainer()
		{
			// Unlike the visibility map, editors are left out: only labels, unit labels and the
			// two check editors, which have no separate label, are highlighted.
			HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
			{
				{
					_bsPhotoVoltaic,
					new List<ComponentControlSet>
					{
						new ComponentControlSet("Name", new List<Control>
						{
							lblName
						}),
						new ComponentControlSet("Description", new List<Control>
						{
							lblDescription
						}),
						new ComponentControlSet("Colour", new List<Control>
						{
							lblVisualisation
						})
					}
				},
				{
					_bsPhotoVoltaicGeometry,
					new List<ComponentControlSet>
					{
						new ComponentControlSet("Area", new List<Control>
						{
							lblArea,
							lblAreaUnit
						}),
						new ComponentControlSet("OrientationFromNorth", new List<Control>
						{
							lblOrientationFromNorth,
							lblOrientationFromNorthUnit
						}),
						new ComponentControlSet("SlopeFromVertical", new List<Control>
						{
							lblSlopeFromVertical,
							lblSlopeFromVerticalUnit
						}),
						new ComponentControlSet("ShadingReductionFactor", new List<Control>
						{
							lblShadingReductionFactor,
							lblShadingReductionFactorUnit
						}),
						new ComponentControlSet("Length", new List<Control>
						{
							lblLength,
							lblLengthUnit
						}),
						new ComponentControlSet("Width", new List<Control>
						{
							lblWidth,
							lblWidthUnit
						})
					}
				},
				{
					_bsPhotoVoltaicOnlyData,
					new List<ComponentControlSet>
					{
						new ComponentControlSet("HasUserDefinedPeakPower", new List<Control>
						{
							chkHasUserDefinedPeakPower
						}),
						new ComponentControlSet("PhotoVoltaicType", new List<Control>
						{
							lblPhotoVoltaicType
						}),
						new ComponentControlSet("UserDefinedPeakPower", new List<Control>
						{
							lblUserDefinedPeakPower,
							lblUserDefinedPeakPowerUnit
						}),
						new ComponentControlSet("PeakPower", new List<Control>
						{
							lblPeakPower,
							lblPeakPowerUnit
						}),
						new ComponentControlSet("HasUserDefinedReductionFraction", new List<Control>
						{
							chkHasUserDefinedReductionFraction
						}),
						new ComponentControlSet("VentilationType", new List<Control>
						{
							lblVentilationType
						}),
						new ComponentControlSet("UserDefinedReductionFraction", new List<Control>
						{
							lblUserDefinedReductionFraction,
							lblUserDefinedReductionFractionUnit
						})
					}
				}
			};
		}

		/// <summary>
		/// Only the three sources subscribed in SubscribeToExternalEvents call this, so sender is
		/// always one of them and only its rows are refreshed, followed by the group boxes.
		/// </summary>
		private void BindingSourceListChanged(object sender, ListChangedEventArgs e)
		{
			OverallSuspendLayout();
			{
				PerformVisibilityComponentControlContainer((BindingSource)sender);
				PerformVisibilityGroupBoxControlContainer();
			}
			OverallResumeLayout();
		}

		public ComponentInputModeType ComponentInputModeType
		{
			get { return (ComponentInputMode); }
		}

		/// <summary>
		/// The presenter decides whether the item is in use; for an in-use item Length and Width
		/// become read-only (Enabled false), otherwise both are re-enabled, while the other fields
		/// stay untouched.
		/// </summary>
		public void DisableFieldsOfInUseItem(PhotoVoltaicOnly item)
		{
			// A null item leaves both editors in whatever state they had.
			if (item == null)
			{
				return;
			}

			bool isInUse = Presenter.IsInUse(item);

			uneLength.Enabled = !isInUse;
			uneWidth.Enabled = !isInUse;
		}

		private void FillComboBoxes()
		{
			// The combos must be filled before binding so the bound enum values have matching
			// entries.
			ControlsHelper.BindLocalizedEnum(cmbPhotoVoltaicType, typeof(PhotoVoltaicType));
			ControlsHelper.BindLocalizedEnum(cmbVentilationType, typeof(PhotoVoltaicVentilationType));
		}

		private void CreateBindingSources()
		{
			// Data must be created first because the Geometry source below uses it as its parent.
			_bsPhotoVoltaicOnlyData = new ChildBindingSource(_bsPhotoVoltaic, "Data");
			_disposableControls.Add(_bsPhotoVoltaicOnlyData);

			// Geometry's parent is the Data source, not the item source, so it follows Data's
			// current object.
			_bsPhotoVoltaicGeometry = new ChildBindingSource(_bsPhotoVoltaicOnlyData, "Geometry");
			_disposableControls.Add(_bsPhotoVoltaicGeometry);
		}

		private void SubscribeToExternalEvents()
		{
			// All three sources share one handler, which uses the sender to find its rows.
			_bsPhotoVoltaic.ListChanged += BindingSourceListChanged;
			_bsPhotoVoltaicOnlyData.ListChanged += BindingSourceListChanged;
			_bsPhotoVoltaicGeometry.ListChanged += BindingSourceListChanged;

			// Current-item changes go to the presenter rather than this view.
			_bsPhotoVoltaic.CurrentChanged += Presenter.OnCurrentChanged;
		}

		private void UnsubscribeFromExternalEvents()
		{
			// In the designer the child sources and the presenter are never created.
			if (_bsPhotoVoltaicOnlyData == null)
			{
				return;
			}

			_bsPhotoVoltaic.ListChanged -= BindingSourceListChanged;
			_bsPhotoVoltaicOnlyData.ListChanged -= BindingSourceListChanged;
			_bsPhotoVoltaicGeometry.ListChanged -= BindingSourceListChanged;

			// Presenter is read again here, so it must still be the instance whose handler was
			// added in SubscribeToExternalEvents for the removal to take effect.
			_bsPhotoVoltaic.CurrentChanged -= Presenter.OnCurrentChanged;
		}
	}
}
