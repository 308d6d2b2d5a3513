/*
 * Declares a composite event whose payload is ModuleChildViewEventArgs.
 */
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Presenters.Plugin
{
  public class ModuleChildViewActivatedEvent : CompositeEvent<ModuleChildViewEventArgs>
  {
  }
}
