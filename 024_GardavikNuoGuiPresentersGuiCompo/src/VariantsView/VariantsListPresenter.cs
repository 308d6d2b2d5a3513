/*
 * Fills a variants list view from the current project version and sends the list again when
 * application events report a new project or a new current variant. InitView runs once: it shows
 * the version passed to the constructor and then subscribes to both events. Dispose called with
 * disposing true removes those subscriptions.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView
{
	public class VariantsListPresenter : Presenter<IVariantsListView>
	{
		private readonly EventAggregator _eventAggregator;

		internal ProjectVersion CurrentProjectVersion => _currentProjectVersion;

		/// <summary>
		/// Replaced on each project change. It becomes null when the new project is null, and the
		/// view is then given null.
		/// </summary>
		private ProjectVersion _currentProjectVersion;
		private bool _disposed;
		private bool _isInitialized;

		public VariantsListPresenter(IVariantsListView view, EventAggregator eventAggregator, ProjectVersion projectVersion)
			: base(view)
		{
			_eventAggregator = eventAggregator;
			_currentProjectVersion = projectVersion;
		}


		#region Presenter

		public override void InitView()
		{
			if (_isInitialized)
				return;

			ValidateNonDisposedState();
			UpdateView();

			// The flag is set before subscribing, so a second InitView call returns early even if
			// the subscription step threw.
			_isInitialized = true;

			SubscribeToExternalEvents();
		}
		#endregion

		#region DisposablePresenter

		/// <summary>
		/// This method is called when the underlying view is disposed.
		/// </summary>
		/// <param name="disposing">If false, it is called from finalizer.</param>
		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					UnsubscribeFromExternalEvents();
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}
		#endregion

		private void UpdateView()
		{
			View.SetVariants(_currentProjectVersion != null ? _currentProjectVersion.Variants : null);
		}

		private void SubscribeToExternalEvents()
		{
			_eventAggregator.GetEvent<ProjectChangedEvent>().Subscribe(ProjectChangedEventHandler);
			_eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
		}

		private void UnsubscribeFromExternalEvents()
		{
			// The null-conditional operator skips unsubscribing when the event aggregator is null.
			_eventAggregator?.GetEvent<ProjectChangedEvent>().Unsubscribe(ProjectChangedEventHandler);
			_eventAggregator?.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
		}

		private void ProjectChangedEventHandler(ProjectChange projectChange)
		{
			_currentProjectVersion = projectChange.NewProject != null ? projectChange.NewProject.CurrentProjectVersion : null;
			UpdateView();
		}

		private void CurrentVariantChangedEventHandler(VariantChange variantChange)
		{
			// The change argument is unused: the whole variant list of the held version is sent to
			// the view again.
			UpdateView();
		}
	}
}
