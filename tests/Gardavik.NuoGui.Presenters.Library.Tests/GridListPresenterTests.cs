/*
 * Copies a building row through the grid list presenter, using a view that holds only a binding
 * source and an active object. The test checks that the copy is added, made active and can be
 * undone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library.List;
using Xunit;

namespace Gardavik.NuoGui.Presenters.Library.Tests
{
    public class GridListPresenterTests
    {
        /// <summary>
        /// The selection and row members throw, so the test fails if CopyRow calls them.
        /// </summary>
        private class GridView : IGridListView
        {
            public BindingSource ViewBindingSource { get; set; }
            public ComponentInputModeType ViewInputMode { get; set; }
            public object ActiveObject { get; set; }
            public List<object> GetSelectedObjects() => throw new NotSupportedException();
            public void SetSelectedObjects(List<object> objects) => throw new NotSupportedException();
            public void ReInitializeRows() => throw new NotSupportedException();
        }

        [Fact]
        public void A_copied_row_becomes_the_active_row_and_copying_can_be_undone()
        {
            using (var setup = new ProgramSetup())
            {
                var buildings = setup.Version.Buildings;
                var main = new Building();
                buildings.Add(main);
                // The binding source wraps the version's building list, so the copy lands in that
                // list.
                var view = new GridView { ViewBindingSource = new BindingSource { DataSource = buildings } };

                new GridListPresenter(view).CopyRow();

                var copy = (Building)view.ActiveObject;
                Assert.Equal(new[] { main, copy }, buildings);
                Assert.NotSame(main, copy);
                // Undoing the current area removes the copy, so CopyRow is recorded as an undoable
                // step.
                UndoRedoManager.Instance.CurrentArea.Undo();
                Assert.Single(buildings);
            }
        }
    }
}
