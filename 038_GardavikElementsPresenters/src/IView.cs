/*
 * Contract for views whose disposal their presenters listen for.
 */
namespace Gardavik.Elements.Presenters
{
    public interface IView
    {
        event System.EventHandler Disposed;
    }
}
