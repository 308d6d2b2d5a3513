/*
 * Declares a view that shows a flow definition's id and description and the flow data grouped by
 * geometry part.
 */
using System;
using System.Linq;
using Gardavik.NuoGui.DomainModel.GeometryModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IFlowVisualizationView : IView
    {
        void SetFlowInformation(Guid definitionId, string description);
        void SetFlows(ILookup<GeometryPart , FlowData> flowDataLookup);
    }
}
