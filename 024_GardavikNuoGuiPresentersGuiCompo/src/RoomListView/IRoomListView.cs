namespace Gardavik.NuoGui.Presenters.GuiComponents.RoomListView
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Gardavik.Plugin.Framework;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.Presenters.Library.BaseClasses;
    using Gardavik.Elements.Presenters;
    using Gardavik.Elements.Presenters.Plugin;

    /// <summary>
    /// Definition of the room list view.
    /// </summary>
    public interface IRoomListView : IViewComponentBase, IViewBindableBase
    {
        /// <summary>
        /// Occurs when a template is selected.
        /// </summary>
        event EventHandler<KeyEventArgs> TemplateSelected;

        /// <summary>
        /// Occurs when an additional update is requested.
        /// </summary>
        event EventHandler<EventArgs> UpdateUserControl;

        /// <summary>
        /// Sets the value list.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="bindingSource">The binding source.</param>
        void SetValueList(Type type, BindingSource bindingSource);

        /// <summary>
        /// Sets the template combo box.
        /// </summary>
        /// <param name="templatesVisibility">The templates visibility.</param>
        /// <param name="aspectDefinitions">The aspect definitions.</param>
        void SetTemplateComboBox(IDictionary<string, bool> templatesVisibility, IList<AspectDefinitionBase> aspectDefinitions);

        /// <summary>
        /// Updates the template value list.
        /// </summary>
        /// <param name="listItems">The list items.</param>
        void UpdateTemplateValueList(Dictionary<object, string> listItems);

        /// <summary>
        /// Sets the visibility of a column within the grid.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="hidden">True if hidden; false if not.</param>
        void SetColumnVisibility(string key, bool hidden);

        /// <summary>
        /// Shows the geometry support view.
        /// </summary>
        void ShowGeometrySupportView();

        /// <summary>
        /// Sets the room data source.
        /// </summary>
        /// <param name="rooms">The rooms data source.</param>
        void SetRooms(IAssociationCollection<Room> rooms);
    }
}
