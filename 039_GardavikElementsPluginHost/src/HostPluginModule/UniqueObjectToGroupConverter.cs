using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// Converts domain objects, known by a unique number, to groups: one group per object, tagged with the object's id.
  /// </summary>
  public class UniqueObjectToGroupConverter<T> where T : class, IUniqueObject
  {
    private readonly GroupDefinitionBase _groupDefinition;
    private readonly Func<int, IUniqueNumbers, T> _getUniqueObject;

    public UniqueObjectToGroupConverter(GroupDefinitionBase groupDefinition, Func<int, IUniqueNumbers, T> getUniqueObject)
    {
      _groupDefinition = groupDefinition;
      _getUniqueObject = getUniqueObject;
    }

    /// <summary>
    /// Returns the group of the object with the given unique number, creating it when the host has none yet.
    /// </summary>
    public virtual GroupBase GetOrCreateGroup(ModuleBase module, int uniqueNumber, IUniqueNumbers uniqueNumbers)
    {
      T uniqueObject = _getUniqueObject(uniqueNumber, uniqueNumbers);
      string tag = uniqueObject.ObjectId.ToString();
      lock (module.Host.Groups)
      {
        GroupBase group = module.Host.Groups.SingleOrDefault(x => x.GroupDefinitionId == _groupDefinition.TypeId && x.Tag == tag);
        return group ?? module.Host.CreateGroup(_groupDefinition, uniqueNumber.ToString(CultureInfo.InvariantCulture), null, tag, Enumerable.Empty<DataContainerBase>());
      }
    }

    /// <summary>
    /// As above, for a group below parent groups: the tag holds the object's id followed by the parents' ids.
    /// </summary>
    public virtual GroupBase GetOrCreateGroup(ModuleBase module, int uniqueNumber, IUniqueNumbers uniqueNumbers, params Guid[] parentObjectIds)
    {
      return GetOrCreateGroup(module, _getUniqueObject(uniqueNumber, uniqueNumbers), uniqueNumber.ToString(CultureInfo.InvariantCulture), parentObjectIds);
    }

    public virtual GroupBase GetOrCreateGroup(ModuleBase module, T uniqueObject, params Guid[] parentObjectIds)
    {
      return GetOrCreateGroup(module, uniqueObject, uniqueObject.ToString(), parentObjectIds);
    }

    private GroupBase GetOrCreateGroup(ModuleBase module, T uniqueObject, string name, Guid[] parentObjectIds)
    {
      string tag = new[] { uniqueObject.ObjectId }.Concat(parentObjectIds).ToArray().CreateTag();
      lock (module.Host.Groups)
      {
        GroupBase group = module.Host.Groups.SingleOrDefault(x => x.GroupDefinitionId == _groupDefinition.TypeId && x.Tag == tag);
        return group ?? module.Host.CreateGroup(_groupDefinition, name, null, tag, Enumerable.Empty<DataContainerBase>());
      }
    }

    /// <summary>
    /// Finds among the objects the one the group stands for (null when none), paired with the group.
    /// </summary>
    public virtual Tuple<T, GroupBase> GetUniqueObject(GroupBase group, IEnumerable<T> uniqueObjects)
    {
      T uniqueObject = uniqueObjects.FirstOrDefault(x => x.ObjectId == group.Tag.ParseTag()[0]);
      return Tuple.Create(uniqueObject, group);
    }
  }
}
