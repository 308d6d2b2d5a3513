using System;

namespace Gardavik.NuoGui.Views.Library.List
{
    /// <summary>
    /// A grid list control whose items are of type <typeparamref name="T"/>.
    /// </summary>
    public class GridListTControl<T> : GridListControlBase, Presenters.Library.IGridListViewBase<T>, Gardavik.Elements.Presenters.IView where T : class
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public GridListTControl()
        {
            // Binding to the type rather than an instance lets the grid build its columns from the
            // public properties of T before any items are supplied.
            BindingSource.DataSource = typeof(T);
        }

        /// <summary>
        /// Gets the active item.
        /// </summary>
        /// <returns>Returns the active item.</returns>
        public T GetActiveItem()
        {
            // The typed overloads pass T explicitly so callers of the view interface never see the
            // generic base methods.
            return GetActiveItem<T>();
        }

        /// <summary>
        /// Sets the active item.
        /// </summary>
        /// <param name="item">Active item.</param>
        public void SetActiveItem(T item)
        {
            // Delegates to the base with T fixed, so only items of the bound type can be made
            // active.
            SetActiveItem<T>(item);
        }

        /// <summary>
        /// Returns all selected items.
        /// </summary>
        /// <returns>The selected items.</returns>
        public System.Collections.ObjectModel.ReadOnlyCollection<T> GetSelectedItems()
        {
            return GetSelectedItems<T>();
        }

        /// <summary>
        /// Sets the selected items.
        /// </summary>
        /// <param name="items">Selected items.</param>
        public void SetSelectedItems(System.Collections.ObjectModel.ReadOnlyCollection<T> items)
        {
            // The selection is handed over as a read-only collection, so the base gets the whole
            // set of items to select at once.
            SetSelectedItems<T>(items);
        }

        /// <summary>
        /// Create a button for the standard toolbar on the context menu.
        /// </summary>
        /// <param name="key">Key of the button.</param>
        /// <param name="caption">Caption of the button.</param>
        /// <param name="image">Image of the button.</param>
        /// <param name="action">Action to execute when selected from toolbar.</param>
        /// <param name="position">Position of the button in the toolbar, -1 adds the tool to the end.</param>
        /// <param name="stateButton">Whether the button has a state (Pressed true or false).</param>
        public void CreateButtonToStandardToolbar(string key, string caption, System.Drawing.Image image, Action action, int position = -1, bool stateButton = false)
        {
            // Always targets StandardToolbarKey; a position of -1 appends the button at the end of
            // that toolbar.
            CreateButtonToToolbar(StandardToolbarKey, key, caption, image, action, position, stateButton);
        }
    }
}
