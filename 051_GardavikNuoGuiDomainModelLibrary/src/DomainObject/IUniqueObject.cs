using System;

namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
    /// <summary>
    /// Domain object with internal unique id.
    /// </summary>
    public interface IUniqueObject
    {
        /// <summary>
        /// The internal unique id of a domain object.
        /// </summary>
        Guid ObjectId { get; }
    }
}
