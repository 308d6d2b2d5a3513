/*
 * Keeps a per-definition view of a project's module aspect templates in sync in both directions.
 * Each aspect definition with IsTemplate set gets a slot, a BindingList keyed by the definition's
 * TypeId and filled with the project templates whose Data.DefinitionId matches. Changes to the
 * definition list add or drop slots, a project change refills the slots from the new project's
 * current version, and changes to the project collection are mirrored into the slots. Edits made
 * directly to a slot are written back to the project collection; the _updateProject flag turns
 * that write-back off while the container itself is changing slots, so neither side echoes the
 * other. Init must be called after construction to build slots and subscribe, and Dispose removes
 * the subscriptions.
 */
namespace Gardavik.Elements.PluginHost
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Globalization;
	using System.Linq;

	using Gardavik.Elements.Common;
	using Gardavik.Elements.Operations;
	using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
	using Gardavik.NuoGui.DomainModel.Library.Collections;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.Plugin.Framework;
	using Gardavik.Plugin.Host;

	public class AspectTemplateContainer : IDisposable
	{
		private readonly ReadOnlyObservableCollection<AspectDefinitionBase> _aspectDefinitions;
		private bool _disposed;
		private readonly ProjectChangedEvent _projectChangedEvent;
		/// <summary>
		/// Project collection currently mirrored; null until a project change supplies one, and
		/// null again when the new project is null.
		/// </summary>
		private IAssociationCollection<AspectTemplate> _aspectTemplates;
		/// <summary>
		/// One slot per template definition; the slot lists hold the same template instances as the
		/// project collection.
		/// </summary>
		private readonly Dictionary<Guid, BindingList<AspectTemplate>> _slotsForAspectTemplates;
		/// <summary>
		/// When false, slot changes are not written back to the project; every handler that changes
		/// slots sets it false and restores it in finally.
		/// </summary>
		private bool _updateProject;

		protected AspectTemplateContainer()
		{
		}

		/// <summary>
		/// Subscribes to nothing yet; Init must follow before any events are handled.
		/// </summary>
		public AspectTemplateContainer(ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions, ProjectChangedEvent projectChangedEvent)
		{
			_aspectDefinitions = aspectDefinitions;
			_projectChangedEvent = projectChangedEvent;
			_slotsForAspectTemplates = new Dictionary<Guid, BindingList<AspectTemplate>>();
			_updateProject = true;
		}

		/// <summary>
		/// Events are subscribed here rather than in the constructor; slots for the definitions
		/// that already exist are created in this call.
		/// </summary>
		public void Init()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(ToString());
			}

			// Slots are built before subscribing; with no project collection assigned yet, they
			// stay empty until a project change fills them.
			AddSlotsForNewAspectDefinitions(_aspectDefinitions, _aspectTemplates);
			SubscribeToExternalInstanceEvents();
		}

		private void SubscribeToExternalInstanceEvents()
		{
			((INotifyCollectionChanged)_aspectDefinitions).CollectionChanged += AspectDefinitionsCollectionChanged;
			_projectChangedEvent.Subscribe(HandleProjectChangedEvent);
		}

		private void UnsubscribeFromExternalInstanceEvents()
		{
			if (_aspectTemplates != null)
			{
				_aspectTemplates.ListChanged -= ModuleAspectTemplatesListChanged;
			}

			_projectChangedEvent?.Unsubscribe(HandleProjectChangedEvent);

			if (_aspectDefinitions != null)
			{
				((INotifyCollectionChanged)_aspectDefinitions).CollectionChanged -= AspectDefinitionsCollectionChanged;
			}

			// The keys are copied because this loop runs over the dictionary while reading it.
			foreach (var aspectDefinitionId in _slotsForAspectTemplates.Keys.ToArray())
			{
				_slotsForAspectTemplates[aspectDefinitionId].ListChanged -= SlotForAspectTemplatesListChanged;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					UnsubscribeFromExternalInstanceEvents();
				}

				_disposed = true;
			}
		}

		private void AspectDefinitionsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Slots created or cleared here must not add or remove templates in the project, so
			// write-back is off until finally restores it, even on a throw.
			_updateProject = false;
			try
			{
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
						AddSlotsForNewAspectDefinitions(e.NewItems.Cast<AspectDefinitionBase>(), _aspectTemplates);
						break;
					case NotifyCollectionChangedAction.Remove:
						RemoveSlotsForOldAspectDefinitions(e.OldItems.Cast<AspectDefinitionBase>());
						break;
					case NotifyCollectionChangedAction.Replace:
						RemoveSlotsForOldAspectDefinitions(e.OldItems.Cast<AspectDefinitionBase>());
						AddSlotsForNewAspectDefinitions(e.NewItems.Cast<AspectDefinitionBase>(), _aspectTemplates);
						break;
					case NotifyCollectionChangedAction.Reset:
						ClearAllSlotsForAspectTemplates();
						// A reset carries no item lists, so all slots are rebuilt from the full
						// definition collection.
						AddSlotsForNewAspectDefinitions(_aspectDefinitions, _aspectTemplates);
						break;
					case NotifyCollectionChangedAction.Move: // do not throw exception: in WPF4 this is implementet via remove and add 
						break;
					default:
						throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.ListChanged_ListChangeTypeNotSupported, e.Action));
				}
			}
			finally
			{
				_updateProject = true;
			}
		}

		private void AddSlotsForNewAspectDefinitions(IEnumerable<AspectDefinitionBase> newAspectDefinitions, IAssociationCollection<AspectTemplate> moduleAspectTemplates)
		{
			// Definitions without IsTemplate get no slot, so GetAspectTemplates throws for their
			// ids.
			foreach (var aspectDefinition in newAspectDefinitions.Where(def => def.IsTemplate))
			{
				FillSlotForAspectTemplates(aspectDefinition.TypeId, moduleAspectTemplates);
			}
		}

		private void RemoveSlotsForOldAspectDefinitions(IEnumerable<AspectDefinitionBase> oldAspectDefinitions)
		{
			foreach (var aspectDefinition in oldAspectDefinitions.Where(def => def.IsTemplate))
			{
				ClearSlotForAspectTemplates(aspectDefinition.TypeId);
			}
		}

		private void FillSlotForAspectTemplates(Guid aspectDefinitionId, IEnumerable<AspectTemplate> moduleAspectTemplates)
		{
			_slotsForAspectTemplates[aspectDefinitionId] = new BindingList<AspectTemplate>();
			// The handler is attached before filling; fills happen with write-back off or with no
			// project collection, so the added items are not copied back.
			_slotsForAspectTemplates[aspectDefinitionId].ListChanged += SlotForAspectTemplatesListChanged;
			AddAspectTemplatesToSlot(aspectDefinitionId, moduleAspectTemplates);
		}

		private void AddAspectTemplatesToSlot(Guid aspectDefinitionId, IEnumerable<AspectTemplate> moduleAspectTemplates)
		{
			if (moduleAspectTemplates != null)
			{
				foreach (var aspectTemplate in moduleAspectTemplates.Where(ri => ri.Data.DefinitionId == aspectDefinitionId))
				{
					_slotsForAspectTemplates[aspectDefinitionId].Add(aspectTemplate);
				}
			}
		}

		private void ClearSlotForAspectTemplates(Guid aspectDefinitionId)
		{
			// Items are removed while the slot is still subscribed; callers have write-back off,
			// so the project keeps these templates.
			RemoveAspectTemplatesFromSlot(aspectDefinitionId);
			_slotsForAspectTemplates[aspectDefinitionId].ListChanged -= SlotForAspectTemplatesListChanged;
			_slotsForAspectTemplates.Remove(aspectDefinitionId);
		}

		private void RemoveAspectTemplatesFromSlot(Guid aspectDefinitionId)
		{
			// Iterates a copy because Remove changes the list being walked.
			foreach (var aspectTemplate in _slotsForAspectTemplates[aspectDefinitionId].ToArray())
			{
				_slotsForAspectTemplates[aspectDefinitionId].Remove(aspectTemplate);
			}
		}

		private void ClearAllSlotsForAspectTemplates()
		{
			foreach (var aspectDefinitionId in _slotsForAspectTemplates.Keys.ToArray())
			{
				ClearSlotForAspectTemplates(aspectDefinitionId);
			}
		}

		private void SlotForAspectTemplatesListChanged(object sender, ListChangedEventArgs e)
		{
			if ((_updateProject) && (_aspectTemplates != null))
			{
				var slotForAspectTemplates = (BindingList<AspectTemplate>)sender;
				// Finds the slot's definition id by reference; First throws if the sender is no
				// longer a registered slot.
				var aspectDefinitionId = _slotsForAspectTemplates.First(kvp => kvp.Value == slotForAspectTemplates).Key;

				switch (e.ListChangedType)
				{
					case ListChangedType.Reset:
						{
							// Reset removes every project template that belongs to any slotted
							// definition, then re-adds the contents of all slots. Example: slots
							// X:{a}, Y:{b,c} and project {a,b,d} with d of an unslotted definition
							// end as project {d,a,b,c}.
							var aspectDefinitionIds = _slotsForAspectTemplates.Keys;

							foreach (var aspectTemplate in _aspectTemplates.Where(ri => aspectDefinitionIds.Contains(ri.Data.DefinitionId)).ToArray())
							{
								_aspectTemplates.Remove(aspectTemplate);
							}

							foreach (var aspectDefId in aspectDefinitionIds)
							{
								foreach (var aspectTemplate in _slotsForAspectTemplates[aspectDefId])
								{
									if (aspectTemplate.Data.DefinitionId == Guid.Empty)
									{
										InitAspectTemplate(aspectTemplate, aspectDefinitionId);
									}

									_aspectTemplates.Add(aspectTemplate);
								}
							}
							break;
						}
					case ListChangedType.ItemAdded:
						{
							// The new item sits at NewIndex. It is initialized first because the
							// project handler throws for an empty DefinitionId or null Data; that
							// re-entered handler then finds the item already in its slot and adds
							// nothing.
							var aspectTemplate = slotForAspectTemplates[e.NewIndex];
							if (aspectTemplate.Data.DefinitionId == Guid.Empty)
							{
								InitAspectTemplate(aspectTemplate, aspectDefinitionId);
							}

							_aspectTemplates.Add(aspectTemplate);
							break;
						}
					case ListChangedType.ItemDeleted:
						{
							// The deleted item has already left the slot, so it is found as the
							// one project template with this definition id that the slot no longer
							// holds; Single throws if none or several match. After removal, the
							// project handler finds no slot item missing from the project and does
							// nothing.
							var aspectTemplateSlot = _slotsForAspectTemplates.Single(kvp => kvp.Value == slotForAspectTemplates).Key;
							var deletedAspectTemplate = _aspectTemplates.Where(ri => ri.Data.DefinitionId == aspectTemplateSlot)
								.Single(ri => slotForAspectTemplates.Contains(ri) == false);

							_aspectTemplates.Remove(deletedAspectTemplate);
							break;
						}
					// Slot and project hold the same instances, so an item edit needs no copying.
					case ListChangedType.ItemChanged:
						break;
					default:
						// Remaining change types, such as ItemMoved, are not supported.
						throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ListChanged_ListChangeTypeNotSupported, e.ListChangedType));
				}
			}
		}

		private void InitAspectTemplate(AspectTemplate aspectTemplate, Guid aspectDefinitionId)
		{
			// Gives an unassigned template the slot's definition id and fresh data from that
			// definition's CreateData.
			aspectTemplate.Data.DefinitionId = aspectDefinitionId;
			var aspectDefinition = FindAspectDefinition(aspectDefinitionId);
			aspectTemplate.Data.Data = aspectDefinition.CreateData();
		}

		private AspectDefinitionBase FindAspectDefinition(Guid definitionId)
		{
			var aspectDefinitions = _aspectDefinitions;
			// SingleOrDefault returns null when no definition matches and throws when two share
			// the TypeId.
			return aspectDefinitions == null ? null : aspectDefinitions.SingleOrDefault(definition => definition.TypeId == definitionId);
		}

		private void HandleProjectChangedEvent(ProjectChange projectChange)
		{
			// Write-back is off so emptying and refilling slots leaves both the old and the new
			// project untouched.
			_updateProject = false;
			try
			{
				if (_aspectTemplates != null)
				{
					// Detached before the switch so the old project's changes stop reaching the
					// slots.
					_aspectTemplates.ListChanged -= ModuleAspectTemplatesListChanged;
				}

				// Slots stay registered but empty, ready for the new project's templates.
				RemovesAllAspectTemplates();

				_aspectTemplates = projectChange.NewProject?.CurrentProjectVersion.ModuleAspectTemplates;

				if (_aspectTemplates != null)
				{
					foreach (var aspectTemplate in _aspectTemplates)
					{
						AddAspectTemplate(aspectTemplate);
					}

					// Subscribed only after filling, so the initial fill raises no project events
					// here.
					_aspectTemplates.ListChanged += ModuleAspectTemplatesListChanged;
				}
			}
			finally
			{
				_updateProject = true;
			}
		}

		// ReSharper disable ImplicitlyCapturedClosure
		[SuppressMessage(
			"Microsoft.Naming", "CA2204:Literals should be spelled correctly",
			MessageId = "DefinitionId",
			Justification = "Although it is questionable whether the exception message is user-friendly, the property name itself is correct.")]
		private void ModuleAspectTemplatesListChanged(object sender, ListChangedEventArgs e)
		{
			// Slot changes mirrored from the project must not be written back to it.
			_updateProject = false;
			try
			{
				var moduleAspectTemplates = (IAssociationCollection<AspectTemplate>)sender;

				switch (e.ListChangedType)
				{
					case ListChangedType.Reset:
						ResetAspectTemplates(moduleAspectTemplates);
						break;
					case ListChangedType.ItemAdded:
						{
							var aspectTemplate = moduleAspectTemplates[e.NewIndex];
							// Templates added to the project must already carry a definition id
							// and data; otherwise the add is rejected with an exception.
							if (aspectTemplate.Data.DefinitionId == Guid.Empty)
							{
								throw new ElementsException(
									string.Format(CultureInfo.CurrentCulture, Properties.Resources.PropertyNotSetFormat, typeof(ModuleAspect), nameof(ModuleData.DefinitionId)));
							}
							if (aspectTemplate.Data.Data == null)
							{
								throw new ElementsException(
									string.Format(CultureInfo.CurrentCulture, Properties.Resources.PropertyNotSetFormat, typeof(ModuleAspect), nameof(ModuleData.Data)));
							}

							AddAspectTemplate(aspectTemplate);
							break;
						}
					case ListChangedType.ItemDeleted:
						{
							// The deleted item is already gone from the project, so it is found as
							// the slot item the project no longer contains; null when its
							// definition has no slot, and SingleOrDefault throws if several are
							// missing.
							var aspectTemplate =
								_slotsForAspectTemplates.Values.SelectMany(ris => ris)
									.SingleOrDefault(ri => !moduleAspectTemplates.Contains(ri));
							if (aspectTemplate != null)
							{
								RemoveAspectTemplate(aspectTemplate);
							}
							break;
						}
					case ListChangedType.ItemChanged:
						break;
					default:
						throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.ListChanged_ListChangeTypeNotSupported, e.ListChangedType));
				}
			}
			finally
			{
				_updateProject = true;
			}
		}
		// ReSharper restore ImplicitlyCapturedClosure

		private void ResetAspectTemplates(IAssociationCollection<AspectTemplate> moduleAspectTemplates)
		{
			// Diffs slots against the project: slot items absent from the project are removed,
			// shared items are kept, and leftover project items are added. Example: slots {A,B}
			// and project {B,C} remove A, keep B and add C if C's definition has a slot.
			var unvisitedAspectTemplates = moduleAspectTemplates.ToList();
			foreach (var aspectDefinitionId in _slotsForAspectTemplates.Keys)
			{
				foreach (var aspectTemplate in _slotsForAspectTemplates[aspectDefinitionId].ToArray())
				{
					if (!unvisitedAspectTemplates.Contains(aspectTemplate))
					{
						_slotsForAspectTemplates[aspectDefinitionId].Remove(aspectTemplate);
					}
					else
					{
						//optimization: old aspect templates don't have to be added (again)
						unvisitedAspectTemplates.Remove(aspectTemplate);
					}
				}
			}

			foreach (var aspectTemplate in unvisitedAspectTemplates)
			{
				AddAspectTemplate(aspectTemplate);
			}
		}

		private void AddAspectTemplate(AspectTemplate aspectTemplate)
		{
			if (aspectTemplate == null)
			{
				throw new ArgumentNullException(nameof(aspectTemplate));
			}

			var aspectDefinitionId = aspectTemplate.Data.DefinitionId;
			// Templates whose definition has no slot are ignored, and a template already in its
			// slot is not added twice.
			if ((_slotsForAspectTemplates.ContainsKey(aspectDefinitionId)) && (!_slotsForAspectTemplates[aspectDefinitionId].Contains(aspectTemplate)))
			{
				_slotsForAspectTemplates[aspectDefinitionId].Add(aspectTemplate);
			}
		}

		private void RemoveAspectTemplate(AspectTemplate aspectTemplate)
		{
			var aspectDefinitionId = aspectTemplate.Data.DefinitionId;
			// Templates of definitions without a slot are skipped silently.
			if (_slotsForAspectTemplates.ContainsKey(aspectDefinitionId))
			{
				_slotsForAspectTemplates[aspectDefinitionId].Remove(aspectTemplate);
			}
		}

		private void RemovesAllAspectTemplates()
		{
			// Empties every slot but keeps the keys and subscriptions.
			foreach (var aspectDefinitionId in _slotsForAspectTemplates.Keys)
			{
				RemoveAspectTemplatesFromSlot(aspectDefinitionId);
			}
		}

		/// <summary>
		/// Live view of the dictionary keys, changing as slots are added or removed.
		/// </summary>
		internal virtual ICollection<Guid> AspectTemplateDefinitionIds => _slotsForAspectTemplates.Keys;

		public virtual BindingList<AspectTemplate> GetAspectTemplates(Guid activeAspectDefinitionId)
		{
			// Throws KeyNotFoundException when the id has no slot. The list returned is the live
			// slot, so edits to it are written back to the project.
			return _slotsForAspectTemplates[activeAspectDefinitionId];
		}

		internal virtual AspectTemplate[] GetAllAspectTemplates()
		{
			// Copies all slotted templates into a new array that later slot changes do not affect.
			return _slotsForAspectTemplates.Values.SelectMany(item => item).ToArray();
		}
	}
}
