/*
 * Base for a group that data containers can belong to, while subclasses keep the actual member
 * list through GetDataContainers, Add and Remove. Associate moves a container: whatever group of
 * the same definition id TryGetParentGroup finds for it releases it before this group adds it.
 * Each group also carries its own applied aspects and results, and it reads aspect templates and
 * groups from the current project version. Parent groups are cached per definition id, and a copy
 * made by DoDomainCopy starts with no members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel
{
    [Serializable]
    [TypeName(Name = "Group", ResourceType = typeof(Properties.PublicResources))]
    public abstract class Group :
        NamedDomainObject,
        IDataContainer,
        IPartOfGroups,
        IObjectWithContainers<IPartOfGroups>
    {
        /// <summary>
        /// Resolved anew on every access, so it always refers to whichever project version the
        /// project manager reports as current at that moment.
        /// </summary>
        private static ProjectVersion ProjectVersion => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;
        private readonly DomainProperty<System.Guid> _objectId;
        private readonly DomainProperty<System.Guid> _definitionId;
        private readonly DomainProperty<string> _tag;
        private readonly DomainProperty<bool> _useInCalculations;
        private readonly DomainProperty<IAssociationCollection<GroupAspect>> _moduleAspects;
        private readonly DomainProperty<IAssociationCollection<GroupResult>> _moduleResults;
        private readonly DomainProperty<string> _tagNumber;

        protected Group()
            : this(System.Guid.Empty)
        {
        }

        /// <summary>
        /// Kept in step with Tag only by the Tag setter, and it is not a domain property.
        /// </summary>
        private System.Guid _tagGuid = System.Guid.Empty;
        /// <summary>
        /// Parent-group cache keyed by group definition id; a null value records that no group of
        /// that definition contains this one.
        /// </summary>
        private readonly Dictionary<System.Guid, Group> _parentGroups = new Dictionary<System.Guid, Group>();

        protected Group(System.Guid definitionId)
        {
            // Each new instance, including one from the parameterless constructor, gets a fresh
            // random ObjectId.
            _objectId = new DomainProperty<System.Guid>("ObjectId", false, System.Guid.NewGuid());
            _definitionId = new DomainProperty<System.Guid>("DefinitionId", false, definitionId);
            _tag = new DomainProperty<string>("Tag", false, null);
            _useInCalculations = new DomainProperty<bool>("UseInCalculations", false, false);
            _moduleAspects = new DomainProperty<IAssociationCollection<GroupAspect>>("ModuleAspects", true);
            _moduleResults = new DomainProperty<IAssociationCollection<GroupResult>>("ModuleResults", true);
            _tagNumber = new DomainProperty<string>("TagNumber", false, null);
        }

        public virtual System.Guid ObjectId
        {
            get => _objectId.Value;
            set => _objectId.Value = value;
        }

        public virtual System.Guid DefinitionId
        {
            get => _definitionId.Value;
            set => _definitionId.Value = value;
        }

        public virtual string Tag
        {
            get => _tag.Value;
            set
            {
                _tag.Value = value;
                Guid t;
                // Example: a Tag in GUID format makes TagGuid that GUID; null, empty or any other
                // text gives Guid.Empty.
                _tagGuid = System.Guid.TryParse(value, out t)
                    ? t
                    : System.Guid.Empty;
            }
        }

        public virtual System.Guid TagGuid => _tagGuid;

        public virtual bool UseInCalculations
        {
            get => _useInCalculations.Value;
            set => _useInCalculations.Value = value;
        }

        public virtual IAssociationCollection<GroupAspect> ModuleAspects
        {
            get => _moduleAspects.Value;
            protected set => _moduleAspects.Value = value;
        }

        public virtual IAssociationCollection<GroupResult> ModuleResults
        {
            get => _moduleResults.Value;
            protected set => _moduleResults.Value = value;
        }

        public virtual void Associate(IPartOfGroups dataContainer)
        {
            // Skips an existing member, which would otherwise be released from this very group and
            // added back.
            if (!IsAssociated(dataContainer))
            {
                DeassociateFromAllGroups(dataContainer);
                this.Add(dataContainer);
            }
        }

        protected internal virtual void DeassociateFromAllGroups(IPartOfGroups dataContainer)
        {
            if (dataContainer == null) throw new ArgumentNullException("dataContainer");
            Group oldParentGroup;
            // The lookup uses this group's definition id, so only a group of the same definition
            // releases the container; its memberships in groups of other definitions stay.
            if (dataContainer.TryGetParentGroup(this.DefinitionId, out oldParentGroup))
                oldParentGroup.Deassociate(dataContainer);
        }

        public virtual void Deassociate(IPartOfGroups dataContainer)
        {
            this.Remove(dataContainer);
        }

        public virtual void DeassociateAll()
        {
            // Snapshots the members first, since Deassociate may change what GetDataContainers
            // enumerates.
            foreach (var d in GetDataContainers().ToArray())
                Deassociate(d);
        }

        public virtual bool IsAssociated(IPartOfGroups dataContainer)
        {
            return GetDataContainers().Contains(dataContainer);
        }

        public abstract IEnumerable<IPartOfGroups> GetDataContainers();

        protected internal abstract void Add(IPartOfGroups dataContainer);

        protected internal abstract void Remove(IPartOfGroups dataContainer);

        public override string ToString()
        {
            // Example: Name "Hall" with TagNumber "G1" gives "G1 - Hall"; Name only gives "Hall";
            // TagNumber only gives "G1"; neither gives an empty string.
            return string.IsNullOrEmpty(Name) ?
              (string.IsNullOrEmpty(TagNumber) ? string.Empty : TagNumber) : (string.IsNullOrEmpty(TagNumber) ? Name : TagNumber + " - " +Name);
        }


        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            var copy = (Group)base.DoDomainCopy(container, deepCopy);
            // A distinct copy is stripped of all members so it starts empty; when the base returns
            // this same object, nothing is cleared.
            if (!ReferenceEquals(copy, this))
                copy.DeassociateAll();

            return copy;
        }

        [Persistence(false)]
        public virtual string TagNumber
        {
            get => _tagNumber.Value;
            set => _tagNumber.Value = value;
        }

        public virtual ContainerLevel ContainerLevel => ContainerLevel.Group;

        /// <summary>
        /// Returns a new array with all applied aspects first and all results after them.
        /// </summary>
        public virtual IList<IAppliedData> GetAppliedDataList()
        {
            var appliedAspects = GetModuleAspects();
            var moduleResults = GetModuleResults();
            return appliedAspects.Concat<IAppliedData>(moduleResults).ToArray();
        }

        private IList<AppliedAspectBase> GetModuleAspects()
        {
            return ModuleAspects.Cast<AppliedAspectBase>().ToList();
        }


        public virtual AspectTemplate GetDefaultAspectTemplate(System.Guid aspectDefinitionId)
        {
            // First template of the current project version whose data has the given definition
            // id, or null when none matches.
            return ProjectVersion.ModuleAspectTemplates.FirstOrDefault(template => template.Data.DefinitionId == aspectDefinitionId);
        }

        public virtual AppliedAspectBase AddNewAspect(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null)
                throw new ArgumentNullException("aspectTemplate");

            // Each call adds another aspect, even for a template already in use; IsUsed can check
            // that beforehand.
            var output = new GroupAspect(aspectTemplate);
            this.ModuleAspects.Add(output);
            return output;
        }

        public virtual AppliedAspectBase AddNewAspect(ModuleAspect customAspectData)
        {
            if (customAspectData == null)
                throw new ArgumentNullException("customAspectData");
            var output = new GroupAspect(customAspectData);
            ModuleAspects.Add(output);
            return output;
        }

        public virtual bool IsUsed(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null) throw new ArgumentNullException("aspectTemplate");
            return this.ModuleAspects.Any(aspect => aspect.IsUsed(aspectTemplate));
        }



        IList<ResultBase> GetModuleResults()
        {
            return ModuleResults.Cast<ResultBase>().ToList();
        }

        public virtual ResultBase AddNewResult(System.Guid definitionId)
        {
            var resultData = new GroupResult(definitionId);
            ModuleResults.Add(resultData);
            return resultData;
        }

        public virtual void AddNewSettings(SettingsData settingsData)
        {
            // Groups take no settings: this always throws.
            throw new NotSupportedException();
        }

        [Persistence(false)]
        public virtual IModuleDataContainer ModuleDataContainer { get; set; }

        public virtual bool TryGetParentGroup(System.Guid groupDefinitionId, out Group group)
        {
            // On a cache miss, searches the current project version's groups of that definition
            // for the one whose members include this object, compared through ThisOrProxy. The
            // outcome is cached whether or not a group was found. SingleOrDefault throws if more
            // than one group of that definition contains it.
            if (!_parentGroups.TryGetValue(groupDefinitionId, out group))
            {
                var o = (Group)ThisOrProxy;
                group = ProjectVersion.GetGroups(groupDefinitionId).SingleOrDefault(g => g.IsAssociated(o));
                _parentGroups.Add(groupDefinitionId, group);
            }

            return group != null;
        }

        public virtual void AddParentGroup(Group group)
        {
            // Overwrites any cached entry for that definition id, so at most one parent per
            // definition is recorded.
            _parentGroups[group.DefinitionId] = group;
        }

        public virtual void RemoveParentGroup(Group group)
        {
            _parentGroups.Remove(group.DefinitionId);
        }

        public virtual IEnumerable<Group> GetParentGroups()
        {
            // Skips the null entries that record misses.
            return _parentGroups.Values.Where(g => g != null);
        }
    }
}
