/*
 * Exposes a read-only, observable set of group definitions and finds a single definition either by
 * its Guid or by its type.
 */
using System;
using System.Collections.ObjectModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Operations
{
    public interface IGroupDefinitionFilter
    {
        ReadOnlyObservableCollection<GroupDefinitionBase> Definitions { get; }

        GroupDefinitionBase FindGroupDefinition(Guid definitionId);

        GroupDefinitionBase FindGroupDefinition(Type definitionType);
    }
}
