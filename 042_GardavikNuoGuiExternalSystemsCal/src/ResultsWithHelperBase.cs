/*
 * Base for serializable results that carry a ResultHelper, which is not itself serialized.
 */
using System;
using System.Runtime.Serialization;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Serializable]
    public abstract class ResultsWithHelperBase
    {
        [NonSerialized]
        private ResultHelper _helper;

        protected ResultsWithHelperBase(ResultHelper helper)
        {
            _helper = helper;
        }

        // As serialization doesn't call the constructor we need this method
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            _helper = CreateResultsHelper();
        }

        private static ResultHelper CreateResultsHelper()
        {
            return new ResultHelper();
        }

        protected internal ResultHelper Helper
        {
            get { return _helper; }
        }
    }
}
