/*
 * Builds the XML list of child faces for one building part, optionally putting the part itself
 * first with its net area, followed by each of its children. Every child element is created and
 * its area summed before any is rendered. If the sum exceeds the given maximum, all child areas
 * are scaled down by one shared factor and the user is notified. The factor and the shading faces
 * attached to the part's geometry face are then passed to each child's Create call, in creation
 * order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    internal class ChildFacesElement
    {
        private readonly DocumentHelper _documentHelper;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly ModuleBase _module;
        private readonly BuildingPartBase _buildingPart;
        /// <summary>
        /// Not read here; it is handed unchanged to each ChildFaceElement.
        /// </summary>
        private readonly IDictionary<ConstructionBase, Guid> _constructionDictionary;

        public ChildFacesElement(DocumentHelper documentHelper, CalculationProcessBase calculationProcess, ModuleBase module, BuildingPartBase buildingPart, IDictionary<ConstructionBase, Guid> constructionDictionary)
        {
            _documentHelper = documentHelper;
            _calculationProcess = calculationProcess;
            _module = module;
            _buildingPart = buildingPart;
            _constructionDictionary = constructionDictionary;
        }

        public virtual XElement Create(bool includeBuildingPart, double maximumArea)
        {
            return CreateChildFacesElement(includeBuildingPart, maximumArea);
        }

        private XElement CreateChildFacesElement(bool includeBuildingPart, double maximumArea)
        {
            // The list element itself gets index -1 and a fresh guid element from DocumentHelper.
            var childFacesElement = new XElement("DeelvlakLijst",
                _documentHelper.CreateIndexAttribute(-1),
                _documentHelper.CreateGuidElement());

            // One counter serves both the part and its children, so when includeBuildingPart is
            // true the part gets index 0 and the first child 1; otherwise the first child gets 0.
            var index = 0;
            const double minimumArea = 0;
            var totalArea = minimumArea;
            var childFaces = new List<ChildFaceElement>();
            double areaCorrectionFactor;
            if (includeBuildingPart)
            {
                // Only the part itself is asked to use its net area; children are created with
                // useNetArea false.
                var childFace = CreateChildFaceElement(_buildingPart, index++, true);
                childFaces.Add(childFace);
                totalArea += childFace.GetArea();
            }
            foreach (var child in _buildingPart.GetChildren())
            {
                var childFace = CreateChildFaceElement(child, index++, false);
                childFaces.Add(childFace);
                totalArea += childFace.GetArea();
            }
            // Example: maximum 20 and summed area 25 give factor 20 / 25 = 0.8 for every child. A
            // total of zero or less never divides, and a total within the maximum keeps factor 1.
            if (totalArea > maximumArea && totalArea > minimumArea)
            {
                areaCorrectionFactor = maximumArea / totalArea;
                var message = string.Format(CultureInfo.CurrentCulture, Properties.Resources.EpaNta8800_PartSmallerThanChildrenFormat, _buildingPart.Name);
                _documentHelper.NotifyUser(System.Diagnostics.TraceEventType.Information, message);
            }
            else
            {
                areaCorrectionFactor = 1;
            }

            // These casts throw InvalidCastException if the host project or the part are not the
            // wrapper types named here.
            var geometry = ((ProjectVersion)((ModuleProject)_module.Host.Project).WrappedDataContainer).Geometry;
            var bp = (BuildingPart)((ModuleBuildingPart)_buildingPart).WrappedDataContainer;
            // Keeps only shading faces attached to this part's own geometry face; the same list
            // goes to every child.
            var shadingFaces = geometry.ShadingFaces.Where(sf => sf.IsAttachedToFace && sf.AttachedToFace == bp.Face).ToList();
            foreach (var child in childFaces)
            {
                childFacesElement.Add(child.Create(areaCorrectionFactor, shadingFaces));
            }

            return childFacesElement;
        }

        /// <summary>
        /// Virtual, so a derived type can supply a different ChildFaceElement; the constructor
        /// arguments are passed through unchanged.
        /// </summary>
        internal virtual ChildFaceElement CreateChildFaceElement(BuildingPartBase buildingPart, int buildingPartIndex, bool useNetArea)
        {
            return new ChildFaceElement(_documentHelper, _calculationProcess, buildingPart, buildingPartIndex, useNetArea, _constructionDictionary);
        }
    }
}
