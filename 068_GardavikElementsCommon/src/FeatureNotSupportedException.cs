using System;

namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Raised when a part of the program is used while the feature it belongs to is switched off.
    /// </summary>
    [Serializable]
    public class FeatureNotSupportedException : ElementsException
    {
        public FeatureNotSupportedException(string feature) : base("The feature '" + feature + "' is not supported.")
        {
            Feature = feature;
        }

        public string Feature { get; }
    }
}
