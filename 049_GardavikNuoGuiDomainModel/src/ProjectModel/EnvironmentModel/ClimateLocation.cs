/*
 * Names a climate location and stores its geographic coordinate in one plain DomainProperty, with
 * no default value or validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Components;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    [System.Serializable]
    public class ClimateLocation : NamedDomainObject
    {
        private readonly DomainProperty<GeoCoordinate> _geoLocation = new DomainProperty<GeoCoordinate>("GeoLocation", false);

        public virtual GeoCoordinate GeoLocation
        {
            get => _geoLocation.Value;
            set => _geoLocation.Value = value;
        }
    }
}
