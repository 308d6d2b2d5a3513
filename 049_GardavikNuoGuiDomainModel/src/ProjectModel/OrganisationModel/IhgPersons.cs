/*
 * Library item that wraps an IhgPersonsData instance under the type name IhgPersons, with
 * PublicResources as its resource type. Its PowerText returns the ToString text of the wrapped
 * data's Ihg on each read.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Helpers;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel {

  [Serializable]
	[TypeName(Name = "IhgPersons", ResourceType = typeof (PublicResources))]
	public class IhgPersons : LibraryItem<IhgPersonsData> {
	  public virtual string PowerText {
	    get { return Data.Ihg.ToString(); }
	  }
  }

}
