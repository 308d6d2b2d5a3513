using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics.Properties;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// Represent a contract for all the issue DTO's of the application.
    /// </summary>
    public class ErrorDisplayInfoProvider
    {
        private readonly IDictionary<ErrorKey, ErrorDisplayInfo> _idWithKnownErrors;

        #region ctor

        /// <summary>
        /// Leaves the table null, so a derived type must override Find and ToArray.
        /// </summary>
        protected ErrorDisplayInfoProvider()
        {
            _idWithKnownErrors = null;
        }

        internal ErrorDisplayInfoProvider(IEnumerable<ErrorDisplayInfo> knownErrors)
        {
            // ToDictionary throws ArgumentException when two entries share an Id, so each ErrorKey
            // may be registered only once.
            _idWithKnownErrors = knownErrors != null ? knownErrors.ToDictionary(x => x.Id) : null;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Finds the corresponding issue representation by ID.
        /// </summary>
        /// <param name="id">The issue ID.</param>
        /// <exception cref="ElementsException"> Any issue representation can't be found for <paramref name="id"/>.</exception>
        public virtual ErrorDisplayInfo Find(ErrorKey id)
        {
            try
            {
                // A null table makes this throw NullReferenceException, which is not turned into
                // ElementsException.
                return _idWithKnownErrors[id];
            }
            catch (KeyNotFoundException ex)
            {
                // Unknown keys become ElementsException with the key in the message and the
                // original lookup error as the inner exception.
                throw new ElementsException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_KeyNotFoundFormat, id), ex);
            }
        }

        internal virtual ErrorDisplayInfo[] ToArray()
        {
            return _idWithKnownErrors.Values.ToArray();
        }

        #endregion
    }
}
