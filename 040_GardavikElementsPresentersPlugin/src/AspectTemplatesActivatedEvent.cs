/*
 * Declares a composite event whose payload is an AspectTemplatesPayload.
 */
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Presenters.Plugin
{  
  public class AspectTemplatesActivatedEvent : CompositeEvent<AspectTemplatesPayload>
  {
  }
}
