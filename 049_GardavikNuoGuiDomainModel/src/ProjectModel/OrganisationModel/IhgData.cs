/*
 * Abstract base with no members of its own, derived from DataContainerBase; IhgEquipmentData and
 * IhgLightingData both derive from it.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel {
  [Serializable]
	public abstract class IhgData : DataContainerBase {
  }
}
