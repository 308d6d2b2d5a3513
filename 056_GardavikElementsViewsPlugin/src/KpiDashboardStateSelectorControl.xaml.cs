/*
 * Toggles a dashboard between a view state and an edit state and shows the matching image on a
 * button. The presenter sets the state through SetKpiDashboardState, and a button click flips it
 * through ChangeButtonState. Both paths update _kpiDashboardState, swap MyImage.Source and then
 * raise KpiDashboardStateChanged with the new state. Dispose only raises the Disposed event.
 */
using System;
using System.Globalization;
using System.Windows.Media.Imaging;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin;
using MessageBox = System.Windows.MessageBox;
using SWM = System.Windows.Media;
using UserControl = System.Windows.Controls.UserControl;

namespace Gardavik.Elements.Views.Plugin
{
  /// <summary>
  /// Interaction logic for KpiDashboardStateSelectorControl.xaml
  /// </summary>
  public partial class KpiDashboardStateSelectorControl : UserControl, IKpiDashboardStateSelectorView
  {
    /// <summary>
    /// Both images are created once per control and reused by every state switch.
    /// </summary>
    private readonly BitmapImage _viewBitmapImage = new BitmapImage(new Uri("Resources/View.png", UriKind.Relative));
    private readonly BitmapImage _editBitmapImage = new BitmapImage(new Uri("Resources/Edit.ico", UriKind.Relative));

    /// <summary>
    /// Holds the enum's default value until a state is set or the button is clicked.
    /// </summary>
    private KpiDashboardState _kpiDashboardState;

    public KpiDashboardStateSelectorControl()
    {
      InitializeComponent();
    }

    public void SetKpiDashboardState(KpiDashboardState kpiDashboardState)
    {
      // Setting the current state again does nothing and raises no event.
      if (_kpiDashboardState == kpiDashboardState)
      {
        return;
      }
     
      // A value other than View or Edit leaves the image as it was, but it is still stored and
      // announced.
      switch (kpiDashboardState)
      {
        case KpiDashboardState.View:
          MyImage.Source = _viewBitmapImage;
          break;
        case KpiDashboardState.Edit:
          MyImage.Source = _editBitmapImage;
          break;
      }

      _kpiDashboardState = kpiDashboardState;
      OnKpiDashboardStateChanged(_kpiDashboardState);
    }

    public event EventHandler<KpiDashboardStateEventArgs> KpiDashboardStateChanged;
    public event EventHandler Disposed;
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Holds no resources of its own; for either value of disposing it only notifies Disposed
    /// subscribers.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      var disposed = Disposed;
      if (disposed != null)
        disposed(this, EventArgs.Empty);
    }

    private void StateSwitchButtonOnClick(object sender, System.Windows.RoutedEventArgs e)
    {
      ChangeButtonState();
    }

    /// <summary>
    /// Flips View to Edit and Edit to View. Any other stored value throws NotSupportedException
    /// before the event is raised, so listeners hear only of completed switches.
    /// </summary>
    private void ChangeButtonState()
    {
      switch (_kpiDashboardState)
      {
        case KpiDashboardState.View:
          MyImage.Source = _editBitmapImage;
          _kpiDashboardState = KpiDashboardState.Edit;
          break;
        case KpiDashboardState.Edit:
          MyImage.Source = _viewBitmapImage;
          _kpiDashboardState = KpiDashboardState.View;
          break;
        default:
          throw new NotSupportedException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Exception_ValueNotHandled, _kpiDashboardState));
      }

      OnKpiDashboardStateChanged(_kpiDashboardState);
    }

    private void OnKpiDashboardStateChanged(KpiDashboardState kpiDashboardState)
    {
      // Copying the delegate to a local keeps the null check and the call on the same handler
      // list, even if a subscriber is removed in between.
      var kpiDashboardStateChanged = KpiDashboardStateChanged;

      if (kpiDashboardStateChanged != null)
        kpiDashboardStateChanged(this, new KpiDashboardStateEventArgs(kpiDashboardState));
    }
  }
}
