/*
 * Pairs a calculation definition with the variant it is run for; both values are set once by the
 * constructor and are read-only from outside.
 */
namespace Gardavik.Elements.PluginHost
{
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.Plugin.Framework;

    public class CalculationActivation
    {
        public CalculationActivation(CalculationDefinitionBase calculationDefinition, Variant variant)
        {
            Variant = variant;
            CalculationDefinition = calculationDefinition;
        }

        public CalculationDefinitionBase CalculationDefinition { get; private set; }

        public Variant Variant { get; private set; }
    }
}
