/*
 * Serializable base settings object for calculation modules, with one on/off switch for the
 * project highlights module. FinancialCalculationSettings derives from it.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
  [Serializable]
  public class CalculationModuleSettings : DomainObject
  {
    /// <summary>
    /// The literal here must stay equal to PropertyNames.ProjectHighLightsModule. Unlike the
    /// derived class, this class declares no ToString override.
    /// </summary>
    protected readonly DomainProperty<bool> _ProjectHighLightsModule = new DomainProperty<bool>("ProjectHighLightsModule", false);
    /// <summary>
    /// True when the project highlights calculation is enabled, false when disabled.
    /// </summary>
    public virtual bool ProjectHighLightsModule
    {
      get { return _ProjectHighLightsModule.Value; }
      set { _ProjectHighLightsModule.Value = value; }
    }

    #region Property names
    public class PropertyNames : DomainObject.PropertyNames
    {
      public const string ProjectHighLightsModule = "ProjectHighLightsModule";
    }
    #endregion
  }
}
