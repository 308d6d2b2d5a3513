/*
 * Keeps a view's list of aspect types in step with an observable collection of aspect definitions,
 * showing only definitions whose coupling specification matches this presenter's coupling level.
 * InitView shows the matching definitions already in the collection and then subscribes to the
 * collection's change notifications; Dispose unsubscribes. Every add or remove goes both to the
 * view and to a private list of what the view holds, and a Reset uses that list to empty the view
 * before showing the current matches again. InitView may run once per presenter; a second call
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;

using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class CouplingLevelAspectsPresenter : Presenter<ICouplingLevelAspectsView>
	{
		#region Fields

		private readonly CouplingLevel _couplingLevel;
		private readonly ReadOnlyObservableCollection<AspectDefinitionBase> _aspectDefinitions;
		/// <summary>
		/// Mirrors what the view holds, so a Reset can remove exactly those items even though the
		/// source collection no longer lists them.
		/// </summary>
		private readonly IList<AspectDefinitionBase> _aspectDefinitionsInView = new List<AspectDefinitionBase>();

		private bool _disposed;

		#endregion

		#region Constructors

		public CouplingLevelAspectsPresenter(ICouplingLevelAspectsView view, CouplingLevel couplingLevel, ReadOnlyObservableCollection<AspectDefinitionBase> aspectDefinitions) : base(view)
		{
			_couplingLevel = couplingLevel;
			_aspectDefinitions = aspectDefinitions;
		}

		#endregion

		#region Protected properties

		/// <summary>
		/// Set only after InitView has filled the view and subscribed; a second InitView throws.
		/// </summary>
		protected bool IsViewInitialized { get; private set; }

		#endregion

		#region Public methods

		public override void InitView()
		{
			ValidateNonDisposedState();

			if (IsViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			// Definitions already present are shown here; later changes arrive only through the
			// subscription made next.
			AddAspects();
			SubscribeToExternalInstanceEvents();
			IsViewInitialized = true;
		}

		#endregion

		#region Protected methods

		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					UnsubscribeFromExternalInstanceEvents();
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// A null collection gets no subscription, so the view stays empty and never updates.
		/// </summary>
		private void SubscribeToExternalInstanceEvents()
		{
			if (_aspectDefinitions != null)
			{
				((INotifyCollectionChanged)_aspectDefinitions).CollectionChanged += AspectDefinitionsOnCollectionChanged;
			}
		}

		private void UnsubscribeFromExternalInstanceEvents()
		{
			if (_aspectDefinitions != null)
			{
				((INotifyCollectionChanged)_aspectDefinitions).CollectionChanged -= AspectDefinitionsOnCollectionChanged;
			}
		}

		/// <summary>
		/// Add and Remove pass only the changed items through the coupling-level filter; Move
		/// changes order only, so the view is left alone; any other action, Replace included,
		/// reaches the default case and throws.
		/// </summary>
		private void AspectDefinitionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
					AddAspects(e.NewItems.Cast<AspectDefinitionBase>());
					break;
				case NotifyCollectionChangedAction.Remove:
					RemoveAspects(e.OldItems.Cast<AspectDefinitionBase>());
					break;
				case NotifyCollectionChangedAction.Reset:
					// Removes everything tracked and then re-adds the matches found in the
					// collection as it is now.
					RemoveAspects();
					AddAspects();
					break;
				case NotifyCollectionChangedAction.Move:
					break;
				default:
					var message = string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, e.Action);
					throw new InvalidOperationException(message);
			}
		}

		/// <summary>
		/// The one filter used by both adding and removing, so definitions at other coupling levels
		/// never reach the view or the tracking list.
		/// </summary>
		private bool IsCouplingLevelAspect(AspectDefinitionBase aspectDefinition)
		{
			return aspectDefinition.CouplingSpecification.CouplingLevel == _couplingLevel;
		}

		private void AddAspects(IEnumerable<AspectDefinitionBase> aspectDefinitions)
		{
			// With no view, nothing is shown and nothing is tracked.
			if (View != null)
			{
				foreach (var aspectDefinition in aspectDefinitions.Where(IsCouplingLevelAspect))
				{
					_aspectDefinitionsInView.Add(aspectDefinition);
					View.AddAspectType(aspectDefinition);
				}
			}
		}

		private void AddAspects()
		{
			if (_aspectDefinitions != null)
			{
				AddAspects(_aspectDefinitions);
			}
		}

		/// <summary>
		/// Filters by the same coupling level as adding, so only definitions that could have been
		/// shown are removed.
		/// </summary>
		private void RemoveAspects(IEnumerable<AspectDefinitionBase> aspectDefinitions)
		{
			if (View != null)
			{
				foreach (var aspectDefinition in aspectDefinitions.Where(IsCouplingLevelAspect))
				{
					_aspectDefinitionsInView.Remove(aspectDefinition);
					View.RemoveAspectType(aspectDefinition);
				}
			}
		}

		private void RemoveAspects()
		{
			// ToList takes a snapshot because the called overload removes items from
			// _aspectDefinitionsInView while iterating; enumerating the list itself would throw on
			// modification.
			RemoveAspects(_aspectDefinitionsInView.ToList());
		}
		#endregion
	}
}
