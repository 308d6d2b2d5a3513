using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Stores <see cref="MemberDefinition"/> categorised by <see cref="DataDefinition"/>.
    /// </summary>
    public class MemberDefinitionFilter : DefinitionFilter<MemberDefinition, DataDefinitionBase>
    {
        private readonly DataDefinitionFilter _dataDefinitionFilter;
        /// <summary>
        /// The cache is keyed by data definition id and member name, so TryGetMemberDefinition
        /// finds only definitions that have been added.
        /// </summary>
        private Dictionary<ValueTuple<Guid, string>, MemberDefinition> _memberDefinitionsCache = new Dictionary<(Guid dataDefinitionId, string memberName), MemberDefinition>();

        /// <summary>
        /// Initialises a new instance of the <see cref="MemberDefinitionFilter" /> class.
        /// </summary>
        /// <param name="dataDefinitionFilter">The data definition filter.</param>
        public MemberDefinitionFilter(DataDefinitionFilter dataDefinitionFilter)
            : base(dataDefinitionFilter?.Definitions)
        {
            _dataDefinitionFilter = dataDefinitionFilter;
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="MemberDefinitionFilter" /> class.
        /// </summary>
        /// <remarks>
        /// To be used by serialisation proxy.
        /// </remarks>
        protected MemberDefinitionFilter() : base(null) { }

        /// <summary>
        /// Properties that can be read and public instance methods with no parameters and a
        /// non-void return are both exposed as members.
        /// </summary>
        protected internal override ICollection<MemberDefinition> GetContainerDefinitions(DataDefinitionBase container)
        {
            if (container == null)
            {
                throw new ArgumentNullException(nameof(container));
            }

            IEnumerable<PropertyInfo> properties = container.DataType.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(property => property.CanRead);

            IEnumerable<MethodInfo> methods = container.DataType.GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .Where(method => method.ReturnType != typeof(void) &&
                                 method.GetParameters().Length == 0 &&
                                 !method.IsSpecialName &&
                                 method.DeclaringType != typeof(object));

            return properties.Select(property => GetMemberDefinition(property, container))
                .Concat(methods.Select(method => GetMemberDefinition(method, container)))
                .ToList();
        }

        private MemberDefinition GetMemberDefinition(PropertyInfo property, DataDefinitionBase container)
        {
            // A cached instance is reused so that the filter and lookups share one definition per
            // member. Only AddDefinition fills the cache.
            if (!_memberDefinitionsCache.TryGetValue((container.TypeId, property.Name), out MemberDefinition memberDefinition))
            {
                ModuleBase module = GetModule(container);
                memberDefinition = new MemberDefinition(property, container, module);
            }
            return memberDefinition;
        }

        private MemberDefinition GetMemberDefinition(MethodInfo method, DataDefinitionBase container)
        {
            if (!_memberDefinitionsCache.TryGetValue((container.TypeId, method.Name), out MemberDefinition memberDefinition))
            {
                ModuleBase module = GetModule(container);
                memberDefinition = new MemberDefinition(method, container, module);
            }
            return memberDefinition;
        }

        private ModuleBase GetModule(DataDefinitionBase container)
        {
            // Single throws unless the data definition belongs to exactly one module.
            return _dataDefinitionFilter.GetContainers(container).Single();
        }

        protected override void AddDefinition(MemberDefinition definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }
            base.AddDefinition(definition);
            // The cache is filled only after the base add succeeds, so a failed add leaves no
            // entry behind.
            _memberDefinitionsCache[(definition.DataDefinition.TypeId, definition.MemberName)] = definition;
        }

        protected override bool RemoveDefinition(MemberDefinition definition)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }
            bool result = base.RemoveDefinition(definition);
            // The key is removed even when the base removal reports false.
            _memberDefinitionsCache.Remove((definition.DataDefinition.TypeId, definition.MemberName));
            return result;
        }
        protected override void ClearDefinitions()
        {
            base.ClearDefinitions();
            _memberDefinitionsCache.Clear();
        }

        protected internal override void ValidateMultipleUse(MemberDefinition definition, Collection<DataDefinitionBase> containers)
        {
            if (definition == null)
            {
                throw new ArgumentNullException(nameof(definition));
            }
            if (containers == null)
            {
                throw new ArgumentNullException(nameof(containers));
            }

            // Any member used by more than one container is an error. The message names the first
            // two containers.
            throw new DiagnosticException(ErrorKey.PluginHostAspectMemberNameNotUnique, new[] { definition.Caption, containers[0].Caption, containers[1].Caption });
        }

        /// <summary>
        /// Gets the matching member definitions that are usable for the specified coupling specification.
        /// </summary>
        /// <param name="couplingSpecification">The coupling specification to verify usability.</param>
        /// <returns>A collection of usable member definitions.</returns>
        public virtual IEnumerable<MemberDefinition> GetUsableMemberDefinitions(CouplingSpecification couplingSpecification)
        {
            // Members that are not visible are never offered, even on a usable data definition.
            return Definitions.Where(d => couplingSpecification.IsUsable(d.DataDefinition) && d.IsVisible);
        }

        /// <summary>
        /// Gets the member definition on the data definition with the specified original member data.
        /// </summary>
        /// <param name="originalMemberAttribute">The original member attribute of the aspect value definition.</param>
        /// <param name="memberDefinition">The resulting member definition.</param>
        /// <returns><c>true</c> when the member definition is found; otherwise, <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="originalMemberAttribute"/> is <c>null</c>.</exception>
        public virtual bool TryGetMemberDefinition(OriginalMemberAttribute originalMemberAttribute, out MemberDefinition memberDefinition)
        {
            if (originalMemberAttribute == null)
            {
                throw new ArgumentNullException(nameof(originalMemberAttribute));
            }

            // DataDefinitionId parses the attribute's string, so a malformed GUID throws a
            // FormatException here.
            return _memberDefinitionsCache.TryGetValue((originalMemberAttribute.DataDefinitionId, originalMemberAttribute.MemberName), out memberDefinition);
        }

        /// <summary>
        /// Gets the member definition on the data definition with the specified member name
        /// </summary>
        /// <param name="dataDefinitionId">The id of the data definition that contains the member</param>
        /// <param name="memberName">The member name</param>
        /// <param name="memberDefinition">The resulting member definition.</param>
        /// <returns><c>true</c> when the member definition is found; otherwise, <c>false</c>.</returns>
        public virtual bool TryGetMemberDefinition(Guid dataDefinitionId, string memberName, out MemberDefinition memberDefinition)
        {
            return _memberDefinitionsCache.TryGetValue((dataDefinitionId, memberName), out memberDefinition);
        }
    }
}
