/*
 * Defines a repeat cluster that renders one block per construction from the supplied delegate,
 * coupled at construction level. Each block stacks the layer table, the PCM layer table, the
 * opaque finish text and the explanation value list. ConstructionHeaderTextDefinition heads each
 * block with the construction name. The three tables are requested from the module through
 * factories, while the header and finish text are new per instance. The constructor also adds the
 * cluster to the module's ClusterDefinitions.
 */
using System;
using System.Collections.Generic;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;
using LayoutAttribute = Gardavik.ComponentModel.DataAnnotations.LayoutAttribute;
using VisibleAttribute = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [VisibleAttribute(false)]
    [LayoutAttribute(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class LayeredConstructionRepeatClusterDefinition : RepeatClusterDefinitionBase
    {
        /// <summary>
        /// Created once in the constructor and returned by TryGetDataContainerHeadingDefinition for
        /// every repetition.
        /// </summary>
        private readonly ConstructionHeaderTextDefinition _constructionHeaderTextDefinition;
        public override Guid TypeId { get; } = new Guid("C9235BCC-9689-4CBE-A27D-C832E61C415D");
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);

        #region Constructors

        public LayeredConstructionRepeatClusterDefinition([NotNullAttribute] ModuleBase module, Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc)
            : base(constructionsFunc)
        {
            // The base constructor has already received constructionsFunc before this check runs.
            if (module == null)
            {
                throw new ArgumentNullException(nameof(module));
            }

            _constructionHeaderTextDefinition = new ConstructionHeaderTextDefinition();
            ConstructionLayerTableDefinition constructionLayerTableDefinition = module.GetOrCreateTableDefinition(() => new ConstructionLayerTableDefinition(module));
            PcmLayerTableDefinition pcmLayerTableDefinition = module.GetOrCreateTableDefinition(() => new PcmLayerTableDefinition(module));
            OpaqueConstructionFinishTextDefinition opaqueConstructionFinishTextDefinition = new OpaqueConstructionFinishTextDefinition(module);
            ConstructionExplanationValueListDefinition constructionExplanationValueListDefinition =
                module.GetOrCreateTableDefinition(() => new ConstructionExplanationValueListDefinition(module));

            // Assigning the layer before filling it works because ClusterItem refers to the same
            // object the items are added to.
            ClusterLayer cluLay0 = new ClusterLayer(ClusterLayerOrdering.Column);
            ClusterItem = cluLay0;
            cluLay0.Items.Add(new ClusterContent(constructionLayerTableDefinition));
            cluLay0.Items.Add(new ClusterContent(pcmLayerTableDefinition));
            cluLay0.Items.Add(new ClusterContent(opaqueConstructionFinishTextDefinition));
            cluLay0.Items.Add(new ClusterContent(constructionExplanationValueListDefinition));

            // Each instance adds itself, so creating this cluster twice for one module leaves two
            // entries.
            module.ClusterDefinitions.Add(this);
        }

        #endregion Constructors

        #region Public Properties

        public override string Caption => Properties.Resources.LayeredConstructionRepeatClusterCaption;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Returns true so each repeated construction gets the name heading.
        /// TransparentConstructionRepeatClusterDefinition returns false instead and shows no
        /// heading.
        /// </summary>
        public override bool TryGetDataContainerHeadingDefinition(out FormattedTextDefinitionBase definition)
        {
            definition = _constructionHeaderTextDefinition;
            return true;
        }

        #endregion Public Methods
    }
}
