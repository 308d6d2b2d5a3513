using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations.TypeName;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Represents a water temperature curve.
    /// </summary>
    [Serializable]
    public class WaterTemperatureCurve : DomainObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WaterTemperatureCurve"/> class.
        /// </summary>
        public WaterTemperatureCurve()
        {
        }

        private readonly DomainProperty<IAssociationCollection<WaterTemperatureCurvePoint>>
            _waterTemperatureCurvePoints
                = new DomainProperty<IAssociationCollection<WaterTemperatureCurvePoint>>(
                    ExpressionHelper.PropertyName<WaterTemperatureCurve>(p => p.WaterTemperatureCurvePoints), true);

        /// <summary>
        /// Gets or sets the water temperature curve points.
        /// </summary>
        public virtual IAssociationCollection<WaterTemperatureCurvePoint> WaterTemperatureCurvePoints
        {
            get { return _waterTemperatureCurvePoints.Value; }
            set { _waterTemperatureCurvePoints.Value = value; }
        }

        /// <summary>
        /// Gets the water temperature curve points sorted by outside temperature.
        /// </summary>
        public virtual List<WaterTemperatureCurvePoint> SortedWaterTemperatureCurvePoints
        {
            // This builds a new sorted list on every read. Callers that index repeatedly should
            // keep the result.
            get { return WaterTemperatureCurvePoints.OrderBy(cp => cp.OutsideTemperature).ToList(); }
        }

        /// <summary>
        /// Gets the water temperature corresponding to the supplied outside temperature.
        /// </summary>
        /// <param name="outsideTemperature">
        /// The temperature to retrieve the water temperature for.
        /// </param>
        /// <returns>
        /// The water temperature based on the supplied outside temperature.
        /// </returns>
        public virtual double GetWaterTemperature(double outsideTemperature)
        {
            // An empty curve throws here, because index −1 is out of range. Outside temperatures
            // at or above the highest point keep that point's water temperature.
            int amountOfWaterTemperatures = SortedWaterTemperatureCurvePoints.Count;
            double waterTemperature = SortedWaterTemperatureCurvePoints[amountOfWaterTemperatures - 1].WaterTemperature;
            for (int i = 0; i < amountOfWaterTemperatures; i++)
            {
                // The first point whose outside temperature lies above the input bounds the
                // segment. Below the lowest point, the lowest point's water temperature is used
                // without extrapolation.
                if (outsideTemperature < SortedWaterTemperatureCurvePoints[i].OutsideTemperature)
                {
                    WaterTemperatureCurvePoint currentWaterTemperatureCurvePoint =
                        SortedWaterTemperatureCurvePoints[i];
                    waterTemperature = currentWaterTemperatureCurvePoint.WaterTemperature;
                    if (i > 0)
                    {
                        WaterTemperatureCurvePoint previousWaterTemperatureCurvePoint =
                            SortedWaterTemperatureCurvePoints[i - 1];
                        // This is linear interpolation from the upper point. For example, with
                        // points (−10, 70) and (20, 30) and an input of 5: slope = −40/30, so 30 −
                        // (−40/30)·15 = 50. Two points with the same outside temperature would
                        // only be reached with a zero divisor if the input lay strictly between
                        // them, which cannot happen, so the sort keeps duplicates harmless.
                        waterTemperature -= (currentWaterTemperatureCurvePoint.WaterTemperature -
                                            previousWaterTemperatureCurvePoint.WaterTemperature) /
                                           (currentWaterTemperatureCurvePoint.OutsideTemperature -
                                            previousWaterTemperatureCurvePoint.OutsideTemperature) *
                                           (currentWaterTemperatureCurvePoint.OutsideTemperature - outsideTemperature);
                    }
                    break;
                }
            }
            return waterTemperature;
        }
    }
}
