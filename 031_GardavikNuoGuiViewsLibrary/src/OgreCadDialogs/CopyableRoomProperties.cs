/*
 * Holds a room's name, number, building and EPG space, plus either a set of templates or a source
 * room, and writes them onto destination rooms through Apply, which can run again and again. The
 * template constructor leaves _source null, so Apply builds new aspects from each non-null
 * template. The Room constructor sets _source, so Apply puts DomainCopy results of that room's
 * aspects on the destination instead, and the template properties stay unused. Only RoomNumber is
 * settable, so a caller can change it between Apply calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs
{
	/// <summary>
	/// Copied properties from another room.
	/// Can be applied multiple times.
	/// </summary>
	public class CopyableRoomProperties
	{
		/// <summary>
		/// Null selects the template branch of Apply; non-null selects copying from this room.
		/// </summary>
		private readonly Room _source;

		public CopyableRoomProperties(
			string roomName,
			string roomNumber,
			Building building,
			EpgSpace epgSpace,
			RoomRequirementsTemplate roomRequirementsTemplate,
			OrganizationTemplate organizationTemplate,
			ArchitecturalTemplate architecturalTemplate,
			EmissionTemplate emissionTemplate,
			VentilationTemplate ventilationTemplate,
			EmissionDhwTemplate emissionDhwTemplate,
			[NotNull]IDictionary<AspectDefinitionBase, AspectTemplate> templates)
		{
			_source = null;

			RoomName = roomName;
			RoomNumber = roomNumber;
			Building = building;
			EpgSpace = epgSpace;
			RoomRequirementTemplate = roomRequirementsTemplate;
			OrganizationTemplate = organizationTemplate;
			ArchitecturalTemplate = architecturalTemplate;
			EmissionTemplate = emissionTemplate;
			VentilationTemplate = ventilationTemplate;
			EmissionDhwTemplate = emissionDhwTemplate;
			// Templates must not be null because the template branch of Apply enumerates it; null
			// values inside it are allowed and skipped.
			Templates = templates ?? throw new ArgumentNullException(nameof(templates));
		}

		public CopyableRoomProperties([NotNull]Room source)
		{
			_source = source ?? throw new ArgumentNullException(nameof(source));

			RoomName = source.Name;
			RoomNumber = source.RoomNumber;
			// Building and EpgSpace are read once here, so Apply uses these captured objects even
			// if the source room's associations change later.
			Building = source.GetBuilding();
			EpgSpace = source.GetEpgSpace();
		}

		/// <summary>
		/// Settable so a new number can be put in before each Apply while the other values stay
		/// fixed.
		/// </summary>
		internal string RoomNumber { get; set; }

		internal virtual string RoomName { get; }
		internal Building Building { get; }
		internal EpgSpace EpgSpace { get; }

		internal RoomRequirementsTemplate RoomRequirementTemplate { get; }

		internal OrganizationTemplate OrganizationTemplate { get; }

		internal ArchitecturalTemplate ArchitecturalTemplate { get; }

		internal EmissionTemplate EmissionTemplate { get; }

		internal VentilationTemplate VentilationTemplate { get; }

		internal EmissionDhwTemplate EmissionDhwTemplate { get; }

		internal IDictionary<AspectDefinitionBase, AspectTemplate> Templates { get; }

		public virtual void Apply(Room destination)
		{
			destination.Name = RoomName;
			destination.RoomNumber = RoomNumber;

			// A null building or EPG space means no association call is made for it.
			Building?.AssociateRoom(destination);
			EpgSpace?.AssociateRoom(destination);

			if (_source == null)
			{
				// An aspect whose template is null is not assigned, so the destination keeps the
				// aspect it already had.
				if (RoomRequirementTemplate != null)
				{
					destination.RoomRequirements = new Aspect<RoomRequirementsData, RoomRequirementsTemplate>(RoomRequirementTemplate);
				}

				if (OrganizationTemplate != null)
				{
					destination.Organisation = new Aspect<OrganisationData, OrganizationTemplate>(OrganizationTemplate);
				}

				if (ArchitecturalTemplate != null)
				{
					destination.Architectural = new Aspect<ArchitecturalData, ArchitecturalTemplate>(ArchitecturalTemplate);
				}

				if (EmissionTemplate != null)
				{
					destination.Emission = new Aspect<EmissionData, EmissionTemplate>(EmissionTemplate);
				}

				if (VentilationTemplate != null)
				{
					destination.Ventilation = new Aspect<VentilationData, VentilationTemplate>(VentilationTemplate);
				}

				if (EmissionDhwTemplate != null)
				{
					destination.EmissionDhw = new Aspect<EmissionDhwData, EmissionDhwTemplate>(EmissionDhwTemplate);
				}

				foreach (var pair in Templates)
				{
					if (pair.Value != null)
					{
						// An existing aspect with the same definition id is removed before the new
						// one is added, so repeated Apply calls do not stack duplicates;
						// SingleOrDefault throws if more than one already matches.
						var moduleAspect = destination.ModuleAspects.SingleOrDefault(x => x.DefinitionId == pair.Key.TypeId);
						if (moduleAspect != null)
						{
							destination.ModuleAspects.Remove(moduleAspect);
						}

						var newModuleAspect = new RoomAspect(pair.Value);
						destination.ModuleAspects.Add(newModuleAspect);
					}
				}
			}
			else
			{
				// The cast goes through object so it compiles whatever DomainCopy declares; a copy
				// of another type throws InvalidCastException, and a null source aspect throws
				// NullReferenceException.
				destination.RoomRequirements = (Aspect<RoomRequirementsData, RoomRequirementsTemplate>)(object)_source.RoomRequirements.DomainCopy();
				destination.Organisation = (Aspect<OrganisationData, OrganizationTemplate>)(object)_source.Organisation.DomainCopy();
				destination.Architectural = (Aspect<ArchitecturalData, ArchitecturalTemplate>)(object)_source.Architectural.DomainCopy();
				destination.Emission = (Aspect<EmissionData, EmissionTemplate>)(object)_source.Emission.DomainCopy();
				destination.Ventilation = (Aspect<VentilationData, VentilationTemplate>)(object)_source.Ventilation.DomainCopy();
				destination.EmissionDhw = (Aspect<EmissionDhwData, EmissionDhwTemplate>)(object)_source.EmissionDhw.DomainCopy();

				// Clearing first makes the destination's module aspects match the source's list,
				// rather than merging with them as the template branch does.
				destination.ModuleAspects.Clear();

				foreach (var moduleAspect in _source.ModuleAspects)
				{
					((System.Collections.IList)destination.ModuleAspects).Add(moduleAspect.DomainCopy());
				}
			}
		}
	}
}
