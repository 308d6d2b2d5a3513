/*
 * Lets the user manage a project version's variants through a child grid presenter: duplicating,
 * deleting and setting a variant as the current one. InitView creates and configures the grid,
 * binds it to the version's variants and selects the first one. It then subscribes to the
 * current-variant event and to the grid view's copy and delete requests. Copy and delete are taken
 * away from the grid's own handling and carried out here through the variant manager, with
 * duplication wrapped in one undo/redo step. Dispose unsubscribes and then disposes the grid
 * presenter.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.VariantsView
{

	public class VariantManagementPresenter : Presenter<IVariantManagementView>
	{
		/// <summary>
		/// Key of the extra toolbar button that makes the selected variant the current one.
		/// </summary>
		private const string SetVariantAsDefaultKey = "SetVariantAsDefault";

		private readonly EventAggregator _eventAggregator;

		private bool _disposed;
		private bool _isInitialized;

		/// <summary>
		/// Created in InitView before SubscribeToExternalEvents, which attaches handlers to its
		/// view, so that order must be kept.
		/// </summary>
		private GridListPresenterBase<Variant> _variantManagerGridPresenter;

		public VariantManagementPresenter(IVariantManagementView view, EventAggregator eventAggregator, VariantManager variantManager,
			ProjectVersion projectVersion)
			: base(view)
		{
			_eventAggregator = eventAggregator;
			VariantManager = variantManager;
			ProjectVersion = projectVersion;
		}

		internal VariantManager VariantManager { get; }

		internal ProjectVersion ProjectVersion { get; }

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

					_variantManagerGridPresenter?.Dispose();
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}
		#endregion


		#region Presenter
		public override void InitView()
		{
			if (_isInitialized)
				return;

			ValidateNonDisposedState();

			InitializeVariantsGridPresenter();

			// Without a project version the grid gets no data source and nothing is selected, but
			// the subscriptions below are still made.
			if (ProjectVersion != null)
			{
				View.SetDataSource(ProjectVersion.Variants);

				// An empty variant list makes FirstOrDefault return null, and that null is passed
				// as the active item and as the only selected item.
				SetVariantAsActiveAndSelected(ProjectVersion.Variants.FirstOrDefault());
			}

			SubscribeToExternalEvents();

			_isInitialized = true;
		}
		#endregion

		private void InitializeVariantsGridPresenter()
		{
			_variantManagerGridPresenter = CreateChild<GridListPresenterBase<Variant>>(View.VariantsGridView);
			_variantManagerGridPresenter.InitView();

			// The toolbar shows Copy and Delete, but this presenter handles them, so the grid's
			// default behaviour must not run.
			_variantManagerGridPresenter.StandardButtonVisible = StandardButton.Copy | StandardButton.Delete;

			// Inform childs that the CopyButton and the DeleteButton is handled by the parent.
			_variantManagerGridPresenter.StandardButtonHandlingExternally = StandardButton.Copy | StandardButton.Delete;

			_variantManagerGridPresenter.CreateButtonToStandardToolbar(SetVariantAsDefaultKey, VariantManagementPresenterResources.SetVariantAsDefault,
				new Bitmap(VariantManagementPresenterResources.Default.ToBitmap()), OnSetVariantAsDefaultRequested);
		}

		private void SubscribeToExternalEvents()
		{
			_eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
			_variantManagerGridPresenter.View.CopyItemsRequested += ViewCopyItemsRequested;
			_variantManagerGridPresenter.View.DeleteItemsRequested += ViewDeleteItemsRequested;
		}

		private void UnsubscribeFromExternalEvents()
		{
			_eventAggregator?.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);

			if (_variantManagerGridPresenter?.View != null)
			{
				_variantManagerGridPresenter.View.CopyItemsRequested -= ViewCopyItemsRequested;
				_variantManagerGridPresenter.View.DeleteItemsRequested -= ViewDeleteItemsRequested;
			}
		}

		private void OnSetVariantAsDefaultRequested()
		{
			// Only the first selected variant is used. With no selection, null is passed to the
			// variant manager.
			VariantManager.ChangeCurrentVariant(View.VariantsGridView.GetSelectedItems().FirstOrDefault());
		}

		private void CurrentVariantChangedEventHandler(VariantChange variantChange)
		{
			// The change argument is ignored, and all rows are rebuilt from the grid's current
			// data.
			View.VariantsGridView.ReInitializeRows();
		}

		private void ViewCopyItemsRequested(object sender, ObjectsEventArgs e)
		{
			SetVariantAsActiveAndSelected(DuplicateVariants(e.Objects));
		}

		private void ViewDeleteItemsRequested(object sender, ObjectsEventArgs e)
		{
			RemoveVariants(e.Objects);
		}

		/// <summary>
		/// Duplicates the variants in order inside one undo/redo step and returns the last copy, or
		/// null for an empty collection. For example, copying A then B returns B's copy, which
		/// ViewCopyItemsRequested then activates and selects. Each item is cast to Variant, so any
		/// other type throws.
		/// </summary>
		internal Variant DuplicateVariants(ReadOnlyCollection<object> variants)
		{
			Variant copiedVariant = null;
			using (UndoRedoManager.Instance.Start(VariantManagementPresenterResources.DuplicateVariants))
			{
				foreach (var variant in variants)
				{
					copiedVariant = VariantManager.DuplicateVariant((Variant) variant);
				}
				UndoRedoManager.Instance.Commit();
			}
			return copiedVariant;
		}

		/// <summary>
		/// Removes the variants one at a time through the variant manager. This method starts no
		/// undo/redo step, and a non-Variant item makes the cast throw.
		/// </summary>
		internal void RemoveVariants(ReadOnlyCollection<object> variants)
		{
			foreach (var variant in variants)
			{
				VariantManager.RemoveVariant((Variant)variant);
			}
		}

		private void SetVariantAsActiveAndSelected(Variant variant)
		{
			View.VariantsGridView.SetActiveItem(variant);
			// The selection is set to a one-item collection holding just this variant.
			View.VariantsGridView.SetSelectedItems(new ReadOnlyCollection<Variant>(new[] { variant }));
		}
	}
}
