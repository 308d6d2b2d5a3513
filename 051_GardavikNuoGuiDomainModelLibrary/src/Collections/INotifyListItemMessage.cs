/*
 * Declares events for a list item's property changing or having changed, plus the handler
 * delegates whose argument types carry the item type T.
 */
namespace Gardavik.NuoGui.DomainModel.Library.Collections
{
    public interface INotifyListItemPropertyChanged<T>
    {
        event ListItemPropertyChangedEventHandler<T> ListItemPropertyChanged;
    }

    public interface INotifyListItemPropertyChanging<T>
    {
        event ListItemPropertyChangingEventHandler<T> ListItemPropertyChanging;
    }

    public delegate void ListItemPropertyChangedEventHandler<T>(object sender, ListItemPropertyChangedEventArgs<T> e);

    public delegate void ListItemPropertyChangingEventHandler<T>(object sender, ListItemPropertyChangingEventArgs<T> e);
}
