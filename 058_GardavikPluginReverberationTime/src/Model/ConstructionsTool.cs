/*
 * Holds two Material objects as overridable properties. Each starts as a new Material with the
 * predefined input choice and zero area, so neither is null unless a caller assigns null.
 */
using System;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.ReverberationTime.Model
{
    [Serializable]
    public class ConstructionsTool
    {
        private Material _finishOutsideUpMaterial = new Material();

        private Material _finishInsideBelowMaterial = new Material();

        public ConstructionsTool()
        {
        }

        public virtual Material FinishOutsideUpMaterial
        {
            get { return _finishOutsideUpMaterial; }
            set { _finishOutsideUpMaterial = value; }
        }

        public virtual Material FinishInsideBelowMaterial
        {
            get { return _finishInsideBelowMaterial; }
            set { _finishInsideBelowMaterial = value; }
        }

        /// <summary>
        /// The property names as string constants, spelled exactly like the identifiers.
        /// </summary>
        internal static class PropertyNames
        {
            public const string FinishOutsideUpMaterial = "FinishOutsideUpMaterial";
            public const string FinishInsideBelowMaterial = "FinishInsideBelowMaterial";
        }
    }
}
