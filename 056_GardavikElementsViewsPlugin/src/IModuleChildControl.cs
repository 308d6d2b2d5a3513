using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
  /// <summary>
  /// Interface to be implemented by all UserControls that handle plugable functionality
  /// </summary>
  public interface IModuleChildControl
  {
    /// <summary>
    /// Gets the ActivationType.
    /// </summary>
    ActivationType ActivationType { get; }

    /// <summary>
    /// Gets the FramewokItem.
    /// </summary>
    IFrameworkItem FrameworkItem { get; }

    void SetPayload(IActivationPayload payload);
    /// <summary>
    /// True when the control shows output data.
    /// </summary>
    bool IsOutputRelated { get; }

    /// <summary>
    /// Adds the control's content to the given workbook; the result reports whether anything was
    /// added.
    /// </summary>
    bool AddToExcel(Infragistics.Documents.Excel.Workbook workbook);
  }
}
