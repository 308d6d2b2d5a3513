/*
 * Library item that wraps an IhgLightingData instance and is registered under the type name
 * IhgLighting, with PublicResources as its resource type.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Helpers;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel {

  [Serializable]
	[TypeName(Name = "IhgLighting", ResourceType = typeof (PublicResources))]
	public class IhgLighting : LibraryItem<IhgLightingData> {
	  /// <summary>
	  /// This text is built from Data.Ihg through ToString on each read; the wrapper stores no
	  /// power value of its own.
	  /// </summary>
	  public virtual string PowerText {
	    get { return Data.Ihg.ToString(); }
	  }
  }

}
