/*
 * Shows the variants of a project version and marks its current variant, keeping both in step with
 * application events. InitView fills the view once from the version given to the constructor, then
 * subscribes to project-changed and current-variant-changed events. A project change replaces the
 * held version and refills both the list and the mark. A current-variant change only moves the
 * mark. A variant the user picks is passed on to the variant manager rather than set on the view
 * directly.
 */
using System;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView
{
	public class VariantActivationPresenter : Presenter<IVariantActivationView>
	{
		private readonly EventAggregator _eventAggregator;
		private readonly VariantManager _variantManager;

		/// <summary>
		/// Not readonly: it is replaced on each project change and becomes null when the new
		/// project is null.
		/// </summary>
		private ProjectVersion _currentProjectVersion;
		private bool _disposed;
		private bool _isInitialized;

		public VariantActivationPresenter(
			IVariantActivationView view,
			EventAggregator eventAggregator,
			VariantManager variantManager,
			ProjectVersion projectVersion)
			: base(view)
		{
			_eventAggregator = eventAggregator;
			_variantManager = variantManager;
			_currentProjectVersion = projectVersion;
		}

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

		#region Presenter
		public override void InitView()
		{
			// A repeated call returns early, so the event handlers are subscribed only once.
			if (_isInitialized)
				return;

			ValidateNonDisposedState();
			UpdateView();
			SubscribeToExternalEvents();

			_isInitialized = true;
		}
		#endregion

		private void UpdateView()
		{
			// When no project version is held, the null-conditional operators pass null to both
			// view setters.
			View.SetVariants(_currentProjectVersion?.Variants);

			View.SetCurrentVariant(_currentProjectVersion?.CurrentVariant);
		}

		private void SubscribeToExternalEvents()
		{
			_eventAggregator.GetEvent<ProjectChangedEvent>().Subscribe(ProjectChangedEventHandler);
			_eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
		}

		private void UnsubscribeFromExternalEvents()
		{
			_eventAggregator?.GetEvent<ProjectChangedEvent>().Unsubscribe(ProjectChangedEventHandler);
			_eventAggregator?.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
		}

		private void ProjectChangedEventHandler(ProjectChange projectChange)
		{
			// A null new project leaves no held version, and UpdateView then hands null to the
			// view.
			_currentProjectVersion = projectChange.NewProject?.CurrentProjectVersion;
			UpdateView();
		}

		private void CurrentVariantChangedEventHandler(VariantChange variantChange)
		{
			// Only the current-variant mark is updated. The variant list is not sent again.
			View.SetCurrentVariant(variantChange.NewVariant);
		}

		public void ChangeCurrentVariant(Variant variant)
		{
			_variantManager.ChangeCurrentVariant(variant);
		}

		internal VariantManager VariantManager => _variantManager;

		public ProjectVersion CurrentProjectVersion => _currentProjectVersion;
	}
}
