/*
 * Holds the envelope and the inside of an architectural data set as domain properties, and tells
 * whether a library resource is in use by them. The public generic IsUsed accepts only a
 * Construction and hands it to the protected overload, which asks Envelope first and Inside
 * second. Any other resource type raises an ArgumentException.
 */
using System;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
  [System.Serializable]
  public class ArchitecturalData : DomainObject, ILibraryItemUser
  {
    #region Private fields

    private readonly DomainProperty<Envelope> _envelope = new DomainProperty<Envelope>("Envelope", true);
    private readonly DomainProperty<Inside> _inside = new DomainProperty<Inside>("Inside", true);

    #endregion

    #region Public properties

    public virtual Envelope Envelope { get { return _envelope.Value; } set { _envelope.Value = value; } }
    public virtual Inside Inside { get { return _inside.Value; } set { _inside.Value = value; } }

    #endregion

    #region ILibraryItemUser implementation

    public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource)
      where TDataContainer : DataContainerBase
    {
      if (resource == null)
        throw new ArgumentNullException("resource");

      var construction = resource as Construction;
      if (construction != null)
        return IsUsed(construction);

      // Any resource that is not a Construction ends here; the message is formatted with the
      // current culture and names the resource's proxy-aware type.
      throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), "resource");
    }

    protected virtual bool IsUsed(Construction construction)
    {
      if (construction == null)
        throw new ArgumentNullException("construction");

      // Short-circuits: Inside is not asked once Envelope reports the construction in use.
      return Envelope.IsUsed(construction) || Inside.IsUsed(construction);
    }

    #endregion
  }
}
