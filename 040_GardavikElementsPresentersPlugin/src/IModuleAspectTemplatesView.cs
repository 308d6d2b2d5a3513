/*
 * Declares a view for one aspect definition's templates, edited through a template grid, that can
 * report templates left undeleted.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IModuleAspectTemplatesView : IView
    {
        AspectDefinitionBase Definition { get; }
        IGridListViewBase<AspectTemplate> ModuleAspectTemplatesGridView { get;}
        void ShowNotDeletedTemplatesMessage(IEnumerable<AspectTemplate> notDeletedTemplates);

    }
}
