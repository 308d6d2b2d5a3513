/*
 * Shared DomainObject base for the envelope element groups, adding no members.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel
{
    [Serializable]
    public class EnvelopeElements : DomainObject
    {
    }
}
