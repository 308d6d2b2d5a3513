/*
 * Walks the current project version and reports data integrity problems as a lazy sequence of
 * exceptions instead of throwing them. Geometry is checked first, requiring every vertex node on
 * each cell's faces, their child faces and those children's child faces to reference a vertex.
 * Next, building and room aspects are checked for overridden variants without custom data. Last,
 * every applied data item from all data containers is checked according to its concrete kind. Each
 * check yields null when it passes, and the public entry point filters those nulls out, so only
 * failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.Elements.Operations
{
	/// <summary>
	/// Class to check 'corrupted' domain objects within a project.
	/// </summary>
	public class ProjectPersistValidator : IPersistValidator<Project>
	{
		#region IPersistValidator<Project> Items

		/// <summary>
		/// Validates the specified project.
		/// </summary>
		/// <param name="project"></param>
		/// <returns></returns>
		public IEnumerable<Exception> Validate(Project project)
		{
			// VerifySanity is an iterator, so no check runs until the caller enumerates the
			// result, and each new enumeration runs every check again.
			return VerifySanity(project).Where(x => x != null);
		}

		#endregion

		/// <summary>
		/// Verifies that vertex relations, aspects and applied data are 'sane'.
		/// </summary>
		/// <param name="project"></param>
		private static IEnumerable<Exception> VerifySanity(Project project)
		{
			// Only the current project version is inspected; other versions of the project are not
			// visited.
			var currentProjectVersion = project.CurrentProjectVersion;

			foreach (var cell in currentProjectVersion.Geometry.Cells)
			{
				foreach (var exception in VerifyCellVertexNodes(cell))
				{
					yield return exception;
				}
			}

			foreach (var building in currentProjectVersion.Buildings)
			{
				// Each aspect check contributes one entry, null when it passes, so a building with
				// two valid aspects adds two nulls that are filtered out later.
				yield return VerifyAspect<BuildingRequirementsData, BuildingRequirementsTemplate>(building.Requirements);
				yield return VerifyAspect<BuildingControlData, BuildingControlTemplate>(building.Control);
			}

			foreach (var room in currentProjectVersion.Rooms)
			{
				yield return VerifyAspect<RoomRequirementsData, RoomRequirementsTemplate>(room.RoomRequirements);
				yield return VerifyAspect<OrganisationData, OrganizationTemplate>(room.Organisation);
				yield return VerifyAspect<ArchitecturalData, ArchitecturalTemplate>(room.Architectural);
				yield return VerifyAspect<VentilationData, VentilationTemplate>(room.Ventilation);
				yield return VerifyAspect<EmissionData, EmissionTemplate>(room.Emission);
				yield return VerifyAspect<EmissionDhwData, EmissionDhwTemplate>(room.EmissionDhw);
			}

			// Applied data from all containers is flattened into one sequence so that each item is
			// checked once per container list it appears in.
			var appliedDataList = currentProjectVersion.GetAllDataContainers()
				.SelectMany(x => x.GetAppliedDataList());

			foreach (var appliedData in appliedDataList)
			{
				yield return VerifyAppliedData(appliedData);
			}
		}

		private static Exception VerifyAppliedData(IAppliedData appliedData)
		{
			var ass = appliedData as AppliedAspectBase;
			var res = appliedData as ResultBase;
			var conf = appliedData as SettingsData;

			// The first successful cast decides which check runs; settings data needs no check,
			// and any other kind is reported as an ArgumentOutOfRangeException rather than thrown.
			if (ass != null) return VerifyAppliedAspect(ass);
			if (res != null) return VerifyResult(res);
			if (conf != null) return null;

			return new ArgumentOutOfRangeException("appliedData");
		}

		private static Exception VerifyAppliedAspect(AppliedAspectBase appliedAspect)
		{
			// An overridden variant must carry its own custom data, because it no longer uses the
			// template's values.
			if (appliedAspect.VariantAspects.Any(x => x.IsOverridden && x.Custom == null))
			{
				return new ElementsException($@"Applied overridden aspect has no data! id={appliedAspect.ID}");
			}

			// All variants must share one definition ID: IDs A, A give a count of 1 and pass, A, B
			// give 2 and fail, and no variants give 0 and also pass.
			var distinctDefinitionIds = appliedAspect.VariantAspects.Select(x => x.DefinitionId).Distinct().Count();

			if (distinctDefinitionIds <= 1)
			{
				return null;
			}

			return new ElementsException($@"Applied aspect with ID={appliedAspect.ID} contains variants with different aspect definition IDs");
		}

		private static Exception VerifyResult(ResultBase result)
		{
			// Results follow the same rule as applied aspects: variants with one definition ID, or
			// no variants at all, pass.
			var distinctDefinitionIds = result.VariantResults.Select(x => x.DefinitionId).Distinct().Count();

			if (distinctDefinitionIds <= 1)
			{
				return null;
			}

			return new ElementsException($@"Result with ID={result.ID} contains variants with different result definition IDs");
		}

		private static Exception VerifyAspect<TData, TTemplateItem>(Aspect<TData, TTemplateItem> aspect)
			where TData : Gardavik.NuoGui.DomainModel.Library.DomainObject.DomainObject, ILibraryItemUser
			where TTemplateItem : TemplateItem<TData>
		{
			// Unlike applied aspects, these building and room aspects are not checked for mixed
			// definition IDs.
			if (aspect.VariantAspects.Any(x => x.IsOverridden && x.Custom == null))
			{
				return new ElementsException($@"Overridden aspect has no data! id={aspect.ID} type={typeof(Aspect<TData, TTemplateItem>)}");
			}

			return null;
		}

		private static IEnumerable<Exception> VerifyCellVertexNodes(Cell cell)
		{
			foreach (var mainFace in cell.Faces)
			{
				foreach (var exception in VerifyVertexNodes(mainFace.FaceGeometryEngine))
					yield return exception;

				// Main face child faces are flattened so that each child face and its own children
				// are checked in turn.
				foreach (var exception in mainFace.ChildFaces.SelectMany(VerifyChildFaceVertexNodes))
					yield return exception;
			}
		}

		private static IEnumerable<Exception> VerifyChildFaceVertexNodes(ChildFace childFace)
		{
			foreach (var exception in VerifyVertexNodes(childFace.FaceGeometryEngine))
				yield return exception;

			// Only one level below the child face is checked; faces nested any deeper are not
			// visited.
			foreach (var exception in childFace.ChildFaces.SelectMany(subchildFace => VerifyVertexNodes(subchildFace.FaceGeometryEngine)))
				yield return exception;
		}

		private static IEnumerable<Exception> VerifyVertexNodes(FaceGeometryEngine faceGeometryEngine)
		{
			// One exception is produced for each node missing its vertex, so a face with three
			// such nodes yields three identical messages that carry no ID.
			return faceGeometryEngine.Nodes
				.Where(vertexNode => vertexNode.Vertex == null)
				.Select(vertexNode => new ElementsException(@"VertexNode has no reference to a vertex!"));
		}
	}
}
