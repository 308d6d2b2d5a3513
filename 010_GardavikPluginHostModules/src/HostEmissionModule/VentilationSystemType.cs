using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable once CheckNamespace

namespace Gardavik.Plugin.HostModules.HostEmissionModule
{
  /// <summary>
  /// The type of ventilation systems for NTA 8800.
  /// </summary>
  public enum VentilationSystemType
  {
    /// <summary>
    /// Natural air intake and natural air extraction
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "A", Justification = "Name is meaningful for ventilation experts.")]
    [Display(Name = "VentilationSystemTypeA", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    A,

    /// <summary>
    /// Forced air intake and natural air extraction
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "B", Justification = "Name is meaningful for ventilation experts.")]
    [Display(Name = "VentilationSystemTypeB", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    B,

    /// <summary>
    /// Natural air intake and forced air extraction
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "C", Justification = "Name is meaningful for ventilation experts.")]
    [Display(Name = "VentilationSystemTypeC", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    C,

    /// <summary>
    /// Forced intake and forced air extraction
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "D", Justification = "Name is meaningful for ventilation experts.")]
    [Display(Name = "VentilationSystemTypeD", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    D,

    /// <summary>
    /// Mechanical ventilation
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "X", Justification = "Name is meaningful for ventilation experts.")]
    [Display(Name = "VentilationSystemTypeX", ResourceType = typeof(Gardavik.Plugin.HostModules.Properties.PublicResources))]
    X
  }
}
