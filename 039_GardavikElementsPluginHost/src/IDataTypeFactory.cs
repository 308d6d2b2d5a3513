/*
 * Contract for a factory tied to one target type. It reports that type's coupling and editability,
 * takes a table configuration, creates data factories and maps member descriptors to definitions.
 * TDefinition is contravariant, so a factory for a base definition type also serves where one for
 * a derived type is expected.
 */
using System;
using System.ComponentModel;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
    public interface IDataTypeFactory<in TDefinition> : INotifyPropertyChanged, ICollectionObserverHandler<TDefinition>
    {
        Type TargetType { get; }

        CouplingSpecification CouplingSpecification { get; }

        bool TargetTypeIsEditable { get; }

        bool TargetTypeIsNested { get; }

        void SetTableConfiguration(TableConfiguration tableConfiguration);

        IDataFactory CreateDataFactory();

        bool TryGetAssociatedMemberDefinition(MemberDescriptor memberDescriptor, out MemberDefinition memberDefinition);

        bool IsNested(string propertyName);
    }
}
