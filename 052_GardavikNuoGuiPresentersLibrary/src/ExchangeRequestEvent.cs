using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   ///     Event to open exchange window.
   /// </summary>
   public class ExchangeRequestEvent : CompositeEvent<ObjectsEventArgs>
   {
      // nothing to add
   }
}
