/*
 * Describes a result by its Guid type identifier, a display caption and a coupling specification.
 */
using System;

namespace Gardavik.Plugin.Framework
{
    public interface IResultDefinition
    {
        Guid TypeId { get; }

        string Caption { get; }

        CouplingSpecification CouplingSpecification { get; }
    }
}
