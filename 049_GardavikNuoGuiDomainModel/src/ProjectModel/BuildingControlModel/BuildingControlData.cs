/*
 * Collects the building control settings used by the cooling need, building simulation and EPG
 * calculations: an occupation schedule, blinds and openable window control, and a collection of
 * photovoltaic systems. CreatePhotoVoltaicSystem names a new system against the current collection
 * and adds it through AddPhotoVoltaicSystem, which skips systems already present. IsUsed tells
 * whether a library resource is referenced here. It accepts only a StateSchedule, checked against
 * UseSchedule, or a PhotoVoltaicOnly, checked against each PV system; other types raise an
 * ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel
{
  [System.Serializable]
  [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation | CalculationModuleType.BuildingSimulation | CalculationModuleType.EpgCalculation)]
  public class BuildingControlData : DomainObject, ILibraryItemUser
  {
    #region Private fields

    #region Use

    private readonly DomainProperty<StateSchedule> _useSchedule = new DomainProperty<StateSchedule>("UseSchedule", false);

    public static readonly IAssociationCollection<PhotoVoltaicSystem> DefaultPvSystems;

    #endregion

    #region Control

    private readonly DomainProperty<BlindsControl> _blindsControl =
      new DomainProperty<BlindsControl>("BlindsControl", true);

    private readonly DomainProperty<OpenableWindowsControl> _openableWindowControl =
      new DomainProperty<OpenableWindowsControl>("OpenableWindowControl", true);

    #endregion

    #region Emission

    /// <summary>
    /// Holds the PV systems that CreatePhotoVoltaicSystem, AddPhotoVoltaicSystem and
    /// RemovePhotoVoltaicSystem work on and that IsUsed searches.
    /// </summary>
    private readonly DomainProperty<IAssociationCollection<PhotoVoltaicSystem>> _pvSystems =
      new DomainProperty<IAssociationCollection<PhotoVoltaicSystem>>("PvSystems", true);

    #endregion

    #endregion

    #region Public properties

    #region Use

    /// <summary>
    ///   Gets or sets the occupation schedule.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual StateSchedule UseSchedule { get { return _useSchedule.Value; } set { _useSchedule.Value = value; } }

    #endregion

    #region Control

    /// <summary>
    ///   Gets or sets the blinds control.
    /// </summary>
    public virtual BlindsControl BlindsControl { get { return _blindsControl.Value; } set { _blindsControl.Value = value; } }

    /// <summary>
    ///   Gets or sets the openable windows control.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
    public virtual OpenableWindowsControl OpenableWindowControl
    {
      get { return _openableWindowControl.Value; }
      set { _openableWindowControl.Value = value; }
    }

    #endregion

    #region Emission

    /// <summary>
    ///   Gets or sets the photovoltaic systems.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.EpgCalculation)]
    public virtual IAssociationCollection<PhotoVoltaicSystem> PvSystems { get { return _pvSystems.Value; } set { _pvSystems.Value = value; } }

    #endregion

    #endregion

    #region Other public members

    #region Emission components

    /// <summary>
    ///   Creates the photo voltaic system.
    /// </summary>
    /// <returns>The created PV system.</returns>
    public virtual PhotoVoltaicSystem CreatePhotoVoltaicSystem()
    {
      // The caller receives the same instance that ends up in PvSystems.
      var photoVoltaicSystem = new PhotoVoltaicSystem();
      // Naming happens before the system is added, so the numbered name is chosen from the systems
      // already in PvSystems and the new one is not counted among them.
      photoVoltaicSystem.SetNumberedName(typeof(PhotoVoltaicSystem), PvSystems);
      AddPhotoVoltaicSystem(photoVoltaicSystem);
      return photoVoltaicSystem;
    }

    /// <summary>
    ///   Adds the photovoltaic system.
    /// </summary>
    /// <param name="photoVoltaicSystem">The photovoltaic system.</param>
    public virtual void AddPhotoVoltaicSystem(PhotoVoltaicSystem photoVoltaicSystem)
    {
      // The Contains check keeps each instance in PvSystems once; adding a system that is already
      // there does nothing.
      if (!PvSystems.Contains(photoVoltaicSystem))
        PvSystems.Add(photoVoltaicSystem);
    }

    /// <summary>
    ///   Removes the photovoltaic system.
    /// </summary>
    /// <param name="photoVoltaicSystem">The photovoltaic system.</param>
    public virtual void RemovePhotoVoltaicSystem(PhotoVoltaicSystem photoVoltaicSystem) { PvSystems.Remove(photoVoltaicSystem); }

    #endregion

    #region Library resources

    public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource)
      where TDataContainer : DataContainerBase
    {
      if (resource == null)
        throw new ArgumentNullException("resource");

      // Resources are tried in order: a StateSchedule first, then a PhotoVoltaicOnly; the first
      // match decides the answer.
      var schedule = resource as StateSchedule;
      if (schedule != null)
        return IsUsed(schedule);

      var photoVoltaicOnly = resource as PhotoVoltaicOnly;
      if (photoVoltaicOnly != null)
        return IsUsed(photoVoltaicOnly);

      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), "resource");
    }

    protected virtual bool IsUsed(StateSchedule schedule)
    {
      if (schedule == null)
        throw new ArgumentNullException("schedule");

      // Only the occupation schedule is compared; BlindsControl and OpenableWindowControl are not
      // searched for schedules here.
      return UseSchedule == schedule;
    }

    protected virtual bool IsUsed(PhotoVoltaicOnly pv)
    {
      if (pv == null)
        throw new ArgumentNullException("pv");

      // Each PV system is asked in turn and the search stops at the first that uses the resource;
      // an empty PvSystems yields false.
      return PvSystems.Any(pvs => pvs.IsUsed(pv));
    }

    #endregion

    #endregion
  }
}
