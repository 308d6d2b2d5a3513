/*
 * Wraps construction data as a library item and adds read-only values for display: Rc for
 * non-window constructions and UGlazing for windows. Each is null for the other kind of
 * construction or when computing it fails. TryGetLayeredConstruction picks out the layered
 * build-up of an opaque construction, and TryGetSortedLayers builds on it to return the layers in
 * sort order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using log4net;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
  [System.Serializable, TypeName(Name = "Construction", ResourceType = typeof(PublicResources))]
  public class Construction : LibraryItem<ConstructionData>
  {
    #region Public properties

    #region ILibraryItemUser implementation

    [Persistence(false)]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public override IModuleDataContainer ModuleDataContainer { get; set; }

    #endregion

    #region Additional GUI properties

    /// <summary>
    ///   Gets the heat resistance.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Exception is presented to user")]
    public virtual HeatResistance? Rc
    {
      get
      {
        // Stays null for windows; a DiagnosticException thrown while reading Rc is shown to the
        // user through the logger and also yields null instead of propagating.
        HeatResistance? value = null;
        if (Data.Type != ConstructionType.Window)
          try { value = Data.OpaqueConstructionData.Rc; }
          catch (DiagnosticException e)
          {
            Logger.NotifyUser(e);
          }
        return value;
      }
    }

    /// <summary>
    ///   Gets the u glazing.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Exception is presented to user")]
    public virtual HeatConduction? UGlazing
    {
      get
      {
        // The mirror of Rc: only window constructions get a value, and a DiagnosticException is
        // reported to the user and leaves null.
        HeatConduction? value = null;
        if (Data.Type == ConstructionType.Window)
          try { value = Data.TransparentConstructionData.UGlazing; }
          catch (DiagnosticException e)
          {
            Logger.NotifyUser(e);
          }
        return value;
      }
    }

    #endregion

    #endregion

    #region Public methods

    public virtual bool TryGetLayeredConstruction(out LayeredConstruction layeredConstruction)
    {
      // IsTransparent is tested first, so OpaqueConstructionData is only read for non-transparent
      // constructions; a layered construction whose LayeredConstruction is null also returns
      // false.
      layeredConstruction = !Data.IsTransparent && Data.OpaqueConstructionData.IsLayered
                              ? Data.OpaqueConstructionData.LayeredConstruction
                              : null;
      return layeredConstruction != null;
    }

    public virtual bool TryGetSortedLayers(out IEnumerable<ConstructionLayer> layers)
    {
      var isLayeredConstruction = TryGetLayeredConstruction(out var layeredConstruction);
      // The construction's Name is passed to GetSortedLayers; when there is no layered
      // construction, layers is null and false is returned.
      layers = isLayeredConstruction ? layeredConstruction.GetSortedLayers(Name) : null;
      return isLayeredConstruction;
    }

    #endregion

    #region Private fields

    private static readonly ILog Logger = LogManager.GetLogger(typeof(StandardWindow));

    #endregion
  }
}
