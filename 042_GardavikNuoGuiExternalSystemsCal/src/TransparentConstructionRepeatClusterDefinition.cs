/*
 * Defines a repeat cluster that renders one block per transparent construction from the supplied
 * delegate, coupled at construction level. Each block stacks the transparent construction value
 * list, an input text, an output text and the explanation value list also used by the layered
 * construction cluster. The two value lists are requested from the module through factories, while
 * the two texts are built new. The cluster adds itself to the module's ClusterDefinitions and,
 * unlike the layered cluster, supplies no per-construction heading.
 */
using System;
using System.Collections.Generic;
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.Presenters.Library.Annotations;
    using Gardavik.Plugin.Framework;
    using VisibleAttribute = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;

    /// <summary>
    /// Class TransparentConstructionRepeatClusterDefinition.
    /// Implements the <see cref="Gardavik.Plugin.Framework.RepeatClusterDefinitionBase" />
    /// </summary>
    /// <seealso cref="Gardavik.Plugin.Framework.RepeatClusterDefinitionBase" />
    [VisibleAttribute(false)]
    public class TransparentConstructionRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        public override Guid TypeId { get; } = new Guid("21A122DE-D3C9-49A4-822A-4B2684949930");
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);

        #region Constructors

        public TransparentConstructionRepeatClusterDefinition([NotNullAttribute] ModuleBase module, Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc)
            : base(constructionsFunc)
        {
            // Runs after the base constructor has taken constructionsFunc; a null module stops
            // construction before any definition is requested.
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            TransparentConstructionValueListDefinition monLayCon = module.GetOrCreateTableDefinition(() => new TransparentConstructionValueListDefinition(module));
            TransparentConstructionInputTextDefinition transparentConstructionInputTextDefinition = new TransparentConstructionInputTextDefinition();
            // The output text needs the module, the input text does not.
            TransparentConstructionOutputTextDefinition transparentConstructionOutputTextDefinition = new TransparentConstructionOutputTextDefinition(module);
            ConstructionExplanationValueListDefinition expList = module.GetOrCreateTableDefinition(() => new ConstructionExplanationValueListDefinition(module));

            ClusterLayer cluLay0 = new ClusterLayer(ClusterLayerOrdering.Column);
            ClusterItem = cluLay0;
            cluLay0.Items.Add(new ClusterContent(monLayCon));
            cluLay0.Items.Add(new ClusterContent(transparentConstructionInputTextDefinition));
            cluLay0.Items.Add(new ClusterContent(transparentConstructionOutputTextDefinition));
            cluLay0.Items.Add(new ClusterContent(expList));

            // Each instance adds itself. ConstructionClusterDefinition builds a new one every time
            // it is constructed, so one module can collect several entries.
            module.ClusterDefinitions.Add(this);
        }

        #endregion Constructors

        #region Public Properties

        public override string Caption => Properties.Resources.TransparentConstructionsCaption;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Returns false with a null definition, so no heading appears above each window
        /// construction.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = null;
            return false;
        }

        #endregion Public Methods
    }
}
