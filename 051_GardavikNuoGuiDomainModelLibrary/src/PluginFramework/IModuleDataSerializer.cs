/*
 * Converts module data to and from bytes per definition id; deserialization reports failure
 * through its bool result.
 */
using System;

namespace Gardavik.NuoGui.DomainModel.Library.PluginFramework
{
    public interface IModuleDataSerializer
    {
        bool TryDeserialize(byte[] serializedData, Guid definitionId, out object data);

        byte[] Serialize(object data, Guid definitionId);
    }
}
