/*
 * Drives a dialog that creates a new table configuration or edits an existing one by choosing
 * which member definitions become table properties and in what order. The dialog opens with
 * CreateTableConfiguration or EditTableConfiguration; each starts an undo/redo scope and calls
 * SetTableConfiguration, which watches the configuration and refills the view's lists. View events
 * add, remove or reorder properties and re-enable buttons from the current selection.
 * ViewOnFinished commits the scope when accepted (adding a new configuration to the collection and
 * activating its item) and always disposes the scope.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using GroupDefinitionBase = Gardavik.Plugin.Framework.GroupDefinitionBase;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class OutputTableConfiguratorPresenter : Presenter<IOutputTableConfiguratorView>
	{
		private readonly IEnumerable<GroupDefinitionBase> _groupDefinitions;
		private readonly UndoRedoArea _undoRedoArea;
		private readonly IAssociationCollection<TableConfiguration> _tableConfigurations;
		private readonly MemberDefinitionFilter _memberDefinitionFilter;
		private readonly ReadOnlyObservableCollection<IFrameworkItem> _items;
		private readonly DefinitionActivatedEvent _definitionActivatedEvent;
		/// <summary>
		/// The configuration being edited; its PropertyChanged is subscribed only while it is
		/// current.
		/// </summary>
		private TableConfiguration _tableConfiguration;
		private bool _disposed;
		/// <summary>
		/// Scope returned by UndoRedoArea.Start; held from Create/Edit until ViewOnFinished or
		/// Dispose closes it.
		/// </summary>
		private IDisposable _undoRedoCommand;
		/// <summary>
		/// False for a newly created configuration, which still has to be added to the collection
		/// on accept; true when editing one already in it.
		/// </summary>
		private bool _editMode;

		public OutputTableConfiguratorPresenter(IOutputTableConfiguratorView view, IEnumerable<GroupDefinitionBase> groupDefinitions, UndoRedoArea undoRedoArea, IAssociationCollection<TableConfiguration> tableConfigurations, MemberDefinitionFilter memberDefinitionFilter, ReadOnlyObservableCollection<IFrameworkItem> items, DefinitionActivatedEvent definitionActivatedEvent)
			: base(view)
		{
			_groupDefinitions = groupDefinitions;
			_undoRedoArea = undoRedoArea;
			_tableConfigurations = tableConfigurations;
			_memberDefinitionFilter = memberDefinitionFilter;
			_items = items;
			_definitionActivatedEvent = definitionActivatedEvent;
		}

		internal OutputTableConfiguratorPresenter()
			: this(null, null, null, null, null, null, null)
		{
		}

		/// <summary>
		/// Detaches every handler attached in InitView and SetTableConfiguration and disposes any
		/// open undo scope; the _disposed flag keeps repeated calls from doing this twice, while
		/// base.Dispose runs every time.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_tableConfiguration != null)
					{
						_tableConfiguration.PropertyChanged -= TableConfigurationOnPropertyChanged;
					}

					if (View != null)
					{
						View.AddPropertiesRequested -= ViewOnAddPropertiesRequested;
						View.RemovePropertiesRequested -= ViewOnRemovePropertiesRequested;
						View.MovePropertiesLeftRequested -= ViewOnMovePropertiesLeftRequested;
						View.MovePropertiesRightRequested -= ViewOnMovePropertiesRightRequested;
						View.SelectedMemberDefinitionsChanged -= ViewOnSelectedMemberDefinitionsChanged;
						View.SelectedTablePropertiesChanged -= ViewOnSelectedTablePropertiesChanged;
						View.TablePropertyCaptionRequested -= ViewOnTablePropertyCaptionRequested;
						View.Finished -= ViewOnFinished;
					}

					_undoRedoCommand?.Dispose();
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		public virtual TableConfiguration TableConfiguration { get { return _tableConfiguration; } }

		public override void InitView()
		{
			ValidateNonDisposedState();

			SetContainerLevels();
			SetGroupDefinitions();

			// All action buttons start disabled, because nothing is selected yet; the
			// selection-changed handlers enable them later.
			View.AllowAddProperties(false);
			View.AllowRemoveProperties(false);
			View.AllowMovePropertiesLeft(false);
			View.AllowMovePropertiesRight(false);

			View.AddPropertiesRequested += ViewOnAddPropertiesRequested;
			View.RemovePropertiesRequested += ViewOnRemovePropertiesRequested;
			View.MovePropertiesLeftRequested += ViewOnMovePropertiesLeftRequested;
			View.MovePropertiesRightRequested += ViewOnMovePropertiesRightRequested;
			View.SelectedMemberDefinitionsChanged += ViewOnSelectedMemberDefinitionsChanged;
			View.SelectedTablePropertiesChanged += ViewOnSelectedTablePropertiesChanged;
			View.TablePropertyCaptionRequested += ViewOnTablePropertyCaptionRequested;
			View.Finished += ViewOnFinished;
		}

		private void SetContainerLevels()
		{
			// The Where is deferred, so FilterContainerLevel, and any exception it throws, runs
			// when the view enumerates the sequence.
			var containerLevels = ResourceEnumConverter.GetValues(typeof(ContainerLevel), CultureInfo.CurrentUICulture).Where(x => FilterContainerLevel((ContainerLevel)x.Key));
			View.SetContainerLevels(containerLevels);
		}

		/// <summary>
		/// None and Project are never offered; any enum value without a case throws, so a new
		/// ContainerLevel member needs a case here.
		/// </summary>
		private static bool FilterContainerLevel(ContainerLevel containerLevel)
		{
			switch (containerLevel)
			{
				case ContainerLevel.None:
				case ContainerLevel.Project:
					return false;

				case ContainerLevel.Room:
				case ContainerLevel.BuildingPart:
				case ContainerLevel.Construction:
				case ContainerLevel.ConstructionLayer:
				case ContainerLevel.Group:
					return true;

				default:
					throw new ArgumentOutOfRangeException(nameof(containerLevel), containerLevel, null);
			}
		}

		public virtual void CreateTableConfiguration(ContainerLevel containerLevel)
		{
			// The scope is opened before the configuration exists, so its creation and all later
			// edits fall inside it.
			_undoRedoCommand = _undoRedoArea.Start(Resources.CreateTableConfiguration);
			_editMode = false;

			var configuration = new TableConfiguration { ConfigurationId = Guid.NewGuid(), ContainerLevel = containerLevel };
			// The name is numbered against the existing configurations, yet the configuration is
			// only added to them in ViewOnFinished.
			configuration.SetNumberedName(typeof(TableConfiguration), _tableConfigurations);

			SetTableConfiguration(configuration);
		}

		public virtual void EditTableConfiguration(TableConfiguration tableConfiguration)
		{
			if (tableConfiguration is null)
			{
				throw new ArgumentNullException(nameof(tableConfiguration));
			}

			_undoRedoCommand = _undoRedoArea.Start(Resources.OutputTableConfiguratorPresenter_EditTableConfiguration);
			_editMode = true;

			SetTableConfiguration(tableConfiguration);
		}

		/// <summary>
		/// Moves the PropertyChanged subscription from the old configuration to the new one, so
		/// only changes to the current configuration trigger refreshes, then pushes it to the view
		/// and recomputes group visibility and member lists.
		/// </summary>
		private void SetTableConfiguration(TableConfiguration tableConfiguration)
		{
			if (_tableConfiguration != null)
			{
				_tableConfiguration.PropertyChanged -= TableConfigurationOnPropertyChanged;
			}

			_tableConfiguration = tableConfiguration;

			if (_tableConfiguration != null)
			{
				_tableConfiguration.PropertyChanged += TableConfigurationOnPropertyChanged;
			}

			View.SetTableConfiguration(_tableConfiguration);
			SetGroupLevelVisibility();
			SetMemberDefinitions();
		}

		private void SetGroupLevelVisibility()
		{
			// With no configuration the group level is shown; otherwise it follows whether
			// GroupDefinitionId is relevant for the configuration.
			var visible = _tableConfiguration is null || _tableConfiguration.GetRelevancy(nameof(TableConfiguration.GroupDefinitionId));
			View.SetGroupLevelVisibility(visible);
		}

		private void TableConfigurationOnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				// A new container level can change both group relevancy and the usable members, so
				// both are refreshed before Reset runs on the configuration.
				case nameof(TableConfiguration.ContainerLevel):
					SetGroupLevelVisibility();
					SetMemberDefinitions();
					_tableConfiguration.Reset();
					break;

				case nameof(TableConfiguration.GroupDefinitionId):
					SetMemberDefinitions();
					_tableConfiguration.Reset();
					break;
			}
		}

		private void SetGroupDefinitions()
		{
			// A definition is dropped only when TryGetIsVisible succeeds and reports false; types
			// without that information stay listed.
			var groupDefinitions = _groupDefinitions.Where(x => !x.GetType().TryGetIsVisible(true, out var visible) || visible).ToArray();
			View.SetGroupDefinitions(groupDefinitions);
		}

		private void SetMemberDefinitions()
		{
			// Without a configuration there is no coupling specification, so the member list is
			// left as it is.
			if (_tableConfiguration != null)
			{
				var couplingSpecification = _tableConfiguration.CreateCouplingSpecification(_groupDefinitions);
				var memberDefinitions = _memberDefinitionFilter.GetUsableMemberDefinitions(couplingSpecification);
				View.SetMemberDefinitions(memberDefinitions);
			}
		}

		private void ViewOnAddPropertiesRequested(object sender, EventArgs e)
		{
			// The filter runs lazily per member, so a property added earlier in this loop counts
			// as already present for later members; GetLastSortNumber is also re-read each time,
			// so additions get rising sort numbers.
			foreach (var memberDefinition in View.SelectedMemberDefinitions.Where(memberDefinition => _tableConfiguration.Properties.All(p => !memberDefinition.Matches(p.DataDefinitionId, p.PropertyName))))
			{
				_tableConfiguration.Properties.Add(new TableProperty
				{
					DataDefinitionId = memberDefinition.DataDefinition.TypeId,
					PropertyName = memberDefinition.MemberName,
					SortNumber = GetLastSortNumber(),
					ColorScheme = memberDefinition.ColorScheme
				});
			}

			AllowViewActionsOnSelectedMemberDefinitions();
			AllowViewActionsOnSelectedTableProperties();
		}

		private void ViewOnRemovePropertiesRequested(object sender, EventArgs e)
		{
			// Copied to an array first, since removing properties can change the view's selection
			// while it is being iterated.
			foreach (var tableProperty in View.SelectedTableProperties.ToArray())
			{
				_tableConfiguration.Properties.Remove(tableProperty);
			}

			AllowViewActionsOnSelectedTableProperties();
			AllowViewActionsOnSelectedMemberDefinitions();
		}

		private void ViewOnMovePropertiesLeftRequested(object sender, EventArgs e)
		{
			// Ascending order moves the leftmost selected property first; with sort numbers
			// 0,1,2,3 and 1 and 2 selected, 1 swaps with 0, then 2 swaps with the displaced 0,
			// giving order 1,2,0,3. The loop stops at the first property that has no predecessor.
			foreach (var property in View.SelectedTableProperties.OrderBy(p => p.SortNumber))
			{
				if (!TryMovePropertyLeft(property))
				{
					break;
				}
			}

			AllowViewActionsOnSelectedTableProperties();
		}

		private void ViewOnMovePropertiesRightRequested(object sender, EventArgs e)
		{
			// Descending order mirrors the left move: the rightmost selected property moves first,
			// and the loop stops at the first one without a successor.
			foreach (var property in View.SelectedTableProperties.OrderByDescending(p => p.SortNumber))
			{
				if (!TryMovePropertyRight(property))
				{
					break;
				}
			}

			AllowViewActionsOnSelectedTableProperties();
		}

		private void ViewOnSelectedMemberDefinitionsChanged(object sender, EventArgs e)
		{
			AllowViewActionsOnSelectedMemberDefinitions();
		}

		private void AllowViewActionsOnSelectedMemberDefinitions()
		{
			// Add is enabled when at least one selected member is not yet a property of the table.
			View.AllowAddProperties(View.SelectedMemberDefinitions.Any(m => !_tableConfiguration.Properties.Any(p => m.Matches(p.DataDefinitionId, p.PropertyName))));
		}

		private void ViewOnSelectedTablePropertiesChanged(object sender, EventArgs e)
		{
			AllowViewActionsOnSelectedTableProperties();
		}

		private void AllowViewActionsOnSelectedTableProperties()
		{
			View.AllowRemoveProperties(View.SelectedTableProperties.Any());
			// Left and right are enabled only when something is selected and every selected
			// property has a neighbour on that side, so selecting the first property disables
			// Left.
			View.AllowMovePropertiesLeft(View.SelectedTableProperties.Any() && View.SelectedTableProperties.All(p => GetPreviousProperty(p) != null));
			View.AllowMovePropertiesRight(View.SelectedTableProperties.Any() && View.SelectedTableProperties.All(p => GetNextProperty(p) != null));
		}

		/// <summary>
		/// Returns one past the highest sort number, or 0 for an empty table; with sort numbers 0,
		/// 1 and 4 it returns 5.
		/// </summary>
		private double GetLastSortNumber()
		{
			var lastProperty = GetLastProperty();
			return lastProperty == null ? 0 : lastProperty.SortNumber + 1;
		}

		private TableProperty GetLastProperty()
		{
			return _tableConfiguration.Properties.OrderBy(p => p.SortNumber).LastOrDefault();
		}

		private TableProperty GetPreviousProperty(TableProperty property)
		{
			// Nearest property with a strictly lower sort number; properties sharing a sort number
			// are never neighbours of each other.
			return _tableConfiguration.Properties.Where(p => p.SortNumber < property.SortNumber).OrderBy(p => p.SortNumber).LastOrDefault();
		}

		private bool TryMovePropertyLeft(TableProperty property)
		{
			var previousProperty = GetPreviousProperty(property);
			var hasPreviousProperty = previousProperty != null;

			if (hasPreviousProperty)
			{
				SwapOrder(property, previousProperty);
			}

			return hasPreviousProperty;
		}

		/// <summary>
		/// Reordering happens only by exchanging sort numbers; positions in the Properties
		/// collection stay unchanged.
		/// </summary>
		private static void SwapOrder(TableProperty left, TableProperty right)
		{
			var sortNumber = right.SortNumber;
			right.SortNumber = left.SortNumber;
			left.SortNumber = sortNumber;
		}

		private TableProperty GetNextProperty(TableProperty property)
		{
			return _tableConfiguration.Properties.Where(p => p.SortNumber > property.SortNumber).OrderBy(p => p.SortNumber).FirstOrDefault();
		}

		private bool TryMovePropertyRight(TableProperty property)
		{
			var nextProperty = GetNextProperty(property);
			var hasNextProperty = nextProperty != null;

			if (hasNextProperty)
			{
				SwapOrder(property, nextProperty);
			}

			return hasNextProperty;
		}

		private void ViewOnTablePropertyCaptionRequested(object sender, TablePropertyCaptionEventArgs e)
		{
			var property = e.Property;
			// A property whose member definition is no longer among the filter's definitions gets
			// a "does not exist" caption built from its stored name.
			var memberDefinition = _memberDefinitionFilter.Definitions.FirstOrDefault(m => m.Matches(property.DataDefinitionId, property.PropertyName));

			if (memberDefinition is null)
			{
				e.Caption = string.Format(CultureInfo.CurrentCulture, Resources.PropertyDoesNotExistFormat, property.PropertyName);
				return;
			}

			var caption = memberDefinition.Caption;
			var category = GetEmbellishedCategory(memberDefinition.Category);
			var unit = GetEmbellishedUnit(memberDefinition.UnitOfMeasurement);

			// Category and unit are appended only when non-empty, so the caption is the member
			// caption followed by whichever decorated parts exist.
			if (!string.IsNullOrEmpty(category))
			{
				caption = string.Format(CultureInfo.CurrentCulture, Resources.ConcatWithSpace, caption, category);
			}

			if (!string.IsNullOrEmpty(unit))
			{
				caption = string.Format(CultureInfo.CurrentCulture, Resources.ConcatWithSpace, caption, unit);
			}

			e.Caption = caption;
		}

		private static string GetEmbellishedCategory(string category)
		{
			return string.IsNullOrEmpty(category) ? string.Empty : string.Format(CultureInfo.CurrentCulture, Resources.CategoryDisplayFormat, category);
		}

		private static string GetEmbellishedUnit(string unit)
		{
			return string.IsNullOrEmpty(unit) ? string.Empty : string.Format(CultureInfo.CurrentCulture, Resources.UnitOfMeasurementDisplayFormat, unit);
		}

		private void ViewOnFinished(object sender, BoolEventArgs e)
		{
			// A true value means the dialog was accepted; on false nothing is committed and the
			// scope is just disposed.
			if (e.Value)
			{
				if (!_editMode)
				{
					// A new configuration joins the collection before the commit; Single then
					// expects exactly one matching item in _items and throws if there is none or
					// more than one.
					_tableConfigurations.Add(TableConfiguration);
					_undoRedoArea.Commit();

					var tableConfigurationItem = _items.OfType<TableConfigurationItem>().Single(x => x.Configuration == _tableConfiguration);
					_definitionActivatedEvent.Publish(new ActivationPayload(tableConfigurationItem));
				}
				else
				{
					_undoRedoArea.Commit();
				}
			}

			// Cleared so that Dispose does not dispose the same scope a second time.
			_undoRedoCommand.Dispose();
			_undoRedoCommand = null;
		}
	}
}
