/*
 * Shows a drop-down list of named domain objects whose selected value is data-bound to a member of
 * another object, next to a button that opens the selected object. Whenever the item list or the
 * selected value changes, DetermineDisplayOptions sets the combo's enabled state, colour and
 * tooltip and whether the button can be clicked. The control listens to PropertyChanged on every
 * listed item so that a renamed item updates the text on screen. It drops these handlers again
 * before rebinding and on dispose. Clicking the button publishes a launch event through the event
 * aggregator. Which event is used depends on ComponentInputModeType, and Key must be non-empty for
 * anything to happen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.Presenters.GuiComponents.Link;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.Link
{
	public partial class Link2ViewUserControl : UserControlBase, ILink2View
	{
		private const string DisplayMember = "Name";

		/// <summary>
		/// Pale blue tint that marks the combo as having no selection or no items.
		/// </summary>
		private readonly Color _noReferralLinkColor = Color.FromArgb(169, 212, 255);

		public Link2ViewUserControl()
		{
			InitializeComponent();

			cmbObjectItems.DisplayMember = DisplayMember;
			cmbObjectItems.ValueMember = "//";

			AddToolTip(btnLink2View, Link2ViewUserControlResources.TooltipLinkButton);
			AddToolTip(cmbObjectItems, Link2ViewUserControlResources.TooltipEmptyCombobox);

			Presenter = new Link2ViewPresenter(this);

			// Gives the null-text area the same tint as an empty combo, so a missing selection
			// looks the same in both places.
			cmbObjectItems.NullTextAppearance.BackColor = _noReferralLinkColor;

			// Runs once with no data source, so the control starts disabled and tinted until items
			// are bound.
			DetermineDisplayOptions();
			SubscribeToExternalEvents();
		}

		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",
			Justification = "The presenter is disposed, but the code analyses doesn't recognized it.")]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				UnsubscribeFromExternalEvents();
				// The item type is unknown here, so the list is read through the NamedDomainObject
				// base type to detach the rename handlers.
				var boundItems = cmbObjectItems.DataSource as IEnumerable<NamedDomainObject>;
				if (boundItems != null)
				{
					foreach (var item in boundItems)
					{
						item.PropertyChanged -= ListItemDisplayMemberPropertyChanged;
					}
				}
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		private void CmbObjectItemsValueChanged(object sender, EventArgs e)
		{
			DetermineDisplayOptions();
		}

		public void SetListItemsAndBinding<T>(IEnumerable<T> listItems, object dataSource, string dataMember) where T : NamedDomainObject
		{
			// Detaches from the old items before the list is replaced; the cast inside expects the
			// current data source to be an IList<T>.
			UnsubscribeFromDisplayMemberChangedEvent<T>();

			// Clears the old source and bindings first, so the new binding is not attached on top
			// of an earlier one.
			cmbObjectItems.DataSource = null;
			cmbObjectItems.DataBindings.Clear();

			// Copies the items into a List, which is the IList<T> that the subscribe and
			// unsubscribe methods cast back to.
			cmbObjectItems.DataSource = listItems.ToList();
			// dataMember is passed by ref, so the member path used in the binding below may differ
			// from the one passed in.
			dataSource = ChildBindingSource.Of(dataSource, ref dataMember);
			// With OnPropertyChanged, picking an item writes it to the bound member at once, not
			// on validation.
			cmbObjectItems.DataBindings.Add("Value", dataSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged);

			SubscribeToDisplayMemberChangedEvent<T>();

			DetermineDisplayOptions();
		}

		private void SubscribeToDisplayMemberChangedEvent<T>() where T : NamedDomainObject
		{
			if (cmbObjectItems.DataSource != null)
			{
				var dataSource = (IList<T>)cmbObjectItems.DataSource;

				foreach (var item in dataSource)
				{
					item.PropertyChanged += ListItemDisplayMemberPropertyChanged;
				}
			}
		}

		private void UnsubscribeFromDisplayMemberChangedEvent<T>() where T : NamedDomainObject
		{
			if (cmbObjectItems.DataSource != null)
			{
				var dataSource = (IList<T>)cmbObjectItems.DataSource;

				foreach (var item in dataSource)
				{
					item.PropertyChanged -= ListItemDisplayMemberPropertyChanged;
				}
			}
		}

		private void ListItemDisplayMemberPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
		{
			if (propertyChangedEventArgs.PropertyName == DisplayMember)
			{
				// Reacts only to a "Name" change, of any listed item. It rewrites the text from
				// the current value, which must implement INamedObject, or clears it when nothing
				// is selected.
				cmbObjectItems.Text = cmbObjectItems.Value == null ? string.Empty : ((INamedObject)cmbObjectItems.Value).Name;
			}
		}

		public string DisplayText => cmbObjectItems.SelectedItem != null ? cmbObjectItems.SelectedItem.DisplayText : string.Empty;

		private void AddToolTip(Control control, string toolTipText)
		{
			var info = ultraToolTipManager.GetUltraToolTip(control);
			info.ToolTipText = toolTipText;
			info.ToolTipImage = ToolTipImage.Info;
			info.ToolTipTitle = string.Empty;
			info.Enabled = DefaultableBoolean.Default;
		}

		private void DetermineDisplayOptions()
		{
			// No items disables the combo. Items with no value keep it enabled but still tinted,
			// and the button stays off.
			var hasItems = cmbObjectItems.Items != null && cmbObjectItems.Items.Count > 0;
			cmbObjectItems.Enabled = hasItems;

			if (!hasItems || cmbObjectItems.Value == null)
			{
				cmbObjectItems.Appearance.BackColor = _noReferralLinkColor;
				btnLink2View.Enabled = false;
				// The tooltip for an empty combo is shown only in this state and turned off once a
				// value is chosen.
				ultraToolTipManager.GetUltraToolTip(cmbObjectItems).Enabled = DefaultableBoolean.True;

				return;
			}

			cmbObjectItems.Appearance.BackColor = SystemColors.Window;
			btnLink2View.Enabled = true;
			ultraToolTipManager.GetUltraToolTip(cmbObjectItems).Enabled = DefaultableBoolean.False;
		}

		private void BtnLink2ObjectClick(object sender, EventArgs e)
		{
			// Both a selected value and a non-empty Key are required; otherwise the click does
			// nothing.
			if (cmbObjectItems.Value == null || String.IsNullOrEmpty(Key))
			{
				return;
			}

			var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();

			if (ComponentInputModeType == ComponentInputModeType.CentralLibrary)
			{
				// Central library mode publishes the selected object itself.
				eventAggregator
					.GetEvent<LaunchCentralLibraryItemEvent>()
					.Publish((DomainObject)cmbObjectItems.Value);
			}
			else
			{
				// Other modes publish a LaunchItemInformation carrying Key that asks for a new
				// tab.
				eventAggregator
					.GetEvent<LaunchItemEvent>()
					.Publish(new LaunchItemInformation(Key, userControlInNewTab: true, currentLibraryItem: (DomainObject)cmbObjectItems.Value));
			}
		}

		private void SubscribeToExternalEvents()
		{
			btnLink2View.Click += BtnLink2ObjectClick;
			cmbObjectItems.ValueChanged += CmbObjectItemsValueChanged;
		}

		private void UnsubscribeFromExternalEvents()
		{
			btnLink2View.Click -= BtnLink2ObjectClick;
			cmbObjectItems.ValueChanged -= CmbObjectItemsValueChanged;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Key{private get; set;}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ComponentInputModeType ComponentInputModeType{private get; set;}
	}
}
