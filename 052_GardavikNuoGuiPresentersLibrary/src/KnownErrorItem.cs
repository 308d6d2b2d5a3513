/*
 * Turns a user log event and its matching display info into one error log entry. The timestamp and
 * format arguments come from the event, while level, area, id, message and help link come from the
 * info, so the constructor requires both objects and the same Id on each. Description formats the
 * info's message with the event's arguments. If the event's navigation data can be named, it then
 * appends a "see also" line. TryRetrieveName builds that name by passing the data through every
 * AppendName overload with an `as` cast, so only the overloads that match its type write anything.
 * The aspect overloads also look up the owning room through the project manager from the service
 * locator.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Presenters.Library.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   /// Represents a known error item in the error log.
   /// </summary>
   public class KnownErrorItem : ErrorLogItemBase
   {
      /// <summary>
      /// Both fields are set once in the constructor and never change; every property reads from
      /// one or both of them.
      /// </summary>
      private readonly UserLogEvent _logEvent;
      private readonly ErrorDisplayInfo _info;

      /// <summary>
      /// Initializes a new instance of the <see cref="KnownErrorItem"/> class.
      /// </summary>
      /// <param name="logEvent">The log event data.</param>
      /// <param name="info">The display info.</param>
      public KnownErrorItem(UserLogEvent logEvent, ErrorDisplayInfo info)
      {
         if (logEvent == null)
            throw new ArgumentNullException("logEvent");
         if (info == null)
            throw new ArgumentNullException("info");
         // Text and level come from the info, while arguments and time come from the event, so a
         // pair with different Ids is rejected instead of being merged into one misleading entry.
         if (logEvent.Id != info.Id)
            throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, "Log event has Id {0} while the Info object has Id {1}.", logEvent.Id, info.Id));

         _logEvent = logEvent;
         _info = info;
      }

      #region IErrorLogItem Members

      /// <summary>
      /// Gets the timestamp of the error item.
      /// </summary>
      public override DateTime Timestamp
      {
         get { return _logEvent.Timestamp; }
      }

      /// <summary>
      /// Gets the level of problem.
      /// </summary>
      public override ProblemLevel ProblemLevel
      {
         get { return _info.ProblemLevel; }
      }

      /// <summary>
      /// Gets the level of attention.
      /// </summary>
      public override AttentionLevel AttentionLevel
      {
         get { return _info.AttentionLevel; }
      }

      /// <summary>
      /// Gets the area of the facility.
      /// </summary>
      public override FacilityArea FacilityArea
      {
         get { return _info.FacilityArea; }
      }

      /// <summary>
      /// Gets the unique identification number.
      /// </summary>
      public override int? Id
      {
         // The info's Id is cast to int, so this item never reports a null Id; IsAggregatable
         // depends on that.
         get { return (int)_info.Id; }
      }

      /// <summary>
      /// Gets details about the error.
      /// </summary>
      public override string Description
      {
         get
         {
            var description = new StringBuilder();

            var args = _logEvent.GetFormatArgs();
            // Arguments are applied only if there is at least one and a message exists. Otherwise
            // the message is appended as is, and a null message adds nothing. For example, a
            // format of "Value {0} too high" with args [5] gives "Value 5 too high".
            if (args != null && args.Any() && _info.GetMessageOrFormat() != null)
            {
               description.AppendFormat(CultureInfo.CurrentCulture, _info.GetMessageOrFormat(), args);
            }
            else
               description.Append(_info.GetMessageOrFormat());

            string causeName;
            // The see-also line is added only when the navigation data yields a non-empty name;
            // otherwise the description is just the message.
            if (_logEvent.NavigationData != null && TryRetrieveName(_logEvent.NavigationData, out causeName))
            {
               description.Append(Environment.NewLine);
               description.AppendFormat(CultureInfo.CurrentCulture, DiagnosticResource.SeeAlsoFormat, causeName);
            }

            return description.ToString();
         }
      }

      /// <summary>
      /// A module data container is unwrapped first, so the casts test the object it wraps. Every
      /// overload is called, but an `as` cast that fails passes null and returns at once. An item
      /// matching more than one listed type gets its names joined together.
      /// </summary>
      private static bool TryRetrieveName(object item, out string causeName)
      {
         var nameBuilder = new StringBuilder();

         var dataContainer = item as IModuleDataContainer;
         if (dataContainer != null)
            item = dataContainer.WrappedDataContainer;

         AppendName(nameBuilder, item as Room);
         AppendName(nameBuilder, item as BuildingPart);
         AppendName(nameBuilder, item as BuildingPartRoomPair);
         AppendName(nameBuilder, item as Construction);
         AppendName(nameBuilder, item as Aspect<EmissionData, EmissionTemplate>);
         AppendName(nameBuilder, item as Aspect<OrganisationData, OrganizationTemplate>);
         AppendName(nameBuilder, item as Aspect<VentilationData, VentilationTemplate>);
         AppendName(nameBuilder, item as Ahu);
         AppendName(nameBuilder, item as DistributionNet);
         AppendName(nameBuilder, item as Generation);

         // An empty builder means no listed type matched, so the result is null and false rather
         // than an empty name.
         causeName = nameBuilder.Length > 0 ? nameBuilder.ToString() : null;
         return causeName != null;
      }

      /// <summary>
      /// Gets a value indicating whether it is possible to navigate to the cause of the error.
      /// </summary>
      public override bool CanNavigateToCause
      {
         get { return false; }
      }

      /// <summary>
      /// Navigates to the cause of the error.
      /// </summary>
      /// <exception cref="NotImplementedException">Method is not supported.</exception>
      public override void NavigateToCause()
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Gets the Uri to an online help webpage in a user's local language if available.
      /// </summary>
      public override Uri HelpUrl
      {
         get { return _info.HelpUrl; }
      }

      /// <summary>
      /// Determines whether this error item was created at essentially the same time, in essentially the same location as the other error item.
      /// </summary>
      /// <param name="other">The item with which to compare this error item.</param>
      /// <returns>
      ///   <c>true</c> if this error item is aggregatable with the other; otherwise, <c>false</c>.
      /// </returns>
      public override bool IsAggregatable(ErrorLogItemBase other)
      {
         // Only distinct items of the same runtime type whose attention level is not Ignore can be
         // grouped. Since Id is never null here, equal Ids alone decide.
         if (other == null || ReferenceEquals(this, other) || GetType() != other.GetType() || AttentionLevel == AttentionLevel.Ignore)
            return false;
         return Id == other.Id;
      }

      #endregion

      /// <summary>
      /// Writes the localized noun, then the object's ToString in single quotes; for example, a
      /// room that prints as R1 gives Room 'R1' if the noun reads Room.
      /// </summary>
      private static void AppendName(StringBuilder nameBuilder, Room room)
      {
         if (room == null)
            return;

         nameBuilder.Append(DiagnosticResource.RoomNoun);
         nameBuilder.Append(" '").Append(room).Append('\'');
      }

      /// <summary>
      /// Gives the same output as the Room overload for arguments typed as RoomBase.
      /// </summary>
      private static void AppendName(StringBuilder nameBuilder, RoomBase room)
      {
         if (room == null)
            return;

         nameBuilder.Append(DiagnosticResource.RoomNoun);
         nameBuilder.Append(" '").Append(room).Append('\'');
      }

      private static void AppendName(StringBuilder nameBuilder, BuildingPart buildingPart)
      {
         if (buildingPart == null)
            return;

         nameBuilder.Append(DiagnosticResource.BuildingPartNoun);
         nameBuilder.Append(" '").Append(buildingPart).Append('\'');

         // SingleOrDefault throws if more than one room is marked as priority. With none, only the
         // building part is written; with one, the result looks like Building part 'BP1' (Room
         // 'R1').
         Room priorityRoom = buildingPart.GetRooms().SingleOrDefault(buildingPart.IsPriorityRoom);
         if (priorityRoom != null)
         {
            nameBuilder.Append(" (");
            AppendName(nameBuilder, priorityRoom);
            nameBuilder.Append(')');
         }
      }

      private static void AppendName(StringBuilder nameBuilder, BuildingPartRoomPair buildingPartRoomPair)
      {
         if (buildingPartRoomPair == null)
            return;

         nameBuilder.Append(DiagnosticResource.BuildingPartNoun);
         // Unlike the BuildingPart overload, the parentheses are always written, so a null Room
         // leaves them empty.
         nameBuilder.Append(" '").Append(buildingPartRoomPair.BuildingPart).Append('\'');

         nameBuilder.Append(" (");
         AppendName(nameBuilder, buildingPartRoomPair.Room);
         nameBuilder.Append(')');
      }

      private static void AppendName(StringBuilder nameBuilder, Construction construction)
      {
         if (construction == null)
            return;

         nameBuilder.Append(DiagnosticResource.ConstructionNoun);
         nameBuilder.Append(" '").Append(construction).Append('\'');
      }

      private static void AppendName(StringBuilder nameBuilder, Aspect<EmissionData, EmissionTemplate> roomEmissionAspect)
      {
         if (roomEmissionAspect == null)
            return;

         IProjectManager projectManager;
         // Nothing is appended if no project manager is registered. Otherwise the first room in
         // the current project version whose Emission aspect equals this one, compared with ==,
         // supplies the room name; if no room matches, that name is empty.
         if (ServiceLocator.Container.TryResolve<IProjectManager>(out projectManager))
         {
            var roomName = new StringBuilder();
            var room = projectManager.CurrentProjectVersion.Rooms.FirstOrDefault(x => x.Emission == roomEmissionAspect);
            AppendName(roomName, room);

            // An overridden aspect uses a format that takes only the room name. A templated
            // aspect's format gets the template data first and the room name second.
            if (roomEmissionAspect.IsOverriden)
               nameBuilder.AppendFormat(DiagnosticResource.EmissionCustomAspectFormat, roomName);
            else
               nameBuilder.AppendFormat(DiagnosticResource.EmissionTemplatedAspectFormat, roomEmissionAspect.TemplateData, roomName);
         }
      }

      private static void AppendName(StringBuilder nameBuilder, Aspect<OrganisationData, OrganizationTemplate> roomOrganizationAspect)
      {
         if (roomOrganizationAspect == null)
            return;

         IProjectManager projectManager;
         // Works like the emission lookup, but matches a room by its Organisation aspect.
         if (ServiceLocator.Container.TryResolve<IProjectManager>(out projectManager))
         {
            var roomName = new StringBuilder();
            var room = projectManager.CurrentProjectVersion.Rooms.FirstOrDefault(x => x.Organisation == roomOrganizationAspect);
            AppendName(roomName, room);

            if (roomOrganizationAspect.IsOverriden)
               nameBuilder.AppendFormat(DiagnosticResource.OrganizationCustomAspectFormat, roomName);
            else
               nameBuilder.AppendFormat(DiagnosticResource.OrganizationTemplatedAspectFormat, roomOrganizationAspect.TemplateData, roomName);
         }
      }

      private static void AppendName(StringBuilder nameBuilder, Aspect<VentilationData, VentilationTemplate> roomVentilationAspect)
      {
         if (roomVentilationAspect == null)
            return;

         IProjectManager projectManager;
         // Works like the emission lookup, but matches a room by its Ventilation aspect.
         if (ServiceLocator.Container.TryResolve<IProjectManager>(out projectManager))
         {
            var roomName = new StringBuilder();
            var room = projectManager.CurrentProjectVersion.Rooms.FirstOrDefault(x => x.Ventilation == roomVentilationAspect);
            AppendName(roomName, room);

            if (roomVentilationAspect.IsOverriden)
               nameBuilder.AppendFormat(DiagnosticResource.VentilationCustomAspectFormat, roomName);
            else
               nameBuilder.AppendFormat(DiagnosticResource.VentilationTemplatedAspectFormat, roomVentilationAspect.TemplateData, roomName);
         }
      }

      private static void AppendName(StringBuilder nameBuilder, Ahu ahu)
      {
         if (ahu == null)
            return;

         // The Ahu, distribution net and generation overloads follow the same
         // noun-plus-quoted-name pattern as Construction, with no extra lookup.
         nameBuilder.Append(DiagnosticResource.AhuNoun);
         nameBuilder.Append(" '").Append(ahu).Append('\'');
      }

      private static void AppendName(StringBuilder nameBuilder, DistributionNet net)
      {
         if (net == null)
            return;

         nameBuilder.Append(DiagnosticResource.DistributionNetNoun);
         nameBuilder.Append(" '").Append(net).Append('\'');
      }

      private static void AppendName(StringBuilder nameBuilder, Generation generation)
      {
         if (generation == null)
            return;

         nameBuilder.Append(DiagnosticResource.GenerationNoun);
         nameBuilder.Append(" '").Append(generation).Append('\'');
      }
   }
}
