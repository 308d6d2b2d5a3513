/*
 * Raises ModelChanged with ModelChangedEventArgs when an implementer's model changes.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Library.ModelChange
{
    public interface INotifyModelChanged
    {
        event EventHandler<ModelChangedEventArgs> ModelChanged;
    }
}
