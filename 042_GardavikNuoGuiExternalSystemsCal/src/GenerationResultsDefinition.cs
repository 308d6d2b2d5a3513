/*
 * Defines a hidden result definition coupled to the module's GenerationGroupDefinition, and the
 * serializable GenerationData record behind it, which holds two flags for heat and cold
 * generators. GenerationData writes a version number next to its fields and reads the fields back
 * only for a version it knows. Each flag is displayed through a conversion method that turns it
 * into a present or absent text from resources.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.HostPluginModule;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(false)]
    public class GenerationResultsDefinition : ResultDefinition<GenerationData>
    {
        public override Guid TypeId { get; } = new Guid("ED948144-F479-4BC4-A2F8-6C200DA25DE7");

        public GenerationResultsDefinition(ModuleBase module)
        {
            // GetOrCreateGroupDefinition ties this definition to the module's generation group
            // definition, and the coupling is built from that group.
            var generationGroupDefinition = module.GetOrCreateGroupDefinition<GenerationGroupDefinition>();

            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(generationGroupDefinition);
        }

        public override string Caption => Resources.ProjectGenerationCaption;

        public override CouplingSpecification CouplingSpecification { get; }
    }

    [Serializable]
    public class GenerationData : ISerializable
    {
        /// <summary>
        /// Written into every serialized stream under the key "_version". The deserializing
        /// constructor picks its loader by this number.
        /// </summary>
        private const int LatestVersion = 1;
        private readonly int _version;
        private const string NullDisplayText = "---";

        public GenerationData()
        { }

        protected GenerationData(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");
            // Only version 1 is recognized. Any other stored number loads no fields, which leaves
            // both flags at false.
            switch (_version)
            {
                case 1:
                    LoadLatestVersion(info);
                    break;
            }
            _version = LatestVersion;
        }

        private void LoadLatestVersion(SerializationInfo info)
        {
            // The keys are the field names taken through nameof, so they match what GetObjectData
            // writes. Renaming a field changes its key, and streams written under the old name no
            // longer line up.
            _hasHeatGenerator = info.GetBackingFieldValue<bool>(nameof(_hasHeatGenerator));
            _hasColdGenerator = info.GetBackingFieldValue<bool>(nameof(_hasColdGenerator));
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The version is written as a plain value. Both flags follow under the same nameof
            // keys that LoadLatestVersion reads.
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue(nameof(_hasHeatGenerator), _hasHeatGenerator);
            info.AddBackingFieldValue(nameof(_hasColdGenerator), _hasColdGenerator);
        }

        private bool _hasHeatGenerator;

        /// <summary>
        /// The shown text comes from ConvertHasHeatGeneratorToText, which is named through nameof
        /// so the link survives a rename. For example, true displays Resources.Present and false
        /// displays Resources.Absent.
        /// </summary>
        [Display(Name = "HasHeatGeneratorCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasHeatGeneratorToText))]
        public bool HasHeatGenerator
        {
            get { return _hasHeatGenerator; }
            set { _hasHeatGenerator = value; }
        }

        private string ConvertHasHeatGeneratorToText()
        {
            return ConvertBoolToPresenceText(HasHeatGenerator);
        }

        private bool _hasColdGenerator;

        /// <summary>
        /// Same pattern as HasHeatGenerator, with ConvertHasColdGeneratorToText supplying the
        /// displayed text.
        /// </summary>
        [Display(Name = "HasColdGeneratorCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        [DisplayValue(ConversionMethodName = nameof(ConvertHasColdGeneratorToText))]
        public bool HasColdGenerator
        {
            get { return _hasColdGenerator; }
            set { _hasColdGenerator = value; }
        }

        private string ConvertHasColdGeneratorToText()
        {
            return ConvertBoolToPresenceText(HasColdGenerator);
        }

        private static string ConvertBoolToText(bool boolean, string trueText, string falseText)
        {
            return boolean ? trueText : falseText;
        }

        /// <summary>
        /// Maps true to Resources.Present and false to Resources.Absent by way of
        /// ConvertBoolToText.
        /// </summary>
        private static string ConvertBoolToPresenceText(bool boolean)
        {
            return ConvertBoolToText(boolean, Resources.Present, Resources.Absent);
        }
    }
}
