/*
 * Extends the base view with grid selection and an active object, which the grid presenter sets to
 * a copied row.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.Presenters.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Presenters.Library.List
{
	public interface IGridListView : IBaseView
	{
		#region Public Interface

		object ActiveObject { get; set; }

		List<Object> GetSelectedObjects();

		void SetSelectedObjects( List<Object> objects );

		void ReInitializeRows();

		#endregion
	}
}
