/*
 * Immutable payload carrying an aspect definition, optionally the template to show, and whether to
 * present it as new. The shorter constructors default the template to null and the flag to false.
 */
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
  public class AspectTemplatesPayload
  {
    public AspectTemplatesPayload(AspectDefinitionBase definition)
      : this(definition, null) 
    {            
    }

    public AspectTemplatesPayload(AspectDefinitionBase definition, AspectTemplate activeTemplate) : this(definition, activeTemplate, false)
    {
      ActiveTemplate = activeTemplate;
      Definition = definition;
    }

    /// <summary>
    /// Every constructor ends here, and the properties have private setters, so their values are
    /// fixed after construction.
    /// </summary>
    public AspectTemplatesPayload(AspectDefinitionBase definition, AspectTemplate activeTemplate, bool showAsNew)
    {
      ActiveTemplate = activeTemplate;
      ShowAsNew = showAsNew;
      Definition = definition;            
    }

    public AspectDefinitionBase Definition { get; private set; }

    public AspectTemplate ActiveTemplate { get; private set; }

    public bool ShowAsNew { get; private set; }
  }
}
