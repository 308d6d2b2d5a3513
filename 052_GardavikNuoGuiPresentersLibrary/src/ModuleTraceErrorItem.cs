using System;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   /// Represents an error item in the error log, which has been logged by a module.
   /// </summary>
   public class ModuleTraceErrorItem : ErrorLogItemBase
   {
      /// <summary>
      /// Resolved once at construction so later reads do not hit the service locator again.
      /// </summary>
      private readonly ModuleTraceData _moduleTraceData;
      private readonly string _categoryShortName;

      /// <summary>
      /// Initializes a new instance of the <see cref="ModuleTraceErrorItem"/> class.
      /// </summary>
      /// <param name="moduleTraceData">The module trace data.</param>
      public ModuleTraceErrorItem(ModuleTraceData moduleTraceData)
      {
         if (moduleTraceData == null)
            throw new ArgumentNullException("moduleTraceData");

         _moduleTraceData = moduleTraceData;
         _categoryShortName = DetermineCategoryShortName(_moduleTraceData);
      }

      #region IErrorLogItem Members

      /// <summary>
      /// Gets the timestamp of the error item.
      /// </summary>
      public override DateTime Timestamp
      {
         get
         {
            // Module traces may be stamped in UTC; they are shown in local time so they sort
            // alongside other entries. Unspecified and local stamps are passed through as they
            // are.
            return _moduleTraceData.Timestamp.Kind == DateTimeKind.Utc
                      ? _moduleTraceData.Timestamp.ToLocalTime()
                      : _moduleTraceData.Timestamp;
         }
      }

      /// <summary>
      /// Gets the level of problem.
      /// </summary>
      public override ProblemLevel ProblemLevel
      {
         get { return _moduleTraceData.EventType.ToErrorProblemLevel(); }
      }

      /// <summary>
      /// Gets the level of attention.
      /// </summary>
      public override AttentionLevel AttentionLevel
      {
         get { return _moduleTraceData.EventType.ToErrorAttentionLevel(); }
      }

      /// <summary>
      /// Gets the area of the facility.
      /// </summary>
      public override FacilityArea FacilityArea
      {
         // Module traces carry no facility area; the module name is shown through FacilityAreaName
         // instead.
         get { return 0; }
      }

      /// <summary>
      /// Gets the facility area name.
      /// </summary>
      /// <value>
      /// The facility area name.
      /// </value>
      public override string FacilityAreaName
      {
         get { return _categoryShortName; }
      }

      /// <summary>
      /// Gets the unique identification number.
      /// </summary>
      public override int? Id
      {
         // An event id of -1 means no id, which forces aggregation to fall back to comparing the
         // message.
         get { return _moduleTraceData.EventId != -1 ? _moduleTraceData.EventId : (int?)null; }
      }

      /// <summary>
      /// Gets details about the error.
      /// </summary>
      public override string Description
      {
         get { return _moduleTraceData.Message; }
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
         get { return null; }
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
         if (other == null || ReferenceEquals(this, other) || GetType() != other.GetType() || AttentionLevel == AttentionLevel.Ignore)
            return false;
         // Ids are only meaningful within one module, so ids are compared only when both entries
         // come from the same module and both have one; otherwise identical messages merge.
         if (!Equals(FacilityAreaName, other.FacilityAreaName) || !Id.HasValue || !other.Id.HasValue)
            return Equals(Description, other.Description);
         return Id == other.Id;
      }

      #endregion

      /// <summary>
      /// Prefers the module's display name; falls back to the trace source when the module
      /// container is not registered or does not list the module.
      /// </summary>
      private static string DetermineCategoryShortName(ModuleTraceData moduleTraceData)
      {
         PluginModuleInfoContainer container;
         var moduleInfo = ServiceLocator.Container.TryResolve<PluginModuleInfoContainer>(out container) ? container.Items.FirstOrDefault(mi => mi.Id == moduleTraceData.ModuleId) : null;

         return moduleInfo != null ? moduleInfo.DisplayName : moduleTraceData.Source;
      }
   }
}
