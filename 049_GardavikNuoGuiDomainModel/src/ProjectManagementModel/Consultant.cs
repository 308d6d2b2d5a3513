/*
 * A Company subclass with no members of its own, serialized exactly like Company.
 */
using System;
using System.Xml.Serialization;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    [Serializable]
    public class Consultant : Company
    {
    }
}
