using System;
using log4net.Core;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.Presenters.Library
{
   /// <summary>
   /// Represents an error item in the error log, which has been logged but was not recognized by NUOGui.
   /// </summary>
   public class UnknownErrorItem : ErrorLogItemBase
   {
      /// <summary>
      /// Raw log4net event that matched no known error definition.
      /// </summary>
      private readonly LoggingEvent _logging;

      /// <summary>
      /// Initializes a new instance of the <see cref="UnknownErrorItem"/> class.
      /// </summary>
      /// <param name="logging">The log data.</param>
      public UnknownErrorItem(LoggingEvent logging)
      {
         // Not null-checked; a null event throws on first property access rather than here.
         _logging = logging;
      }

      #region IErrorLogItem Members

      /// <summary>
      /// Gets the timestamp of the error item.
      /// </summary>
      public override DateTime Timestamp
      {
         get { return _logging.TimeStamp; }
      }

      /// <summary>
      /// Gets the level of problem.
      /// </summary>
      public override ProblemLevel ProblemLevel
      {
         // Level mapping is done by extension methods on the log4net level.
         get { return _logging.Level.ToProblemLevel(); }
      }

      /// <summary>
      /// Gets the level of attention.
      /// </summary>
      public override AttentionLevel AttentionLevel
      {
         get { return _logging.Level.ToAttentionLevel(); }
      }

      /// <summary>
      /// Gets the area of the facility.
      /// </summary>
      public override FacilityArea FacilityArea
      {
         // Unrecognised log entries have no facility area or id.
         get { return 0; }
      }

      /// <summary>
      /// Gets the unique identification number.
      /// </summary>
      public override int? Id
      {
         // Null id means these entries can only merge by message text.
         get { return null; }
      }

      /// <summary>
      /// Gets details about the error.
      /// </summary>
      public override string Description
      {
         get { return _logging.RenderedMessage; }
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
      /// <exception cref="NotSupportedException">Method not supported.</exception>
      public override void NavigateToCause()
      {
         throw new NotSupportedException();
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
         // Unknown errors merge when their rendered message text is identical.
         return Equals(Description, other.Description);
      }

      #endregion
   }
}
