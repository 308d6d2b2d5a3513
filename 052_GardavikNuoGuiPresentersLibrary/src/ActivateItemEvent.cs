using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   /// Event for activating items (e.g. item in Sidebar, menu, ...).
   /// </summary>
   public class ActivateItemEvent : CompositeEvent<ActivateItemInfo>
   {
   }
}
