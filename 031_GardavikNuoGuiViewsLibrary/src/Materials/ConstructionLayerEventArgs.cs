/*
 * Carries a picked construction layer, fixed when created, to event handlers;
 * MaterialLayersUserControl raises it when a layer band is clicked.
 */
using System;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

namespace Gardavik.NuoGui.Views.Library.Materials
{
    public class ConstructionLayerEventArgs : EventArgs
    {
        public ConstructionLayerEventArgs(ConstructionLayer constructionLayer)
        {
            ConstructionLayer = constructionLayer;
        }

        public ConstructionLayer ConstructionLayer { get; }
    }
}
