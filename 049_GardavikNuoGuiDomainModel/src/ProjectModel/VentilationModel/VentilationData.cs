using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// Represents <see cref="Ventilation" /> and <see cref="Infiltration"/>.
    /// </summary>
    [Serializable]
    [ExposedDataUsage(ExposedDataType.Data | ExposedDataType.Result)]
    [CalculationModuleUsage(CalculationModuleType.HeatLoss | CalculationModuleType.CoolingNeed | CalculationModuleType.BuildingSimulation | CalculationModuleType.Epg)]
    public class VentilationData : DomainObject, ILibraryItemUser
    {
        /// <summary>
        /// Child containers use the flag set to true, unlike the plain values that use false.
        /// </summary>
        private readonly DomainProperty<Infiltration> _infiltration = new DomainProperty<Infiltration>(nameof(Infiltration), true);
        /// <summary>
        /// <see cref="Infiltration"/> container.
        /// </summary>
        public virtual Infiltration Infiltration
        {
            get => _infiltration.Value;
            set => _infiltration.Value = value;
        }

        private readonly DomainProperty<Ventilation> _ventilation = new DomainProperty<Ventilation>(nameof(Ventilation), true);
        /// <summary>
        /// <see cref="Ventilation"/> container.
        /// </summary>
        [ExposedDataUsage(ExposedDataType.Data)]
        public virtual Ventilation Ventilation
        {
            get => _ventilation.Value;
            set => _ventilation.Value = value;
        }

        private readonly DomainProperty<PersonDensity> _personDensity = new DomainProperty<PersonDensity>(nameof(PersonDensity), true);
        /// <summary>
        /// <see cref="PersonDensity"/> container.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss | CalculationModuleType.BuildingSimulation | CalculationModuleType.Epg)]
        [ExposedDataUsage(ExposedDataType.Data | ExposedDataType.Result)]
        public virtual PersonDensity PersonDensity
        {
            get => _personDensity.Value;
            set => _personDensity.Value = value;
        }

        /// <summary>
        /// Returns whether the data contained in the <paramref name="resource" /> is used by this <see cref="ILibraryItemUser" />.
        /// </summary>
        /// <typeparam name="TDataContainer">The <see cref="Type" /> of the <see cref="DataContainerBase" />.</typeparam>
        /// <param name="resource">The <see cref="LibraryItem{TDataContainer}" />.</param>
        /// <returns>Never returns, because this <see cref="VentilationData"/> does not use any library item; an <see cref="ArgumentException"/> is thrown instead.</returns>
        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource)
            where TDataContainer : DataContainerBase
        {
            if (resource == null)
            {
                throw new ArgumentNullException(nameof(resource));
            }

            throw new ArgumentException(
                string.Format(Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), nameof(resource));
        }
    }
}
