/*
 * Holds eight collections of project templates, one per template kind, each in a named
 * DomainProperty wrapper. As an IDomainObjectContainer it lets copy code look up the collection
 * for a given template type, and CopyAllItems copies every template of every kind into a
 * destination container and, if given, a second one. The result lists one CopiedType per kind that
 * had at least one template, so callers can see which kinds were copied.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
	/// <summary>
	/// The eight collection properties fill the ITemplates region and GetContainerByType the
	/// IDomainObjectContainer region.
	/// </summary>
	[Serializable]
	public class Templates : DomainObject, ITemplates, IDomainObjectContainer
	{
		#region Fields

		/// <summary>
		/// None of the eight wrappers is given an initial collection here.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<OrganizationTemplate>> _organisationTemplates = new DomainProperty<IAssociationCollection<OrganizationTemplate>>("OrganisationTemplates", true);
		private readonly DomainProperty<IAssociationCollection<VentilationTemplate>> _ventilationTemplates = new DomainProperty<IAssociationCollection<VentilationTemplate>>("VentilationTemplates", true);
		private readonly DomainProperty<IAssociationCollection<EmissionTemplate>> _emissionTemplates = new DomainProperty<IAssociationCollection<EmissionTemplate>>("EmissionTemplates", true);
		private readonly DomainProperty<IAssociationCollection<ArchitecturalTemplate>> _architecturalTemplates = new DomainProperty<IAssociationCollection<ArchitecturalTemplate>>("ArchitecturalTemplates", true);
		private readonly DomainProperty<IAssociationCollection<RoomRequirementsTemplate>> _roomRequirementsTemplates = new DomainProperty<IAssociationCollection<RoomRequirementsTemplate>>("RoomRequirementsTemplates", true);
		private readonly DomainProperty<IAssociationCollection<EmissionDhwTemplate>> _emissionDhwTemplates = new DomainProperty<IAssociationCollection<EmissionDhwTemplate>>("EmissionDhwTemplates", true);
		private readonly DomainProperty<IAssociationCollection<BuildingRequirementsTemplate>> _buildingRequirementsTemplates = new DomainProperty<IAssociationCollection<BuildingRequirementsTemplate>>("BuildingRequirementsTemplates", true);
		private readonly DomainProperty<IAssociationCollection<BuildingControlTemplate>> _buildingControlTemplates = new DomainProperty<IAssociationCollection<BuildingControlTemplate>>("BuildingControlTemplates", true);

		#endregion

		#region Properties

		#region ITemplates

		/// <summary>
		/// The setter replaces the whole collection; GetContainerByType and CopyAllItems read
		/// whichever collection is current at call time.
		/// </summary>
		public virtual IAssociationCollection<OrganizationTemplate> OrganisationTemplates
		{
			get
			{
				return _organisationTemplates.Value;
			}
			set
			{
				_organisationTemplates.Value = value;
			}
		}

		public virtual IAssociationCollection<VentilationTemplate> VentilationTemplates
		{
			get
			{
				return _ventilationTemplates.Value;
			}
			set
			{
				_ventilationTemplates.Value = value;
			}
		}

		public virtual IAssociationCollection<EmissionTemplate> EmissionTemplates
		{
			get
			{
				return _emissionTemplates.Value;
			}
			set
			{
				_emissionTemplates.Value = value;
			}
		}
		
		public virtual IAssociationCollection<ArchitecturalTemplate> ArchitecturalTemplates
		{
			get
			{
				return _architecturalTemplates.Value;
			}
			set
			{
				_architecturalTemplates.Value = value;
			}
		}

		public virtual IAssociationCollection<RoomRequirementsTemplate> RoomRequirementsTemplates
		{
			get
			{
				return _roomRequirementsTemplates.Value;
			}
			set
			{
				_roomRequirementsTemplates.Value = value;
			}
		}

		public virtual IAssociationCollection<EmissionDhwTemplate> EmissionDhwTemplates
		{
			get
			{
				return _emissionDhwTemplates.Value;
			}
			set
			{
				_emissionDhwTemplates.Value = value;
			}
		}

		public virtual IAssociationCollection<BuildingRequirementsTemplate> BuildingRequirementsTemplates
		{
			get
			{
				return _buildingRequirementsTemplates.Value;
			}
			set
			{
				_buildingRequirementsTemplates.Value = value;
			}
		}

		public virtual IAssociationCollection<BuildingControlTemplate> BuildingControlTemplates
		{
			get
			{
				return _buildingControlTemplates.Value;
			}
			set
			{
				_buildingControlTemplates.Value = value;
			}
		}

		#endregion ITemplates

		#endregion

		#region Methods

		#region IDomainObjectContainer

		/// <summary>
		/// Matches t by exact type equality, so a subclass of a template type, or any other type,
		/// falls through every branch and yields null. For example, typeof(EmissionDhwTemplate)
		/// returns EmissionDhwTemplates.
		/// </summary>
		public virtual IContainerOfObjectsWithHashCode GetContainerByType(Type t)
		{
			// Starts as null so that an unmatched type returns null rather than some collection.
			IContainerOfObjectsWithHashCode result = null;

			if (t == typeof (OrganizationTemplate))
			{
				result = OrganisationTemplates;
			}
			else if (t == typeof (VentilationTemplate))
			{
				result = VentilationTemplates;
			}
			else if (t == typeof (EmissionTemplate))
			{
				result = EmissionTemplates;
			}
			else if (t == typeof (ArchitecturalTemplate))
			{
				result = ArchitecturalTemplates;
			}
			else if (t == typeof (RoomRequirementsTemplate))
			{
				result = RoomRequirementsTemplates;
			}
			else if (t == typeof (EmissionDhwTemplate))
			{
				result = EmissionDhwTemplates;
			}
			else if (t == typeof(BuildingRequirementsTemplate))
			{
				result = BuildingRequirementsTemplates;
			}
			else if (t == typeof (BuildingControlTemplate))
			{
				result = BuildingControlTemplates;
			}

			return result;
		}

		#endregion

		/// <summary>
		/// Copies the eight kinds in a fixed order that differs from the field order:
		/// architectural, building control, building requirements, emission, EmissionDhw,
		/// organisation, room requirements, ventilation. The returned list keeps that order and
		/// skips kinds whose collection is empty; if only emission and ventilation templates exist,
		/// it holds two entries, emission first.
		/// </summary>
		public virtual List<CopiedType> CopyAllItems(IDomainObjectContainer destination, IDomainObjectContainer subDestination)
		{
            // A new list per call, so results of separate calls never share entries.
            List<CopiedType> copiedTypes = new List<CopiedType>();

		    CopiedType copiedType;

            // If a collection is null the generic overload throws, aborting the run after earlier
            // kinds have already been copied.
            copiedType = CopyAllItems(ArchitecturalTemplates, destination, subDestination);
			if (copiedType != null)
			{
				copiedTypes.Add(copiedType);
			}
            copiedType = CopyAllItems(BuildingControlTemplates, destination, subDestination);
            if (copiedType != null)
            {
                copiedTypes.Add(copiedType);
            }
            copiedType = CopyAllItems(BuildingRequirementsTemplates, destination, subDestination);
            if (copiedType != null)
            {
                copiedTypes.Add(copiedType);
            }
            copiedType = CopyAllItems(EmissionTemplates, destination, subDestination);
            if (copiedType != null)
            {
                copiedTypes.Add(copiedType);
            }
            copiedType = CopyAllItems(EmissionDhwTemplates, destination, subDestination);
            if (copiedType != null)
            {
                copiedTypes.Add(copiedType);
            }
            copiedType = CopyAllItems(OrganisationTemplates, destination, subDestination);
            if (copiedType != null)
            {
                copiedTypes.Add(copiedType);
            }
            copiedType = CopyAllItems(RoomRequirementsTemplates, destination, subDestination);
            if (copiedType != null)
            {
                copiedTypes.Add(copiedType);
            }
            copiedType = CopyAllItems(VentilationTemplates, destination, subDestination);
            if (copiedType != null)
            {
                copiedTypes.Add(copiedType);
            }
		    // Can be empty when all eight collections are empty, but is never null.
		    return copiedTypes;
		}

		/// <summary>
		/// Copies the given items to the destination.
		/// </summary>
		/// <param name="source"></param>
		/// <param name="destination"></param>
		/// <param name="subDestination"></param>
		public static CopiedType CopyAllItems<T>(IEnumerable<TemplateItem<T>> source, IDomainObjectContainer destination, IDomainObjectContainer subDestination) where T : DomainObject
		{
			// Thrown before any copying, so a null source copies nothing.
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
		    CopiedType copiedType = null;
		    // The CopiedType is created on the first item only; an empty source leaves it null
		    // because the loop body never runs.
		    bool first = true;
			// Enumerates source once; items are copied in the collection's enumeration order.
			foreach (TemplateItem<T> item in source)
			{
				if (first)
				{
					// Type records the type argument T, taken from the source's declared element
					// type, and ConstructionTypes is left null.
					copiedType = new CopiedType
					             	{
					             		Type = typeof (T),
                                        ConstructionTypes = null,
					             	};
					first = false;
				}
				// Each item goes to destination with false; the second copy into subDestination
				// starts from that new copy, not from item, and passes true. A null subDestination
				// skips the second copy.
				DomainObject copy = item.CopyToObjectContainer(destination, false);
				if (subDestination != null)
				{
					copy.CopyToObjectContainer(subDestination, true);
				}
			}
		    // Null when source had no items, which the instance CopyAllItems uses to drop that
		    // kind.
		    return copiedType;
		}

		#endregion
	}
}
