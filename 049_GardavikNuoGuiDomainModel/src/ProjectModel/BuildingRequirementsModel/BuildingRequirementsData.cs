/*
 * Holds a building's design requirements and conditions as two named domain properties, and the
 * virtual properties read and write those values. As a library item user it answers IsUsed, but no
 * resource type is accepted: a null resource raises ArgumentNullException, and any other resource
 * raises ArgumentException naming its type.
 */
using System;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Properties = Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel
{
    [System.Serializable]
    public class BuildingRequirementsData : DomainObject, ILibraryItemUser
    {
        private readonly DomainProperty<BuildingDesignRequirements> _requirements =
            new DomainProperty<BuildingDesignRequirements>("Requirements", true);

        private readonly DomainProperty<BuildingDesignConditions> _conditions =
            new DomainProperty<BuildingDesignConditions>("Conditions", true);

        public virtual BuildingDesignRequirements Requirements
        {
            get { return _requirements.Value; }
            set { _requirements.Value = value; }
        }
        public virtual BuildingDesignConditions Conditions
        {
            get { return _conditions.Value; }
            set { _conditions.Value = value; }
        }

        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) where TDataContainer : DataContainerBase
        {
            if ((DomainObject)resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            // Every non-null resource reaches this throw, so IsUsed never returns normally. The
            // message uses the current culture and the UnexpectedResourceTypeFormat resource, with
            // ProxyAwareType filling the placeholder.
            throw new ArgumentException(
              string.Format(System.Globalization.CultureInfo.CurrentCulture,
                            Properties.Resources.UnexpectedResourceTypeFormat,
                            resource.ProxyAwareType),
              "resource");
        }
    }
}
