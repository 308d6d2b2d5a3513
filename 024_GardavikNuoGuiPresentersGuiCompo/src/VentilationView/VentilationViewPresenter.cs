/*
 * Presents ventilation data for one room or for a template library, chosen by the view's input
 * mode; Room mode binds the aspect type and waits for SetObject to supply a room. The flag
 * properties read the current aspect's ventilation settings and tell the view when a custom flow
 * rate or a custom reduction factor applies. IsValidated forwards a check for a single property.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.VentilationView
{
  using System;
  using System.Windows.Forms;

  using Gardavik.NuoGui.DomainModel.Aspects;
  using Gardavik.NuoGui.DomainModel.Library.DomainObject;
  using Gardavik.NuoGui.DomainModel.ProjectModel;
  using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
  using Gardavik.NuoGui.Presenters.Library;
  using Gardavik.NuoGui.Presenters.Library.BaseClasses;
  using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
  using Gardavik.NuoGui.DomainModel.Library.Attributes;

  public class VentilationViewPresenter : PresenterTemplateBase
  {
    public VentilationViewPresenter( IVentilationView view )
      : base( view )
    {
      // Room mode binds only the aspect type; the other modes bind their own template list.
      var inputMode = view.ViewInputMode;
      if ( inputMode == ComponentInputModeType.Room )
      {
        view.SetSource( typeof( Aspect<VentilationData> ) );
      }
      else
      {
        view.SetSource( GetTemplateList( false ) );
      }
    }

    /// <summary>
    /// Returns the project's ventilation templates when forceProjectLibrary is true, otherwise
    /// those of the view's input mode.
    /// </summary>
    private object GetTemplateList( bool forceProjectLibrary )
    {
      return PresenterHelper.GetTemplateFromInputMode( forceProjectLibrary ? ComponentInputModeType.Project : ( (IViewComponentBase)View ).ViewInputMode ).VentilationTemplates;
    }

    /// <summary>
    /// Only a Room is accepted, and anything else throws after the base call. The view is then
    /// rebound to the current room's ventilation.
    /// </summary>
    public override void SetObject( DomainObject domainObject )
    {
      base.SetObject( domainObject );

      var room = domainObject as Room;
      if ( room == null )
      {
        throw new Exception( "domainObject should be of type 'Room'!" );
      }

      ( (IViewBindableBase)View ).SetSource( CurrentRoom.Ventilation );  
    }

    /// <summary>
    /// Always returns the project's ventilation templates, whatever the view's mode.
    /// </summary>
    public override sealed object GetTemplateList()
    {
      return GetTemplateList( true );
    }

    public bool HasVentilationBuildingSimulationCustomFlowRate
    {
      get
      {
        return GetAspectData<VentilationData>().Ventilation.FlowRatesBuildingSimulation.TypeForBuildingSimulation == VentilationAmountTypeBuildingSimulation.Custom;
      }
    }

    /// <summary>
    /// Both conditions must hold: a CustomTotal heat-loss amount and mechanical supply and exhaust.
    /// CustomTotal with any other supply source gives false.
    /// </summary>
    public bool HasVentilationHeatLossCustomFlowRate
    {
      get
      {
        var ventilation = GetAspectData<VentilationData>().Ventilation;
        return ventilation.FlowRatesHeatLoss.TypeForHeatLoss == VentilationAmountTypeHeatLoss.CustomTotal && ventilation.SupplySource == VentilationSupplySource.MechanicalSupplyExhaust;
      }
    }

    /// <summary>
    /// True only for a Custom circulation rate.
    /// </summary>
    public bool HasCustomReductionFactor
    {
      get
      {
        return GetAspectData<VentilationData>().Ventilation.CirculationRate == CirculationRate.Custom;
      }
    }

    /// <summary>
    /// Forwards to the ventilation data's own check for the named property.
    /// </summary>
    public bool IsValidated( string propertyName )
    {
      return GetAspectData<VentilationData>().Ventilation.IsValidated( propertyName );
    }
  }
}
