/*
 * Deletes a user's selection of profiles, templates or library items, keeping any item that
 * something else still references. TryDeleteObjects uses the first object's runtime type to pick a
 * family. A type-specific method then loops over the whole selection, runs usage checks, removes
 * unused items from their owning collection and collects the rest for the caller. Each family's
 * removals run inside one UndoRedoManager transaction that is committed at the end.
 * CentralLibraryMode decides two things. It picks whether collections come from the central
 * library or the current project version. It also picks which usage checks apply: project checks
 * such as rooms, buildings, building parts, geometry and control rooms run only outside that mode,
 * and profile checks run only inside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.Interfaces
{
   /// <summary>
   /// Holds no state besides the mode flag, and resolves the project manager on each access, so it
   /// reads whatever project or central library is current at call time.
   /// </summary>
   public class RemoveItemHelper
   {
      /// <summary>
      /// The mode is fixed for the helper's lifetime. To delete in the other context, create
      /// another instance.
      /// </summary>
      public RemoveItemHelper( bool centralLibraryMode )
      {
         CentralLibraryMode = centralLibraryMode;
      }

      /// <summary>
      /// True means collections are read from CentralLibrary and usage is checked against profiles.
      /// False means they are read from the current project version and usage is checked against
      /// rooms, buildings and similar project data.
      /// </summary>
      private bool CentralLibraryMode { get; }

      /// <summary>
      /// Every template collection and every template-based usage check goes through this property,
      /// so the same method works in either context.
      /// </summary>
      private ITemplates Templates
      {
         get
         {
            if ( CentralLibraryMode )
            {
               return CentralLibrary.Templates;
            }
            return CurrentProjectVersion.Templates;
         }
      }

      /// <summary>
      /// Every library collection goes through this property, so library-to-library usage checks
      /// (for example, materials inside constructions) look in the same context as the deletion.
      /// </summary>
      private ILibraries Libraries
      {
         get
         {
            if ( CentralLibraryMode )
            {
               return CentralLibrary.Libraries;
            }
            return CurrentProjectVersion.Libraries;
         }
      }

      /// <summary>
      /// Null outside central library mode. Both IsUsedInProfiles overloads read it only when
      /// CentralLibraryMode is true.
      /// </summary>
      private IAssociationCollection<CentralLibrariesSelection> Profiles
      {
         get
         {
            if ( CentralLibraryMode )
            {
               return CentralLibrary.CentralLibrariesSelections;
            }
            return null;
         }
      }

      /// <summary>
      /// Returns true when every object was removed, and false when at least one was kept because
      /// it is still in use. Kept objects are returned in notDeletedObjects, and removed ones stay
      /// removed. All objects must share the first object's family and concrete type, because the
      /// type-specific loops cast each element and throw InvalidCastException on a mismatch.
      /// </summary>
      public bool TryDeleteObjects( IEnumerable<object> objects, out IList<object> notDeletedObjects )
      {
         if ( objects == null )
         {
            throw new ArgumentNullException( nameof( objects ) );
         }

         // Materialises the sequence once, so the caller's enumerable is not enumerated again, and
         // the same array is passed to the family methods.
         var values = objects.ToArray();
         var firstValue = values.FirstOrDefault();

         // An empty selection, or one whose first element is null, returns true with an empty
         // list. No transaction is started and nothing is removed, even if later elements are
         // non-null.
         if ( firstValue == null )
         {
            notDeletedObjects = new List<object>();
            return true;
         }

         bool deleteSuccess;

         // Profiles are tested first, then templates, then library items. An object that matches
         // more than one interface is handled by the first branch that fits.
         if ( firstValue is CentralLibrariesSelection )
         {
            deleteSuccess = TryDeleteProfiles( values, out notDeletedObjects );
         }
         else if ( firstValue is ITemplateItem )
         {
            deleteSuccess = TryDeleteTemplates( values, out notDeletedObjects );
         }
         else if ( firstValue is ILibraryItem )
         {
            deleteSuccess = TryDeleteResources( values, out notDeletedObjects );
         }
         else
         {
            // Any other first element type is a caller error and is reported by throwing, not by
            // returning false.
            throw new InvalidOperationException( "Cannot delete objects since the objects are not profiles, templates or library items" );
         }

         return deleteSuccess;
      }

      /// <summary>
      /// Removes every profile with no usage check, so it always returns true with an empty
      /// notDeletedProfiles. It relies on Profiles being non-null, which holds only in central
      /// library mode.
      /// </summary>
      private bool TryDeleteProfiles( IEnumerable<object> profiles, out IList<object> notDeletedProfiles )
      {
         using ( UndoRedoManager.Instance.Start( string.Format( Gardavik.NuoGui.DomainModel.Interfaces.Properties.Resources.RemoveItemHelper_RemoveFormat, Gardavik.NuoGui.DomainModel.Interfaces.Properties.Resources.RemoveItemHelper_Profiles ) ) )
         {
            notDeletedProfiles = new List<object>();
            // The foreach cast means every element must be a CentralLibrariesSelection.
            foreach (CentralLibrariesSelection profile in profiles)
            {
               Profiles.Remove( profile );
            }

            // Commit is reached only after all removals. An exception inside the loop skips it.
            UndoRedoManager.Instance.Commit();
         }

         return true;
      }

      /// <summary>
      /// Chooses the template collection from the first template's concrete type and hands the
      /// whole array to a generic routine. Room-level templates are checked against rooms, and
      /// building-level templates against buildings.
      /// </summary>
      private bool TryDeleteTemplates( object[] templates, out IList<object> notDeletedTemplates )
      {
         var template = templates.First();

         bool deleted;

         // The transaction is opened before the type dispatch, so an unexpected type throws while
         // the transaction is open and before Commit.
         using ( UndoRedoManager.Instance.Start( string.Format( Gardavik.NuoGui.DomainModel.Interfaces.Properties.Resources.RemoveItemHelper_RemoveFormat, Gardavik.NuoGui.DomainModel.Interfaces.Properties.Resources.RemoveItemHelper_Templates ) ) )
         {
            if ( template is OrganizationTemplate )
            {
               deleted = TryDeleteRoomTemplates<OrganisationData, OrganizationTemplate>( Templates.OrganisationTemplates, templates, out notDeletedTemplates );
            }
            else if ( template is VentilationTemplate )
            {
               deleted = TryDeleteRoomTemplates<VentilationData, VentilationTemplate>( Templates.VentilationTemplates, templates, out notDeletedTemplates );
            }
            else if ( template is EmissionTemplate )
            {
               deleted = TryDeleteRoomTemplates<EmissionData, EmissionTemplate>( Templates.EmissionTemplates, templates, out notDeletedTemplates );
            }
            else if ( template is EmissionDhwTemplate )
            {
               deleted = TryDeleteRoomTemplates<EmissionDhwData, EmissionDhwTemplate>( Templates.EmissionDhwTemplates, templates, out notDeletedTemplates );
            }
            else if ( template is ArchitecturalTemplate )
            {
               deleted = TryDeleteRoomTemplates<ArchitecturalData, ArchitecturalTemplate>( Templates.ArchitecturalTemplates, templates, out notDeletedTemplates );
            }
            else if ( template is RoomRequirementsTemplate )
            {
               deleted = TryDeleteRoomTemplates<RoomRequirementsData, RoomRequirementsTemplate>( Templates.RoomRequirementsTemplates, templates, out notDeletedTemplates );
            }
            else if ( template is BuildingRequirementsTemplate )
            {
               // Building requirements and building control templates are attached to buildings,
               // not rooms, so they use the building usage check.
               deleted = TryDeleteBuildingTemplates<BuildingRequirementsData, BuildingRequirementsTemplate>( Templates.BuildingRequirementsTemplates, templates, out notDeletedTemplates );
            }
            else if ( template is BuildingControlTemplate )
            {
               deleted = TryDeleteBuildingTemplates<BuildingControlData, BuildingControlTemplate>( Templates.BuildingControlTemplates, templates, out notDeletedTemplates );
            }
            else
            {
               throw new InvalidOperationException( "Cannot delete objects since the objects are of an unexpected type" );
            }

            // A single commit covers every removal in the batch, so one undo step restores all
            // templates removed here.
            UndoRedoManager.Instance.Commit();
         }

         return deleted;
      }

      /// <summary>
      /// Dispatches on the first resource's concrete type to the matching library collection and
      /// deletion routine. Each routine applies its own set of usage checks, depending on where
      /// that kind of resource can be referenced.
      /// </summary>
      private bool TryDeleteResources( object[] resources, out IList<object> notDeletedResources )
      {
         var resource = resources.First();

         bool deleted;

         // One undo transaction wraps all removals for the batch. For AHUs and distribution nets,
         // that includes the removal of linked control room entries.
         using ( UndoRedoManager.Instance.Start( string.Format( Gardavik.NuoGui.DomainModel.Interfaces.Properties.Resources.RemoveItemHelper_RemoveFormat, Gardavik.NuoGui.DomainModel.Interfaces.Properties.Resources.RemoveItemHelper_Resources ) ) )
         {
            if ( resource is Material )
            {
               deleted = TryDeleteMaterials( Libraries.MaterialLibrary, resources, out notDeletedResources );
            }
            else if ( resource is Construction )
            {
               deleted = TryDeleteConstructions( Libraries.ConstructionLibrary, resources, out notDeletedResources );
            }
            else if ( resource is IhgPersons )
            {
               deleted = TryDeleteIhgPersons( Libraries.IhgPersonsLibrary, resources, out notDeletedResources );
            }
            else if ( resource is IhgLighting )
            {
               deleted = TryDeleteIhgLighting( Libraries.IhgLightingLibrary, resources, out notDeletedResources );
            }
            else if ( resource is IhgEquipment )
            {
               deleted = TryDeleteIhgEquipment( Libraries.IhgEquipmentLibrary, resources, out notDeletedResources );
            }
            else if ( resource is StateSchedule )
            {
               deleted = TryDeleteScheduleDataState( Libraries.StateScheduleLibrary, resources, out notDeletedResources );
            }
            else if ( resource is OperationModeSchedule )
            {
               deleted = TryDeleteScheduleDataOperationMode( Libraries.OperationModeScheduleLibrary, resources, out notDeletedResources );
            }
            else if ( resource is FractionSchedule )
            {
               deleted = TryDeleteScheduleDataFraction( Libraries.FractionScheduleLibrary, resources, out notDeletedResources );
            }
            else if ( resource is Ahu )
            {
               deleted = TryDeleteAhus( Libraries.AhuLibrary, resources, out notDeletedResources );
            }
            else if ( resource is DistributionDhw )
            {
               deleted = TryDeleteDistributionDhws( Libraries.DistributionDhwLibrary, resources, out notDeletedResources );
            }
            else if ( resource is DistributionNet )
            {
               deleted = TryDeleteDistributionNets( Libraries.DistributionNetLibrary, resources, out notDeletedResources );
            }
            else if ( resource is Generation )
            {
               deleted = TryDeleteGenerationItems( Libraries.GenerationLibrary, resources, out notDeletedResources );
            }
            else if ( resource is SolarCollector )
            {
               deleted = TryDeleteSolarCollectorItems( Libraries.SolarCollectorLibrary, resources, out notDeletedResources );
            }
            else if ( resource is PhotoVoltaicOnly )
            {
               deleted = TryDeletePhotoVoltaicItems( Libraries.PhotoVoltaicLibrary, resources, out notDeletedResources );
            }
            else
            {
               throw new InvalidOperationException( "Cannot delete objects since the objects are of an unexpected type" );
            }

            // Reached only when the dispatch did not throw, so a partial result (deleted false) is
            // still committed.
            UndoRedoManager.Instance.Commit();
         }

         return deleted;
      }

      /// <summary>
      /// Removes each selected template that no room and no profile uses. Example: selecting
      /// templates A, B and C where B is used by a room removes A and C, returns false, and leaves
      /// notDeletedObjects holding only B.
      /// </summary>
      private bool TryDeleteRoomTemplates<TData, TTemplateItem>( IAssociationCollection<TTemplateItem> originalList, IEnumerable<object> selectedTemplates, out IList<object> notDeletedObjects ) where TData : DomainObject where TTemplateItem : TemplateItem<TData>
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         // The cast to TTemplateItem throws if the selection mixes template types.
         foreach (TTemplateItem template in selectedTemplates)
         {
            // Because && short-circuits, the profile check runs only when the room check finds no
            // use. In practice only one of the two does real work, since each depends on the
            // opposite mode.
            if ( !IsUsedInRooms( template ) && !IsUsedInProfiles( template ) )
            {
               originalList.Remove( template );
            }
            else
            {
               // Once any template is kept, the result stays false for the rest of the loop, but
               // later unused templates are still removed.
               deleted = false;
               notDeletedObjects.Add( template );
            }
         }

         return deleted;
      }

      /// <summary>
      /// In central library mode there are no project rooms, so this returns false and only profile
      /// usage can keep a template.
      /// </summary>
      private bool IsUsedInRooms<TData>( TemplateItem<TData> item ) where TData : DomainObject
      {
         var isUsed = false;

         if ( !CentralLibraryMode )
         {
            isUsed = CurrentProjectVersion.Rooms.Any( room => room.IsUsed( item ) );
         }

         return isUsed;
      }

      /// <summary>
      /// Same as TryDeleteRoomTemplates, except usage is checked against buildings instead of
      /// rooms.
      /// </summary>
      private bool TryDeleteBuildingTemplates<TData, TTemplateItem>( IAssociationCollection<TTemplateItem> originalList, IEnumerable<object> selectedTemplates, out IList<object> notDeletedObjects ) where TData : DomainObject where TTemplateItem : TemplateItem<TData>
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (TTemplateItem template in selectedTemplates)
         {
            if ( !IsUsedInBuildings( template ) && !IsUsedInProfiles( template ) )
            {
               originalList.Remove( template );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( template );
            }
         }

         return deleted;
      }

      /// <summary>
      /// Returns false in central library mode. Otherwise it is true when any building of the
      /// current project version reports the template as used.
      /// </summary>
      private bool IsUsedInBuildings<TData>( TemplateItem<TData> item ) where TData : DomainObject
      {
         var isUsed = false;

         if ( !CentralLibraryMode )
         {
            isUsed = CurrentProjectVersion.Buildings.Any( building => building.IsUsed( item ) );
         }

         return isUsed;
      }

      /// <summary>
      /// Overload for templates. Calls on LibraryItem arguments resolve to the overload near the
      /// end of the class. Outside central library mode it returns false without touching Profiles,
      /// which is null there.
      /// </summary>
      private bool IsUsedInProfiles<TData>( TemplateItem<TData> item ) where TData : DomainObject
      {
         var isUsed = false;

         if ( CentralLibraryMode )
         {
            isUsed = Profiles.Any( prof => prof.IsUsed( item ) );
         }

         return isUsed;
      }

      /// <summary>
      /// A material is kept when any construction in the active library references it, or, in
      /// central mode, when a profile does.
      /// </summary>
      private bool TryDeleteMaterials( IAssociationCollection<Material> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (Material e in selectedObjects)
         {
            if ( !IsUsedInConstructions( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// Scans the active context's construction library and asks each construction's data whether
      /// it references the resource. This check applies in both modes.
      /// </summary>
      private bool IsUsedInConstructions<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         return Libraries.ConstructionLibrary.Any( p => p.Data.IsUsed( resource ) );
      }

      /// <summary>
      /// A construction may be referenced by architectural templates or room architectural data, by
      /// building parts, or by profiles. It is removed only when all three checks find no use.
      /// </summary>
      private bool TryDeleteConstructions( IAssociationCollection<Construction> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (Construction e in selectedObjects)
         {
            // The checks run left to right, and evaluation stops at the first one that finds a
            // use.
            if ( !IsUsedInArchitecturalData( e ) && !IsUsedInBuildingParts( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// Templates are checked in both modes. Room architectural data is scanned only in project
      /// mode, and only when no template already uses the resource, which avoids the room scan once
      /// the answer is known.
      /// </summary>
      private bool IsUsedInArchitecturalData<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         var isUsed = Templates.ArchitecturalTemplates.Any( t => t.Data.IsUsed( resource ) );

         if ( !isUsed && !CentralLibraryMode )
         {
            isUsed = CurrentProjectVersion.Rooms.Any( r => r.IsUsedInArchitecturalData( resource ) );
         }

         return isUsed;
      }

      /// <summary>
      /// Building parts exist only in a project, so this returns false in central library mode.
      /// </summary>
      private bool IsUsedInBuildingParts<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         var isUsed = false;

         if ( !CentralLibraryMode )
         {
            isUsed = CurrentProjectVersion.BuildingParts.Any( bp => bp.IsUsed( resource ) );
         }

         return isUsed;
      }

      /// <summary>
      /// Persons, lighting and equipment items are all kept when organisation data (templates or
      /// rooms) or a profile references them.
      /// </summary>
      private bool TryDeleteIhgPersons( IAssociationCollection<IhgPersons> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (IhgPersons e in selectedObjects)
         {
            if ( !IsUsedInOrganisationData( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      private bool TryDeleteIhgLighting( IAssociationCollection<IhgLighting> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (IhgLighting e in selectedObjects)
         {
            if ( !IsUsedInOrganisationData( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      private bool TryDeleteIhgEquipment( IAssociationCollection<IhgEquipment> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (IhgEquipment e in selectedObjects)
         {
            if ( !IsUsedInOrganisationData( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// Checks organisation templates first, then, in project mode only, each room's organisation
      /// data. It is shared by the persons, lighting, equipment and fraction schedule routines.
      /// </summary>
      private bool IsUsedInOrganisationData<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         var isUsed = Templates.OrganisationTemplates.Any( t => t.Data.IsUsed( resource ) );

         if ( !isUsed && !CentralLibraryMode )
         {
            isUsed = CurrentProjectVersion.Rooms.Any( r => r.IsUsedInOrganizationData( resource ) );
         }

         return isUsed;
      }

      /// <summary>
      /// A state schedule can be referenced from room requirements data, building control data or
      /// profiles, so all three checks must find no use before it is removed.
      /// </summary>
      private bool TryDeleteScheduleDataState( IAssociationCollection<StateSchedule> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (StateSchedule e in selectedObjects)
         {
            if ( !IsUsedInRoomRequirementsData( e ) && !IsUsedInBuildingControlData( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// Same two-step pattern as the other data checks: templates in either mode, then project
      /// rooms only when not in central mode and not already found.
      /// </summary>
      private bool IsUsedInRoomRequirementsData<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         var isUsed = Templates.RoomRequirementsTemplates.Any( t => t.Data.IsUsed( resource ) );

         if ( !isUsed && !CentralLibraryMode )
         {
            isUsed = CurrentProjectVersion.Rooms.Any( r => r.IsUsedInRoomRequirementsData( resource ) );
         }

         return isUsed;
      }

      /// <summary>
      /// An operation mode schedule is kept when emission data, an AHU in the active library or a
      /// profile references it.
      /// </summary>
      private bool TryDeleteScheduleDataOperationMode( IAssociationCollection<OperationModeSchedule> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (OperationModeSchedule e in selectedObjects)
         {
            if ( !IsUsedInEmissionData( e ) && !IsUsedInAhuData( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      private bool IsUsedInEmissionData<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         var isUsed = Templates.EmissionTemplates.Any( t => t.Data.IsUsed( resource ) );

         if ( !isUsed && !CentralLibraryMode )
         {
            isUsed = CurrentProjectVersion.Rooms.Any( r => r.IsUsedInEmissionData( resource ) );
         }

         return isUsed;
      }

      /// <summary>
      /// Scans the active AHU library. It gives the same result as IsUsedInAhus and is used only
      /// for operation mode schedules.
      /// </summary>
      private bool IsUsedInAhuData<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         return Libraries.AhuLibrary.Any( t => t.Data.IsUsed( resource ) );
      }

      /// <summary>
      /// Fraction schedules share the organisation data check with the internal heat gain items.
      /// </summary>
      private bool TryDeleteScheduleDataFraction( IAssociationCollection<FractionSchedule> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (FractionSchedule e in selectedObjects)
         {
            if ( !IsUsedInOrganisationData( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// A distribution net is kept when emission data, an AHU or a profile references it. Before
      /// an unused net is removed, its control room entry in the project is removed too.
      /// </summary>
      private bool TryDeleteDistributionNets( IAssociationCollection<DistributionNet> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (DistributionNet e in selectedObjects)
         {
            if ( !IsUsedInEmissionData( e ) && !IsUsedInAhus( e ) && !IsUsedInProfiles( e ) )
            {
               // The control room entry is removed first, so it never points at a net that is no
               // longer in the library. In central mode that call returns immediately.
               DeleteDistributionNetFromDistributionNetControlRooms( e );
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// True when any AHU in the active library references the resource. It is used for
      /// distribution nets.
      /// </summary>
      private bool IsUsedInAhus<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         return Libraries.AhuLibrary.Any( p => p.Data.IsUsed( resource ) );
      }

      /// <summary>
      /// Internal, so other code can clear a net's control room link without deleting the net. It
      /// removes only the first DistributionNetControlRoom whose DistributionNet is the given item,
      /// compared with ==, and does nothing when none matches.
      /// </summary>
      internal void DeleteDistributionNetFromDistributionNetControlRooms( DistributionNet distributionNetLibraryItem )
      {
         if ( CentralLibraryMode )
         {
            return;
         }
         IAssociationCollection<DistributionNetControlRoom> originalList = CurrentProjectVersion.DistributionNetControlRooms;

         // FirstOrDefault stops at the first match, so at most one control room entry is removed
         // per call.
         var distributionNetControlRoom = originalList.FirstOrDefault( x => x.DistributionNet == distributionNetLibraryItem );

         if ( distributionNetControlRoom != null )
         {
            originalList.Remove( distributionNetControlRoom );
         }
      }

      /// <summary>
      /// A domestic hot water distribution is kept when DHW emission data or a profile references
      /// it.
      /// </summary>
      private bool TryDeleteDistributionDhws( IAssociationCollection<DistributionDhw> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (DistributionDhw e in selectedObjects)
         {
            if ( !IsUsedInEmissionDhwData( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// Checks EmissionDhwTemplates in both modes, then the rooms' DHW emission data in project
      /// mode only.
      /// </summary>
      private bool IsUsedInEmissionDhwData<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         var isUsed = Templates.EmissionDhwTemplates.Any( t => t.Data.IsUsed( resource ) );

         if ( !isUsed && !CentralLibraryMode )
         {
            isUsed = CurrentProjectVersion.Rooms.Any( r => r.IsUsedInEmissionDhwData( resource ) );
         }

         return isUsed;
      }

      /// <summary>
      /// A generation item is kept when any distribution net, any DHW distribution or any profile
      /// references it. Both distribution checks read library data, so they apply in central mode
      /// as well.
      /// </summary>
      private bool TryDeleteGenerationItems( IAssociationCollection<Generation> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (Generation e in selectedObjects)
         {
            if ( !IsUsedInDistributionNets( e ) && !IsUsedInDistributionDhws( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// Scans the active distribution net library for references in each net's data.
      /// </summary>
      private bool IsUsedInDistributionNets<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         return Libraries.DistributionNetLibrary.Any( p => p.Data.IsUsed( resource ) );
      }

      private bool IsUsedInDistributionDhws<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         return Libraries.DistributionDhwLibrary.Any( p => p.Data.IsUsed( resource ) );
      }

      /// <summary>
      /// An AHU is kept when emission data or a profile references it. An unused AHU first has its
      /// control room entry removed, then is removed from the library.
      /// </summary>
      private bool TryDeleteAhus( IAssociationCollection<Ahu> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (Ahu e in selectedObjects)
         {
            if ( !IsUsedInEmissionData( e ) && !IsUsedInProfiles( e ) )
            {
               // Removes the project's AhuControlRoom link before the AHU itself. It is a no-op in
               // central library mode.
               DeleteAhuFromAhuControlRooms( e );
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// Removes at most one AhuControlRoom, the first whose AirHandlingUnit is the given AHU. When
      /// none matches, the collection is left unchanged.
      /// </summary>
      internal void DeleteAhuFromAhuControlRooms( Ahu ahuLibraryItem )
      {
         if ( CentralLibraryMode )
         {
            return;
         }

         IAssociationCollection<AhuControlRoom> originalList = CurrentProjectVersion.AhuControlRooms;

         var ahuControlRoom = originalList.FirstOrDefault( x => x.AirHandlingUnit == ahuLibraryItem );

         if ( ahuControlRoom != null )
         {
            originalList.Remove( ahuControlRoom );
         }
      }

      /// <summary>
      /// A solar collector is kept when any generation item in the active library or a profile
      /// references it.
      /// </summary>
      private bool TryDeleteSolarCollectorItems( IAssociationCollection<SolarCollector> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (SolarCollector e in selectedObjects)
         {
            if ( !IsUsedInGenerationItems( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      /// <summary>
      /// Scans the active generation library, asking each item's data whether it references the
      /// resource.
      /// </summary>
      private bool IsUsedInGenerationItems<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         return Libraries.GenerationLibrary.Any( p => p.Data.IsUsed( resource ) );
      }

      /// <summary>
      /// A PV-only item is kept when building control data, a PV panel in the project geometry or a
      /// profile references it.
      /// </summary>
      private bool TryDeletePhotoVoltaicItems( IAssociationCollection<PhotoVoltaicOnly> originalList, IEnumerable<object> selectedObjects, out IList<object> notDeletedObjects )
      {
         var deleted = true;
         notDeletedObjects = new List<object>();

         foreach (PhotoVoltaicOnly e in selectedObjects)
         {
            // In central mode the PV panel check returns false through TryGetGeometry, so only
            // templates and profiles can keep the item.
            if ( !IsUsedInBuildingControlData( e ) && !IsUsedInPvPanelFaces( e ) && !IsUsedInProfiles( e ) )
            {
               originalList.Remove( e );
            }
            else
            {
               deleted = false;
               notDeletedObjects.Add( e );
            }
         }

         return deleted;
      }

      private bool IsUsedInBuildingControlData<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         var isUsed = Templates.BuildingControlTemplates.Any( t => t.Data.IsUsed( resource ) );

         if ( !isUsed && !CentralLibraryMode )
         {
            isUsed = CurrentProjectVersion.Buildings.Any( b => b.IsUsedInBuildingControlData( resource ) );
         }

         return isUsed;
      }

      /// <summary>
      /// The &amp;&amp; short-circuits on TryGetGeometry, so no PV panel is read when there is no
      /// project geometry.
      /// </summary>
      private bool IsUsedInPvPanelFaces<TResource>( LibraryItem<TResource> resource ) where TResource : DataContainerBase
      {
         return TryGetGeometry( out var geometry ) && geometry.PvPanels.Any( pvp => pvp.IsUsedInPvPanels( resource ) );
      }

      /// <summary>
      /// Returns false with a null geometry in central library mode. In project mode it returns
      /// true with the current project version's Geometry, whatever that value is.
      /// </summary>
      private bool TryGetGeometry( out Geometry geometry )
      {
         if ( CentralLibraryMode )
         {
            geometry = null;
            return false;
         }

         geometry = CurrentProjectVersion.Geometry;
         return true;
      }

      /// <summary>
      /// Overload for library items. It returns false outside central mode, and in central mode it
      /// is true when any profile reports the item as used.
      /// </summary>
      private bool IsUsedInProfiles<TDataContainer>( LibraryItem<TDataContainer> item ) where TDataContainer : DataContainerBase
      {
         var isUsed = false;

         if ( CentralLibraryMode )
         {
            isUsed = Profiles.Any( prof => prof.IsUsed( item ) );
         }

         return isUsed;
      }

      /// <summary>
      /// Read on every access, so each check sees the project version current at that moment.
      /// </summary>
      private static ProjectVersion CurrentProjectVersion => ProjectManager.CurrentProjectVersion;

      private static CentralLibrary CentralLibrary => ProjectManager.CentralLibrary;

      /// <summary>
      /// Resolved from the service container on every call, not cached, so CurrentProjectVersion
      /// and CentralLibrary follow changes to the registered manager.
      /// </summary>
      private static IProjectManager ProjectManager => ServiceLocator.Container.Resolve<IProjectManager>();
   }
}
