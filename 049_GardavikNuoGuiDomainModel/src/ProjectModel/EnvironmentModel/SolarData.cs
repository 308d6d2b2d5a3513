/*
 * Empty DomainObject subclass that ClimateData holds as composite solar data.
 */
using System;

using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    [Serializable]
    public class SolarData : DomainObject
    {
    }
}
