/*
 * Gives each instance a random hash code, fixed on first use by creating a Guid lazily and hashing
 * its string form, so the code never depends on object contents.
 */
using System;

namespace Gardavik.Elements.ExternalSystems.Shared3D
{
    public class HashCode
    {
        #region Fields

        private Guid guid = Guid.Empty;

        #endregion

        #region Methods

        public override string ToString()
        {
            return string.Format("HashCode: {0}", GetHashCode());
        }

        public override int GetHashCode()
        {
            if (guid == Guid.Empty)
                guid = Guid.NewGuid();

            return guid.ToString().GetHashCode();
        }

        #endregion
    }
}
