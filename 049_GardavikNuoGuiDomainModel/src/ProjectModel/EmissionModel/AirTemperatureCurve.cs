/*
 * Maps an outside temperature to an air temperature through a piecewise linear curve built from an
 * association collection of AirTemperatureCurvePoint objects. GetAirTemperature reads the points
 * ordered by outside temperature and finds the first point above the requested value. It
 * interpolates from that point's predecessor, and holds the end values flat outside the curve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
  [Serializable]
  public class AirTemperatureCurve : DomainObject
  {
    public AirTemperatureCurve()
      : this(null)
    {
    }

    public AirTemperatureCurve(IAssociationCollection<AirTemperatureCurvePoint> airTemperatureCurvePoints)
    {
      _airTemperatureCurvePoints = new DomainProperty<IAssociationCollection<AirTemperatureCurvePoint>>("AirTemperatureCurvePoints", true, airTemperatureCurvePoints);
    }

    private readonly DomainProperty<IAssociationCollection<AirTemperatureCurvePoint>> _airTemperatureCurvePoints;
    public virtual IAssociationCollection<AirTemperatureCurvePoint> AirTemperatureCurvePoints { get { return _airTemperatureCurvePoints.Value; } set { _airTemperatureCurvePoints.Value = value; } }

    /// <summary>
    /// Builds a new list sorted by OutsideTemperature on each access; the stored collection keeps
    /// its own order.
    /// </summary>
    public virtual List<AirTemperatureCurvePoint> SortedAirTemperatureCurvePoints
    {
      get { return AirTemperatureCurvePoints.OrderBy(cp => cp.OutsideTemperature).ToList(); }
    }

    public virtual QuantityTypeModel.AirTemperature GetMaxAirTemperature { get { return AirTemperatureCurvePoints.Max(x => x.AirTemperature); } }

    public virtual double GetAirTemperature(double outsideTemperature)
    {
      var nCurveListPoints = SortedAirTemperatureCurvePoints.Count;
      if (nCurveListPoints == 0)
      {
        throw new DiagnosticException(ErrorKey.TemperatureCurveListIsEmpty, ThisOrProxy);
      }

      // This starting value covers inputs at or above the last point's outside temperature. Such
      // inputs never break out of the loop, so the curve stays flat at the last air temperature.
      var temperatureCurve = (double)SortedAirTemperatureCurvePoints[nCurveListPoints - 1].AirTemperature;
      for (int i = 0; i < nCurveListPoints; i++)
      {
        if (outsideTemperature < (double)SortedAirTemperatureCurvePoints[i].OutsideTemperature)
        {
          var curveListPoint = SortedAirTemperatureCurvePoints[i];
          temperatureCurve = (double)curveListPoint.AirTemperature;
          // Below the first point (i = 0), the first air temperature is returned unchanged.
          // Otherwise the code steps back from point i along the segment slope: for points (-10,
          // 70) and (15, 30) and input 0, the slope is -40/25 = -1.6, giving 30 - (-1.6 × 15) =
          // 54.
          if (i > 0)
          {
            var curveListPointPrevious = SortedAirTemperatureCurvePoints[i - 1];
            temperatureCurve -= (((double) curveListPoint.AirTemperature - (double) curveListPointPrevious.AirTemperature)/((double) curveListPoint.OutsideTemperature - (double) curveListPointPrevious.OutsideTemperature))*((double) curveListPoint.OutsideTemperature - outsideTemperature);
          }
          break;
        }
      }
      return temperatureCurve;
    }
  }
}
