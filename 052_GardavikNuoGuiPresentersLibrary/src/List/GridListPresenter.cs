/*
 * Edits the rows of a grid view's binding source, wrapping each add, copy and delete in its own
 * undo/redo scope that is committed after the change. Copy and delete act on the current row and
 * do nothing when there is none, and a copied row becomes the grid's active object.
 */
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Presenters.Library.List
{
	public class GridListPresenter : BasePresenter
	{
		#region Private Properties

		/// <summary>
		/// The cast holds because the only constructor takes an IGridListView and hands it to the
		/// base as View.
		/// </summary>
		private IGridListView GridListView
		{
			get
			{
				return ( IGridListView )View;
			}
		}

		#endregion

		#region Constructors

		public GridListPresenter(IGridListView view)
			: base(view)
		{
		}

		#endregion

		#region Public Methods

		public void AddRow()
		{
			using (UndoRedoManager.Instance.Start(GridListPresenterResources.AddNewRow))
			{
				View.ViewBindingSource.AddNew();
				UndoRedoManager.Instance.Commit();
			}
		}

		public void CopyRow()
		{
			if (View.ViewBindingSource.Current != null)
			{
				DomainObject currentDomainObject;
				using (UndoRedoManager.Instance.Start( GridListPresenterResources.CopyRow ) )
				{
					// Current must be a DomainObject or this cast throws; the copy is added to the
					// list and then made active.
					currentDomainObject = ((DomainObject)(View.ViewBindingSource.Current)).DomainCopy();
					View.ViewBindingSource.Add(currentDomainObject);
					GridListView.ActiveObject = currentDomainObject;
					UndoRedoManager.Instance.Commit();
				}
			}
		}

		public void DeleteRow()
		{
			if (View.ViewBindingSource.Current != null)
			{
				using (UndoRedoManager.Instance.Start( GridListPresenterResources.DeleteRow ) )
				{
					View.ViewBindingSource.Remove(View.ViewBindingSource.Current);
					UndoRedoManager.Instance.Commit();
				}
			}
		}

		#endregion
	}
}
