using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JetBrains.Annotations;
using Gardavik.Elements.Diagnostics;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
  /// <summary>
  /// Filter the <see cref="IDataDefinition"/> contained in the <see cref="ModuleBase"/>.
  /// </summary>
  public class DataDefinitionFilter : DefinitionFilter<DataDefinitionBase, ModuleBase>
  {
    /// <summary>
    /// Creates an instance for a plugin of the specified type.
    /// </summary>
    /// <param name="activeModules">List of <see cref="ModuleBase"/>.</param>
    public DataDefinitionFilter([NotNull] ReadOnlyObservableCollection<ModuleBase> activeModules)
      : base(activeModules)
    {
    }

    /// <summary>
    /// Parameterless constructor needed for mocking when using Moq.
    /// </summary>
    protected DataDefinitionFilter()
      : base(null)
    {
    }

    /// <summary>
    /// Gets all <see cref="IDataDefinition"/> contained in the <see cref="ModuleBase"/>.
    /// </summary>
    /// <param name="container">Container which contains the definitions of the module.
    /// Is expected to be of the type of <see cref="ContainerType"/>.</param>
    /// <exception cref="ArgumentException"> there are multiple definitions with the same id.</exception>
    protected internal override ICollection<DataDefinitionBase> GetContainerDefinitions(ModuleBase container)
    {
      if (container == null)
      {
        throw new ArgumentNullException("container");
      }

      // Aspect definitions come first, then results, then settings. A null collection on the
      // module throws ArgumentNullException from Concat.
      return container.AspectDefinitions.Cast<DataDefinitionBase>()
        .Concat(container.ResultDefinitions)
        .Concat(container.SettingsDefinitions)
        .ToArray();
    }

    /// <summary>
    /// Validates if the specified <paramref name="definition"/> can be used in multiple plugins.
    /// </summary>
    /// <param name="definition">the definition.</param>
    /// <param name="containers">the plugins, where the definition is used in.</param>
    protected internal override void ValidateMultipleUse(DataDefinitionBase definition, Collection<ModuleBase> containers)
    {
      if (containers == null)
      {
        throw new ArgumentNullException("containers");
      }

      // Only result definitions are rejected when shared; aspect and settings definitions may
      // appear in several modules. The message reads containers[0] and containers[1], so it
      // expects at least two modules.
      if (definition is ResultDefinitionBase)
      {
        throw new DiagnosticException(ErrorKey.Configuration_ResultDefinitionMultipleUse, new[] { definition.Caption, containers[0].TypeName, containers[1].TypeName });
      }
    }

    /// <summary> Finds the definition based on its type id. </summary>
    /// <param name="definitionId"> Type id of the definition to find. </param>
    public virtual DataDefinitionBase FindDataDefinition(Guid definitionId)
    {
      // SingleOrDefault returns null when nothing matches and throws InvalidOperationException if
      // two definitions share the id.
      return Definitions.SingleOrDefault(definition => definition.TypeId == definitionId);
    }

    /// <summary> Finds the definition based on its runtime type. </summary>
    /// <param name="dataType"> Runtime type of the definition to find. </param>
    public virtual DataDefinitionBase FindDataDefinition(Type dataType)
    {
      // The definition whose DataType is exactly dataType is preferred; otherwise a match is any
      // definition whose DataType can be assigned to dataType, including subclasses, so a base type
      // shared by several definitions throws. A null dataType throws NullReferenceException as
      // soon as a definition is checked.
      return Definitions.FirstOrDefault(definition => definition.DataType == dataType)
        ?? Definitions.SingleOrDefault(definition => dataType.IsAssignableFrom(definition.DataType));
    }
  }
}
