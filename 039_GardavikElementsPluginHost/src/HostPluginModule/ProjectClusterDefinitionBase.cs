/*
 * Base for project clusters, starting on a new page: it sets up one column-ordered top layer that
 * holds the general project value list, and takes its caption from resources.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	[Visible(false)]
    [Layout(InsertPageBreak = true)]
    public abstract class ProjectClusterDefinitionBase : ClusterDefinitionBase
    {
        protected ProjectClusterDefinitionBase(ProjectGeneralValueListDefinition projectGeneralValueListDefinition)
        {
            var topLevelLayer = new ClusterLayer(ClusterLayerOrdering.Column);
            // The layer is assigned as ClusterItem before content is added to it.
            ClusterItem = topLevelLayer;
            
            topLevelLayer.Items.Add(new ClusterContent(projectGeneralValueListDefinition));
        }
	    
	    public override string Caption
	    {
		    get { return Properties.Resources.ProjectClusterCaption; }
	    }
    }
}
