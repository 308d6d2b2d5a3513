/*
 * Keeps a read-only, observable list of the distinct definitions supplied by the containers of a
 * live container collection, and records which containers supply each definition. Init subscribes
 * to the collection's change notifications and then registers every container already present.
 * After that, additions register, removals unregister, and a reset rebuilds everything from the
 * current contents. Subclasses decide how a container's definitions are read and what happens when
 * a second container supplies a definition that is already registered. A definition is added to
 * Definitions when its dictionary entry is created and removed when that entry is removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Plugin.Framework;
using Properties = Gardavik.Elements.PluginHost.Properties;

#pragma warning disable 618

namespace Gardavik.Elements.PluginHost
{
	public abstract class DefinitionFilter<TDefinition, TContainer> : IDisposable
		where TContainer : IFrameworkObject
	{
		/// <summary>
		/// ReadOnlyObservableCollection implements INotifyCollectionChanged explicitly, which is
		/// why Init and Dispose cast this field to reach the public CollectionChanged event.
		/// </summary>
		private readonly ReadOnlyObservableCollection<TContainer> _containers;
		private readonly ObservableCollection<TDefinition> _definitions;
		/// <summary>
		/// Maps each definition to the containers that supply it, in registration order; the
		/// definition type's equality decides when two containers supply the same definition.
		/// </summary>
		private readonly Dictionary<TDefinition, Collection<TContainer>> _definitionsWithContainers = new Dictionary<TDefinition, Collection<TContainer>>();
		private bool _disposed;

		protected DefinitionFilter(ReadOnlyObservableCollection<TContainer> containers)
		{
			_containers = containers;
			_definitions = new ObservableCollection<TDefinition>();
			Definitions = new ReadOnlyObservableCollection<TDefinition>(_definitions);
		}

		/// <summary>
		/// Unregistering looks up each returned definition with the dictionary indexer, so
		/// returning a definition that was not registered for this container throws
		/// KeyNotFoundException there.
		/// </summary>
		protected internal abstract ICollection<TDefinition> GetContainerDefinitions(TContainer container);

		/// <summary>
		/// Called after the new container has been appended, so containers always holds at least
		/// two entries, with the earlier suppliers first.
		/// </summary>
		protected internal abstract void ValidateMultipleUse(TDefinition definition, Collection<TContainer> containers);

		public void Init()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(ToString());
			}

			((INotifyCollectionChanged)_containers).CollectionChanged += ContainersOnCollectionChanged;
			RegisterDefinitions(_containers);
		}

		private void RegisterDefinitions(IEnumerable<TContainer> containers)
		{
			foreach (TContainer container in containers)
			{
				RegisterDefinitions(container);
			}
		}

		private void RegisterDefinitions(TContainer container)
		{
			ICollection<TDefinition> containerDefinitions = GetContainerDefinitions(container);
			foreach (TDefinition definition in containerDefinitions)
			{
				Collection<TContainer> containersList;
				// The Contains check makes registering the same container again a no-op for this
				// definition, so ValidateMultipleUse runs only when a different container claims
				// it.
				if (_definitionsWithContainers.TryGetValue(definition, out containersList))
				{
					if (!containersList.Contains(container))
					{
						containersList.Add(container);

						ValidateMultipleUse(definition, containersList);
					}
				}
				else
				{
					// First supplier of this definition: create its list and publish the
					// definition.
					_definitionsWithContainers[definition] = new Collection<TContainer> { container };

					AddDefinition(definition);
				}
			}
		}

		protected virtual void AddDefinition(TDefinition definition)
		{
			_definitions.Add(definition);
		}

		protected virtual bool RemoveDefinition(TDefinition definition)
		{
			return _definitions.Remove(definition);
		}

		protected virtual void ClearDefinitions()
		{
			_definitions.Clear();
		}

		private void UnregisterDefinitions(IEnumerable<TContainer> containers)
		{
			foreach (TContainer container in containers)
			{
				UnregisterDefinitions(container);
			}
		}

		private void UnregisterDefinitions(TContainer container)
		{
			ICollection<TDefinition> containerDefinitions = GetContainerDefinitions(container);
			foreach (TDefinition definition in containerDefinitions)
			{
				Collection<TContainer> containersList = _definitionsWithContainers[definition];
				// All is true when the list holds only this container or is empty, meaning no
				// other container still supplies the definition. Example: with list [A, B],
				// removing A leaves [B] and keeps the definition; removing B afterwards finds All
				// true and drops both the definition and its entry.
				if (containersList.All(c => c.Equals(container)))
				{
					RemoveDefinition(definition);

					_definitionsWithContainers.Remove(definition);
				}

				containersList.Remove(container);
			}
		}

		private void ContainersOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					RegisterDefinitions(e.NewItems.Cast<TContainer>());
					break;
				case NotifyCollectionChangedAction.Remove:
					UnregisterDefinitions(e.OldItems.Cast<TContainer>());
					break;
				// The collection carries no item lists on a reset, so the state is cleared and
				// rebuilt from the current contents of _containers.
				case NotifyCollectionChangedAction.Reset:
					ClearDefinitions();
					_definitionsWithContainers.Clear();
					RegisterDefinitions(_containers);
					break;
				// Reordering containers does not change which definitions exist, so moves are
				// ignored; a Replace action falls through to the default branch and throws.
				case NotifyCollectionChangedAction.Move:
					break;
				default:
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.Exception_ValueNotHandled, e.Action));
			}
		}

		public virtual ReadOnlyObservableCollection<TDefinition> Definitions { get; }

		/// <summary>
		/// Throws when the definition has no entry or an empty list; otherwise returns the stored
		/// collection itself, not a copy.
		/// </summary>
		public virtual Collection<TContainer> GetContainers(TDefinition definition)
		{
			Collection<TContainer> containers;
			if (!TryGetContainers(definition, out containers) || (containers.Count == 0))
			{
				throw new InvalidOperationException("Definition without a container");
			}

			return containers;
		}

		private bool TryGetContainers(TDefinition definition, out Collection<TContainer> containers)
		{
			return _definitionsWithContainers.TryGetValue(definition, out containers);
		}

		#region IDisposable Support

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only detaches the change handler; Definitions and the dictionary keep their contents,
		/// while _disposed makes a later Init throw.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_containers != null)
					{
						((INotifyCollectionChanged)_containers).CollectionChanged -= ContainersOnCollectionChanged;
					}
				}

				_disposed = true;
			}
		}

		#endregion
	}
}
