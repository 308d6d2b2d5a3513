/*
 * A serializable template whose content is a VentilationData; its displayed type name comes from
 * the public resources under the key Ventilation.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// Template holding <see cref="VentilationData"/>.
    /// </summary>
    [Serializable]
    [TypeName(Name = "Ventilation", ResourceType = typeof(PublicResources))]
    public class VentilationTemplate : TemplateItem<VentilationData>
    {
        public VentilationTemplate()
        {
        }
    }
}
