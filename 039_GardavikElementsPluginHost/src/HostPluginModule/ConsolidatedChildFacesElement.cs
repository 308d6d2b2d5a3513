/*
 * Builds the DeelvlakLijst XML element for a consolidated building part. For each member part it
 * makes one ChildFaceElement per child of that member. For the first member only, and only when
 * asked, it first adds one for the consolidated part itself using net area. When a member's child
 * areas add up to more than the allowed maximum, all of that member's child areas are scaled by
 * one factor and the user is notified. Shading faces attached to the member's face are passed to
 * each child element.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	internal sealed class ConsolidatedChildFacesElement
	{
		private readonly DocumentHelper _documentHelper;
		private readonly CalculationProcessBase _calculationProcess;
		private readonly ModuleBase _module;
		private readonly IDictionary<ConstructionBase, Guid> _constructionDictionary;

		internal ConsolidatedBuildingPart ConsolidatedBuildingPart { get; }

		/// <summary>
		/// Keeps references only; the construction dictionary is handed unchanged to every child
		/// element.
		/// </summary>
		public ConsolidatedChildFacesElement( DocumentHelper documentHelper,
		                                      CalculationProcessBase calculationProcess, ModuleBase module,
		                                      ConsolidatedBuildingPart consolidatedBuildingPart, IDictionary<ConstructionBase, Guid> constructionDictionary )
		{
			_documentHelper = documentHelper;
			_calculationProcess = calculationProcess;
			_module = module;
			_constructionDictionary = constructionDictionary;
			ConsolidatedBuildingPart = consolidatedBuildingPart;
		}

		public XElement Create( Boolean includeBuildingPart, Double maximumArea ) => CreateChildFacesElement( includeBuildingPart, maximumArea );

		private XElement CreateChildFacesElement( Boolean includeBuildingPart, Double maximumArea )
		{
			// -1 does not + 1 the generated index
			var element = new XElement( "DeelvlakLijst", _documentHelper.CreateIndexAttribute( -1 ), _documentHelper.CreateGuidElement() );
			// This local copy is cleared after first use, so the consolidated part is written at
			// most once, before the first member's children.
			var includeConsolidatedPart = includeBuildingPart;
			foreach( var buildingPart in ConsolidatedBuildingPart.BuildingParts )
			{
				// The index restarts at 0 for every member, so indices count within one member,
				// not across the list.
				var childIndex = 0;
				var childElements = new List<ChildFaceElement>();
				Double sumArea = 0;
				if( includeConsolidatedPart )
				{
					includeConsolidatedPart = false;
					var childElement = CreateChildFaceElement( ConsolidatedBuildingPart, childIndex++, true );
					childElements.Add( childElement );
					sumArea += childElement.GetArea();
				}

				foreach( var childBuildingPart in buildingPart.GetChildren() )
				{
					var childElement = CreateChildFaceElement( childBuildingPart, childIndex++, false );
					childElements.Add( childElement );
					sumArea += childElement.GetArea();
				}

				// Example: maximumArea 10 and sumArea 12.5 give a factor of 0.8; a sum of 0, or
				// one at or below the maximum, keeps the factor at 1.
				Double areaFactor = 1;
				if( sumArea > maximumArea && sumArea > 0 )
				{
					areaFactor = maximumArea / sumArea;
					var message = string.Format( CultureInfo.CurrentCulture, Resources.EpaNta8800_PartSmallerThanChildrenFormat, buildingPart.Name );
					_documentHelper.NotifyUser( TraceEventType.Information, message );
				}

				// Child elements are added only when the host project wraps a ProjectVersion;
				// otherwise this member contributes nothing to the list.
				var projectInfo = _module.Host.Project as ModuleProject;
				var pv = projectInfo?.WrappedDataContainer as ProjectVersion;
				if( pv is not null )
				{
					var shadingFaces = new List<ShadingFace>();
					// Shading faces are looked up only when the member wraps a BuildingPart that
					// has a face; otherwise an empty list is passed.
					if( buildingPart is ModuleBuildingPart mbp
					 && mbp.WrappedDataContainer is BuildingPart bp
					 && bp.Face != null )
						shadingFaces = pv.Geometry.ShadingFaces.Where( sf => sf.IsAttachedToFace && sf.AttachedToFace == bp.Face ).ToList();

					foreach( var childElement in childElements )
						element.Add( childElement.Create( areaFactor, shadingFaces ) );
				}
			}

			return element;
		}

		private ChildFaceElement CreateChildFaceElement( BuildingPartBase buildingPart, Int32 buildingPartIndex, Boolean useNetArea ) =>
			new( _documentHelper, _calculationProcess, buildingPart, buildingPartIndex, useNetArea, _constructionDictionary );
	}
}
