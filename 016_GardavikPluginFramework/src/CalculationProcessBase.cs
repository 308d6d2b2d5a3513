/*
 * Host-supplied handle for one calculation run. A plugin polls CancellationPending or IsCanceled,
 * reports progress and errors through it, and identifies the run by ProcessId. Identity rests on
 * ProcessId alone, so two distinct handle objects for the same run compare equal, hash alike and
 * share a dictionary entry. The == and != operators go through the static Object.Equals, so null
 * is accepted on either side.
 */
using System;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// The base class for calculation processes.
    /// </summary>
    public abstract class CalculationProcessBase : IEquatable<CalculationProcessBase>
    {
        /// <summary>
        /// Gets the id of the process.
        /// </summary>
        public abstract Guid ProcessId { get; }

        /// <summary>
        /// Gets a value indicating whether this calculation process has a pending cancellation request.
        /// </summary>
        /// <value>
        ///     <see langword="true"/> if cancellation is pending; otherwise, <see langword="false"/>.
        /// </value>
        /// <remarks>Long-running processes should holly check this property often. If set, the process should abort the calculation.</remarks>
        public abstract Boolean CancellationPending { get; }

        /// <summary>
        /// Gets a value indicating whether the host is busy calculating another module.
        /// </summary>
        /// <value>
        ///     <see langword="true"/> if the host is busy with another module calculation; otherwise, <see langword="false"/>.
        /// </value>
        public abstract Boolean IsBusy { get; }

        /// <summary>
        /// Checks whether the calculation in this process is canceled or needs to be canceled.
        /// </summary>
        /// <returns><see langword="true"/> when calculation is or needs to be canceled; otherwise, <see langword="false"/>.</returns>
        public abstract Boolean IsCanceled();

        /// <summary>
        /// Informs the application host about the current percentage of the progress.
        /// </summary>
        /// <param name="percentProgress">The percentage of the progress.</param>
        public abstract void ReportProgress(Int32 percentProgress);

        /// <summary>
        /// Informs the application host about the current percentage of the progress and the current state.
        /// </summary>
        /// <param name="percentProgress">The percentage of the progress.</param>
        /// <param name="stateProgress">The state of the current progress.</param>
        public abstract void ReportProgress(Int32 percentProgress, String stateProgress);

        /// <summary>
        /// Sets the process in an error state. When this method is called,
        /// the process supplier is expected to create an error message.
        /// Implementations are expected to abort the IsBusy and register the error message.
        /// Should normally (always?) immediately follow this function with a cancel
        /// request, though this is not mandatory. The error message should be stored
        /// in the the thrown exception.
        /// </summary>
        /// <exception cref="System.InvalidOperationException">It is called after (cancel) "System.InvalidOperationException"</exception>
        public abstract void ReportError();

        #region Implementation of IEquatable<CalculationProcessBase>

        /// <summary>
        /// Equalses the specified other.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public Boolean Equals(CalculationProcessBase other)
        {
            // A null other is never equal, and this check also keeps other.ProcessId below from
            // being read on null.
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // The same reference short-circuits without reading ProcessId.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // The static Object.Equals boxes both Guids and ends in Guid.Equals, so this is value
            // equality of the ids.
            return Object.Equals(ProcessId, other.ProcessId);
        }

        #endregion

        #region Overrides of Object

        /// <inheritdoc cref="CalculationProcessBase.Equals(Gardavik.Plugin.Framework.CalculationProcessBase)"/>
        public override Boolean Equals(Object obj)
        {
            if (ReferenceEquals(obj, null))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // Requires identical runtime types, so here instances of two different subclasses
            // never match even with equal ProcessIds, whereas the typed Equals compares ids only.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((CalculationProcessBase) obj);
        }

        /// <inheritdoc cref="Object.GetHashCode"/>
        public override Int32 GetHashCode()
        {
            // Equal ProcessIds give equal hashes, consistent with both Equals overloads.
            return ProcessId.GetHashCode();
        }

        #endregion

        /// <inheritdoc cref="CalculationProcessBase.Equals(Gardavik.Plugin.Framework.CalculationProcessBase)"/>
        public static Boolean operator ==(CalculationProcessBase left, CalculationProcessBase right)
        {
            // Object.Equals(left, right) returns true when both are null and false when only one
            // is. Otherwise it calls left.Equals(Object), so the runtime-type check applies to the
            // operators too.
            return Equals(left, right);
        }

        /// <inheritdoc cref="CalculationProcessBase.Equals(Gardavik.Plugin.Framework.CalculationProcessBase)"/>
        public static Boolean operator !=(CalculationProcessBase left, CalculationProcessBase right)
        {
            return !Equals(left, right);
        }
    }
}
