/*
 * Deletes domain objects through an NHibernate session and runs static repair passes that remove
 * data nothing refers to any more. The instance Delete uses the session given at construction. The
 * static groups RepairAspects, RepairGeometry and RemoveDanglingObjects each work on a session
 * passed in. For each aspect data and template pair, RepairAspects releases stray custom data,
 * then deletes data items that no variant or template points at, then deletes aspects that no room
 * uses. Most deletes are LINQ or HQL bulk statements sent straight to the database, not per-entity
 * session deletes.
 */
using System.Globalization;
using System.Linq;

using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;

using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DataAccess.ModelManager
{
    /// <summary>
    /// Holds one session for instance deletes. The static repair methods ignore it and use the
    /// session their caller passes.
    /// </summary>
    public class NHibernateSessionCleaner : ISessionCleaner
    {
        public NHibernateSessionCleaner(ISession session)
        {
            Session = session;
        }

        internal ISession Session { get; }

        public void Delete<T>(T obsoleteItem) where T : DomainObject
        {
            Delete(Session, obsoleteItem);
        }

        /// <summary>
        /// Shared by the instance Delete and the static repair passes, so the repairs can delete
        /// single entities without a cleaner instance.
        /// </summary>
        private static void Delete<T>(ISession session, T unreferencedItem) where T : DomainObject
        {
            session.Delete(unreferencedItem);
        }

        // The next things deal with specific bugs.
        // Instead of investigating each bug and squashing them one by one, we'll cleanup so the model is kept consistent.
        internal static void RepairAspects(ISession session)
        {
            // Each line pairs a data type with the template type whose Data holds it. Every pair
            // runs the same three passes independently, in the order listed.
            RepairAspects<BuildingControlData, BuildingControlTemplate>(session);
            RepairAspects<BuildingRequirementsData, BuildingRequirementsTemplate>(session);
            RepairAspects<RoomRequirementsData, RoomRequirementsTemplate>(session);
            RepairAspects<OrganisationData, OrganizationTemplate>(session);
            RepairAspects<ArchitecturalData, ArchitecturalTemplate>(session);
            RepairAspects<VentilationData, VentilationTemplate>(session);
            RepairAspects<EmissionData, EmissionTemplate>(session);
            RepairAspects<EmissionDhwData, EmissionDhwTemplate>(session);
        }

        private static void RepairAspects<TData, TTemplateItem>(ISession session)
            where TData : DomainObject, ILibraryItemUser
            where TTemplateItem : TemplateItem<TData>
        {
            RepairRedundantVariantAspectCustom<TData, TTemplateItem>(session);

            // Delete TData not used anymore.
            DeleteUnreferencedVariantAspectDataItems<TData, TTemplateItem>(session);

            // Delete aspects not used by any rooms (so no reference counter check needed
            DeleteUnreferencedAspectItems<TData, TTemplateItem>(session);
        }

        /// <summary>
        /// Finds variants whose IsOverridden is false yet still have a non-null Custom, and deletes
        /// the custom data each one gives up.
        /// </summary>
        private static void RepairRedundantVariantAspectCustom<TData, TTemplateItem>(ISession session)
            where TData : DomainObject, ILibraryItemUser
            where TTemplateItem : TemplateItem<TData>
        {
            // Get VariantAspect that is not overridden but still holds Custom data.
            var redundantVariants = session.CreateCriteria<VariantAspect<TData, TTemplateItem>>()
                                           .Add(Restrictions.Eq("IsOverridden", false))
                                           .Add(Restrictions.IsNotNull("Custom"))
                                           .List<VariantAspect<TData, TTemplateItem>>();

            foreach (var item in redundantVariants)
            {
                // The released data is what gets deleted. A null result is skipped, so a variant
                // with nothing to release causes no delete.
                TData customData = item.ReleaseCustomData();

                if (customData != null)
                {
                    Delete(session, customData);
                }
            }
        }

        private static void DeleteUnreferencedVariantAspectDataItems<TData, TTemplateItem>(ISession session)
            where TData : DomainObject, ILibraryItemUser
            where TTemplateItem : TemplateItem<TData>
        {
            // Keeps a TData row if its ID appears as any variant's Custom.ID or any template's
            // Data.ID, and deletes the rest. For example, with data IDs 5, 6 and 7, where 5 is a
            // variant's Custom and 6 is a template's Data, only 7 is deleted. The format calls
            // simply build the property paths "Custom.ID" and "Data.ID".
            var unreferencedTdata = session.CreateCriteria<TData>()
                                           .Add(Subqueries.PropertyNotIn(
                                                    "ID",
                                                    DetachedCriteria.For<VariantAspect<TData, TTemplateItem>>()
                                                                    .Add(Restrictions.IsNotNull("Custom"))
                                                                    .SetProjection(
                                                                         Projections.Property(
                                                                             string.Format(
                                                                                 CultureInfo.CurrentCulture,
                                                                                 "{0}.{1}",
                                                                                 "Custom",
                                                                                 "ID")))))
                                           .Add(Subqueries.PropertyNotIn("ID",
                                                                         DetachedCriteria.For<TTemplateItem>()
                                                                                         .SetProjection(
                                                                                              Projections.Property(
                                                                                                  string.Format(
                                                                                                      CultureInfo.CurrentCulture,
                                                                                                      "{0}.{1}",
                                                                                                      "Data",
                                                                                                      "ID")))))
                                           .List<TData>();

            foreach (var item in unreferencedTdata)
            {
                Delete(session, item);
            }
        }

        /// <summary>
        /// Deletes Aspect rows that no room returns from GetAspect, together with their variant
        /// aspects and those variants' custom data.
        /// </summary>
        private static void DeleteUnreferencedAspectItems<TData, TTemplateItem>(ISession session)
            where TData : DomainObject, ILibraryItemUser
            where TTemplateItem : TemplateItem<TData>
        {
            // The first ToList runs the room query. Nulls are then filtered in memory, where each
            // null is a room without an aspect of this type.
            var usedAspects = session.Query<Room>()
                                     .Select(r => r.GetAspect<TData>())
                                     .ToList()
                                     .Where(a => a != null)
                                     .ToList();

            // If no room has such an aspect, the pass returns and deletes nothing. It does not
            // treat every aspect as unused.
            if (!usedAspects.Any())
            {
                return;
            }

            // This query is deferred. It is run again at the emptiness check, when collecting
            // variants, and by the final bulk delete.
            var unusedVarAspects = session.Query<Aspect<TData, TTemplateItem>>()
                                          .Where(a => !usedAspects.Contains(a));

            if (!unusedVarAspects.ToList().Any())
            {
                return;
            }

            // Gathers every variant of the unused aspects, then their non-null custom data, into
            // lists. The following Contains filters are sent to the database using these lists.
            var unusedVarAspectsAsList = unusedVarAspects.SelectMany(a => a.VariantAspects).ToList();

            var unusedCustomData = unusedVarAspectsAsList
                                   .Select(v => v.Custom)
                                   .Where(d => d != null);

            var unusedCustomDataAsList = unusedCustomData.ToList();

            // Variants go first, because they reference both the custom data and the aspects
            // deleted after them.
            session.Query<VariantAspect<TData, TTemplateItem>>()
                   .Where(v => unusedVarAspectsAsList.Contains(v))
                   .Delete();
            session.Query<TData>()
                   .Where(d => unusedCustomDataAsList.Contains(d))
                   .Delete();

            // Re-runs the deferred unused-aspect query as a bulk delete.
            unusedVarAspects.Delete();
        }

        internal static void RepairGeometry(ISession session)
        {
            RemoveUnusedVertices(session);
        }

        private static void RemoveUnusedVertices(ISession session)
        {
            // Vertex nodes without a face geometry engine are removed first. The second statement
            // then also catches vertices whose only nodes were just deleted. Swapping the two
            // statements would leave those vertices behind until the next run.
            session.CreateQuery("DELETE FROM VertexNode WHERE FaceGeometryEngineID IS NULL").ExecuteUpdate();

            session.CreateQuery(
                       "DELETE FROM Vertex AS v " +
                       "WHERE NOT EXISTS (SELECT 1 FROM VertexNode WHERE VertexID = v.ID)")
                   .ExecuteUpdate();
        }

        internal static void RemoveDanglingObjects(ISession session)
        {
            // Each pass deletes objects of one type that are absent from every ProjectVersion's
            // matching collection.
            RemoveDanglingThermalBridges(session);
            RemoveDanglingDistributionNetControlRooms(session);
            RemoveDanglingAhuControlRooms(session);
        }

        private static void RemoveDanglingThermalBridges(ISession session)
        {
            // All referenced bridges are loaded into memory and passed as a list to the delete
            // filter. If no project version holds any bridge, the list is empty and every
            // ThermalBridge is deleted. This differs from the aspect pass, which returns early in
            // that case.
            var usedThermalBridges = session.Query<ProjectVersion>()
                                            .SelectMany(x => x.ThermalBridges)
                                            .ToList();

            session.Query<ThermalBridge>()
                   .Where(x => !usedThermalBridges.Contains(x))
                   .Delete();
        }

        private static void RemoveDanglingDistributionNetControlRooms(
            ISession session)
        {
            // Same pattern as thermal bridges. With no referenced distribution net control rooms,
            // all of them are deleted.
            var usedControlRooms = session.Query<ProjectVersion>()
                                          .SelectMany(x => x.DistributionNetControlRooms)
                                          .ToList();

            session.Query<DistributionNetControlRoom>()
                   .Where(x => !usedControlRooms.Contains(x))
                   .Delete();
        }

        private static void RemoveDanglingAhuControlRooms(ISession session)
        {
            // Same pattern again, for the AhuControlRooms collections of project versions.
            var usedControlRooms = session.Query<ProjectVersion>()
                                          .SelectMany(x => x.AhuControlRooms)
                                          .ToList();

            session.Query<AhuControlRoom>()
                   .Where(x => !usedControlRooms.Contains(x))
                   .Delete();
        }
    }
}
