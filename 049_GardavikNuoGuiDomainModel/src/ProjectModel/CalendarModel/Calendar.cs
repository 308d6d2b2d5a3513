/*
 * Declares the serializable calendar library item, whose contents live in a CalendarData
 * container; the class adds no members of its own.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Aspects;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel {
    [Serializable]
    [TypeName(Name = "Calendar", ResourceType = typeof(Properties.PublicResources))]
    public class Calendar : LibraryItem<CalendarData> {
    }
}
