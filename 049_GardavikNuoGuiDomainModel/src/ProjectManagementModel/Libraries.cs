/*
 * Holds a project's reusable libraries as typed association collections: persons, equipment and
 * lighting entries, three kinds of schedule, materials, constructions, air-handling, distribution
 * and generation components, solar collectors and photovoltaic items. Each library is a public
 * property that reads and writes the value of a private DomainProperty. GetContainerByType picks a
 * library from a runtime type. LoadPropertiesWithCompositionRelation preloads a subset of the
 * libraries before the base class loads its own. The instance CopyAllItems walks every library in
 * a fixed order through the generic static CopyAllItems, which copies each item into a destination
 * and reports one summary per non-empty library.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
    using Gardavik.NuoGui.DomainModel.GeneralModel;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
    using Gardavik.NuoGui.DomainModel.Aspects;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;


		/// <summary>
		/// Serializable, and acts as an IDomainObjectContainer, so other code can treat the whole
		/// set of libraries as one container of domain objects.
		/// </summary>
		[Serializable]
		public class Libraries : DomainObject, ILibraries, IDomainObjectContainer
		{
		    #region Properties

		    /// <summary>
		    /// Like every library property below, it stores nothing itself: the getter and setter
		    /// forward to the Value of the matching DomainProperty field.
		    /// </summary>
		    public virtual IAssociationCollection<IhgPersons> IhgPersonsLibrary
		    {
		        get { return _ihgPersonsLibrary.Value; }
		        set	{ _ihgPersonsLibrary.Value = value;	}
		    }
		    /// <summary>
		    /// The name string passed to each DomainProperty matches the public property it backs,
		    /// so renaming a property means changing this string in the same way.
		    /// </summary>
		    private readonly DomainProperty<IAssociationCollection<IhgPersons>> _ihgPersonsLibrary = new DomainProperty<IAssociationCollection<IhgPersons>>("IhgPersonsLibrary", true);

		    public virtual IAssociationCollection<IhgEquipment> IhgEquipmentLibrary
		    {
		        get { return _ihgEquipmentLibrary.Value; }
		        set	{ _ihgEquipmentLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<IhgEquipment>> _ihgEquipmentLibrary = new DomainProperty<IAssociationCollection<IhgEquipment>>("IhgEquipmentLibrary", true);

		    public virtual IAssociationCollection<IhgLighting> IhgLightingLibrary
		    {
		        get { return _ihgLightingLibrary.Value; }
		        set	{ _ihgLightingLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<IhgLighting>> _ihgLightingLibrary = new DomainProperty<IAssociationCollection<IhgLighting>>("IhgLightingLibrary", true);

		    public virtual IAssociationCollection<StateSchedule> StateScheduleLibrary
		    {
		        get { return _stateScheduleLibrary.Value; }
		        set	{ _stateScheduleLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<StateSchedule>> _stateScheduleLibrary = new DomainProperty<IAssociationCollection<StateSchedule>>("StateScheduleLibrary", true);

		    public virtual IAssociationCollection<FractionSchedule> FractionScheduleLibrary
		    {
		        get { return _fractionScheduleLibrary.Value; }
		        set	{ _fractionScheduleLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<FractionSchedule>> _fractionScheduleLibrary = new DomainProperty<IAssociationCollection<FractionSchedule>>("FractionScheduleLibrary", true);

		    public virtual IAssociationCollection<OperationModeSchedule> OperationModeScheduleLibrary
		    {
		        get { return _operationModeScheduleLibrary.Value; }
		        set	{ _operationModeScheduleLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<OperationModeSchedule>> _operationModeScheduleLibrary = new DomainProperty<IAssociationCollection<OperationModeSchedule>>("OperationModeScheduleLibrary", true);

		    public virtual IAssociationCollection<Material> MaterialLibrary
		    {
		        get { return _materialLibrary.Value; }
		        set	{ _materialLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<Material>> _materialLibrary = new DomainProperty<IAssociationCollection<Material>>("MaterialLibrary", true);

		    public virtual IAssociationCollection<Construction> ConstructionLibrary
		    {
		        get { return _constructionLibrary.Value; }
		        set	{ _constructionLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<Construction>> _constructionLibrary = new DomainProperty<IAssociationCollection<Construction>>("ConstructionLibrary", true);

		    public virtual IAssociationCollection<Ahu> AhuLibrary
		    {
		        get { return _ahuLibrary.Value; }
		        set	{ _ahuLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<Ahu>> _ahuLibrary = new DomainProperty<IAssociationCollection<Ahu>>("AhuLibrary", true);

		    public virtual IAssociationCollection<DistributionNet> DistributionNetLibrary
		    {
		        get { return _distributionNetLibrary.Value; }
		        set	{ _distributionNetLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<DistributionNet>> _distributionNetLibrary = new DomainProperty<IAssociationCollection<DistributionNet>>("DistributionNetLibrary", true);

		    public virtual IAssociationCollection<DistributionDhw> DistributionDhwLibrary
		    {
		        get { return _distributionDhwLibrary.Value; }
		        set	{ _distributionDhwLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<DistributionDhw>> _distributionDhwLibrary = new DomainProperty<IAssociationCollection<DistributionDhw>>("DistributionDhwLibrary", true);

		    public virtual IAssociationCollection<Generation> GenerationLibrary
		    {
		        get { return _generationLibrary.Value; }
		        set	{ _generationLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<Generation>> _generationLibrary = new DomainProperty<IAssociationCollection<Generation>>("GenerationLibrary", true);

		    public virtual IAssociationCollection<SolarCollector> SolarCollectorLibrary
		    {
		        get { return _solarCollectorLibrary.Value; }
		        set	{ _solarCollectorLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<SolarCollector>> _solarCollectorLibrary = new DomainProperty<IAssociationCollection<SolarCollector>>("SolarCollectorLibrary", true);

		    /// <summary>
		    /// The property name says PhotoVoltaic, but the element type is PhotoVoltaicOnly, and
		    /// that is the type GetContainerByType maps to this library.
		    /// </summary>
		    public virtual IAssociationCollection<PhotoVoltaicOnly> PhotoVoltaicLibrary
		    {
		        get { return _photoVoltaicLibrary.Value; }
		        set	{ _photoVoltaicLibrary.Value = value;	}
		    }
		    private readonly DomainProperty<IAssociationCollection<PhotoVoltaicOnly>> _photoVoltaicLibrary = new DomainProperty<IAssociationCollection<PhotoVoltaicOnly>>("PhotoVoltaicLibrary", true);

		    #endregion

		    #region Methods

			/// <summary>
			/// Load Properties with composition relation.
			/// </summary>
			public override void LoadPropertiesWithCompositionRelation()
			{
			    // Only seven libraries are loaded here: material, construction, solar collector,
			    // generation, both distribution libraries and air handling. The Ihg libraries, the
			    // three schedule libraries and the photovoltaic library are not passed to
			    // TreeLoader.
			    TreeLoader.LoadItemPropertiesWithCompositionRelation(MaterialLibrary);
			    TreeLoader.LoadItemPropertiesWithCompositionRelation(ConstructionLibrary);
			    TreeLoader.LoadItemPropertiesWithCompositionRelation(SolarCollectorLibrary);
			    TreeLoader.LoadItemPropertiesWithCompositionRelation(GenerationLibrary);
			    TreeLoader.LoadItemPropertiesWithCompositionRelation(DistributionNetLibrary);
			    TreeLoader.LoadItemPropertiesWithCompositionRelation(DistributionDhwLibrary);
			    TreeLoader.LoadItemPropertiesWithCompositionRelation(AhuLibrary);

				// The base implementation runs last, after the library items have had their
				// composition properties loaded.
				base.LoadPropertiesWithCompositionRelation();
			}


		    /// <summary>
		    /// Compares T with == on System.Type, so only an exact match selects a library and a
		    /// subclass or interface type falls through. For example, typeof(Material) returns
		    /// MaterialLibrary, while typeof(object) matches no branch. In that case the method
		    /// returns null rather than throwing, and callers must check for it. If the matching
		    /// library property itself holds null, that null is returned too.
		    /// </summary>
		    public virtual IContainerOfObjectsWithHashCode GetContainerByType(System.Type T)
		    {
		        IContainerOfObjectsWithHashCode container = null;
		        if (T == typeof(Material))
		        {
		           container = MaterialLibrary;
		        }
		        else if (T == typeof(Construction))
		        {
		           container = ConstructionLibrary;
		        }
		        else if (T == typeof(IhgPersons))
		        {
		           container = IhgPersonsLibrary;
		        }
		        else if (T == typeof(IhgEquipment))
		        {
		           container = IhgEquipmentLibrary;
		        }
		        else if (T == typeof(IhgLighting))
		        {
		           container = IhgLightingLibrary;
		        }
		        else if (T == typeof(StateSchedule))
		        {
		           container = StateScheduleLibrary;
		        }
		        else if (T == typeof(FractionSchedule))
		        {
		           container = FractionScheduleLibrary;
		        }
		        else if (T == typeof(OperationModeSchedule))
		        {
		           container = OperationModeScheduleLibrary;
		        }
		        else if (T == typeof(Ahu))
		        {
		           container = AhuLibrary;
		        }
		        else if (T == typeof(DistributionNet))
		        {
		           container = DistributionNetLibrary;
		        }
		        else if (T == typeof(DistributionDhw))
		        {
		           container = DistributionDhwLibrary;
		        }
		        else if (T == typeof(Generation))
		        {
		           container = GenerationLibrary;
		        }
		        else if (T == typeof(SolarCollector))
		        {
		           container = SolarCollectorLibrary;
		        }
		        else if (T == typeof(PhotoVoltaicOnly))
		        {
		           container = PhotoVoltaicLibrary;
		        }
		        return container;
		    }

			/// <summary>
			/// Copies every library in this order: construction, fraction schedule, Ihg equipment,
			/// Ihg lighting, Ihg persons, material, operation mode schedule, state schedule, air
			/// handling, both distribution libraries, generation, solar collector and photovoltaic.
			/// This differs from the order in which the properties are declared. An empty library
			/// yields null and adds no entry. If only Construction holds 2 items and Material holds
			/// 3, the list has two entries, with Construction first.
			/// </summary>
			public virtual List<CopiedType> CopyAllItems(IDomainObjectContainer destination, 
				IDomainObjectContainer subDestination)
			{
				var returnValues = new List<CopiedType>();
				CopiedType copyValue;
			    // A library property that holds null makes the generic overload throw
			    // ArgumentNullException. Libraries earlier in this sequence stay copied, and no
			    // list is returned.
			    copyValue = CopyAllItems(ConstructionLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(FractionScheduleLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(IhgEquipmentLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(IhgLightingLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(IhgPersonsLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(MaterialLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(OperationModeScheduleLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(StateScheduleLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(AhuLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(DistributionNetLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(DistributionDhwLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(GenerationLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(SolarCollectorLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    copyValue = CopyAllItems(PhotoVoltaicLibrary, destination, subDestination);
			    if (copyValue != null)
			    {
			        returnValues.Add(copyValue);
			    }
			    return returnValues;
			}

			/// <summary>
			/// Returns null when source has no items. Otherwise it returns one CopiedType that
			/// names typeof(T) and the distinct construction types found among the items' data.
			/// </summary>
			public static CopiedType CopyAllItems<T>(IEnumerable<LibraryItem<T>> source, IDomainObjectContainer destination,
			    IDomainObjectContainer subDestination) where T : DataContainerBase
			{
			    // Guards only the source. Null for destination is not checked here and goes
			    // straight to CopyToObjectContainer.
			    if (source == null)
			    {
			        throw new ArgumentNullException("source");
			    }

			    // Stays null unless the loop runs at least once, so an empty library produces no
			    // summary.
			    CopiedType returnValue = null;
			    bool init = true;
			    foreach (var libraryItem in source)
			    {
			        if (init)
			        {
			            // The summary is created lazily on the first item. ConstructionTypes
			            // starts as null and remains null unless some item carries
			            // ConstructionData.
			            returnValue = new CopiedType() { Type = typeof(T), ConstructionTypes = null};
			            init = false;
			        }

			        // The as cast lets items whose Data is not ConstructionData skip type tracking
			        // and go straight to copying.
			        ConstructionData constrData = libraryItem.Data as ConstructionData;
			        if (constrData != null)
			        {
			            ConstructionType constructionType = constrData.Type;

			            if (returnValue.ConstructionTypes == null)
			            {
			                returnValue.ConstructionTypes = new List<ConstructionType>();
			            }

			            // Keeps each construction type once, in order of first appearance. Items
			            // of types A, B and A give the list [A, B].
			            if (!returnValue.ConstructionTypes.Contains(constructionType))
			            {
			                returnValue.ConstructionTypes.Add(constructionType);
			            }
			        }

			        // Every item is copied to destination with false as the second argument,
			        // whether or not it carried ConstructionData.
			        DomainObject copiedItem = libraryItem.CopyToObjectContainer(destination, false);
			        // When a subDestination is given, the copy made a moment ago, not the original
			        // library item, is copied onward with true. The result of that second copy is
			        // not kept.
			        if (subDestination != null)
			        {
			            copiedItem.CopyToObjectContainer(subDestination, true);
			        }
			    }

			    return returnValue;
			}
			#endregion Methods

		}
}
