/*
 * Binds one KPI result to its view in both directions. On InitView the caption, weight and mark
 * are copied into the view. Later Mark and Weight changes on the result are pushed to the view,
 * and weight edits in the view are written back to the result. Subscriptions start in InitView and
 * are removed in Dispose.
 */
using System.ComponentModel;
using Gardavik.Elements.PluginHost;

namespace Gardavik.Elements.Presenters.Plugin
{
  public class KpiResultPresenter : Presenter<IKpiResultView>
  {
    private readonly KpiResult _kpiResult;
    private bool _disposed;

    public KpiResultPresenter(IKpiResultView view, KpiResult kpiResult) : base(view)
    {
      _kpiResult = kpiResult;
    }

    public KpiResult Item
    {
      get
      {
        return _kpiResult;
      }
    }

    /// <summary>
    /// Initial values are set before subscribing, so ViewOnWeightChanged does not handle this
    /// Weight assignment as a user edit.
    /// </summary>
    public override void InitView()
    {
      View.SetName(_kpiResult.Caption);

      View.Weight = _kpiResult.Weight;

      View.SetMark(_kpiResult.Mark);

      SubscribeToExternalEvents();
    }

    protected override void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        if (disposing)
        {
          UnsubscribeFromExternalEvents();
        }

        _disposed = true;
      }

      base.Dispose(disposing);
    }

    private void SubscribeToExternalEvents()
    {
      _kpiResult.PropertyChanged += ItemOnPropertyChanged;
      View.WeightChanged += ViewOnWeightChanged;
    }

    private void UnsubscribeFromExternalEvents()
    {
      if (_kpiResult != null)
      {
        _kpiResult.PropertyChanged -= ItemOnPropertyChanged;
      }

      if (View != null)
      {
        View.WeightChanged -= ViewOnWeightChanged;
      }
    }

    private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Only Mark and Weight are mirrored; changes to any other property, including Caption, leave
      // the view unchanged.
      switch (e.PropertyName)
      {
        case "Mark":
          View.SetMark(_kpiResult.Mark);
          break;
        case "Weight":
          View.Weight = _kpiResult.Weight;
          break;
      }
    }

    private void ViewOnWeightChanged(object sender, System.EventArgs eventArgs)
    {
      // A cleared weight is not written back, so the result keeps its previous value.
      if (View.Weight != null)
      {
        _kpiResult.Weight = View.Weight.Value;
      }
    }
  }
}
