using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// Represents a framework item (either external or native) known to the UI as a "direct heat loss component",
  /// "indirect component", "standalone component".
  /// </summary>
  public interface IFrameworkItem
  {
    /// <summary>
    /// Gets the activation type of the framework item, indicating how it should be used and registered within the project.
    /// </summary>
    ActivationType ActivationType { get; }

    /// <summary>
    /// Gets the unique identifier for this type of framework item.
    /// </summary>
    Guid TypeId { get; }

    /// <summary>
    /// Gets the user-facing caption or display name for this framework item.
    /// </summary>
    string Caption { get; }

    /// <summary>
    /// Initializes the framework item after it has been loaded.
    /// <para>This method is called after the framework item's type and identity have been confirmed.</para>
    /// <para>It allows the framework item to perform any necessary setup before being used in the project.</para>
    /// </summary>
    void Init();

    /// <summary>
    /// Subscribe to the PropertyChanged event. This allows for the framework item to respond to property changes
    /// and perform actions accordingly.
    /// </summary>
    void SubscribeToPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler);

    /// <summary>
    /// Unsubscribe from the PropertyChanged event.
    /// </summary>
    void UnsubscribeFromPropertyChanged(EventHandler<PropertyChangedEventArgs> eventHandler);
  }
}
