/*
 * Presents a library generation item and its list of generators. The constructor binds the view to
 * the generation library of the view's input mode. Add, copy and delete each run as a single undo
 * step against the GenerationData of the current library item. The naming, preference and
 * validation methods act on the view's CurrentGenerator. A name is the localized generator type,
 * followed by " - " and a localized subtype when there is one. The subtype source depends on the
 * generator type and, for hot-water and combi generators, on the generation's system use.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class GenerationViewPresenter : PresenterBase
    {
        public GenerationViewPresenter(IGenerationView view)
            : base(view)
        {
            var lib = PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode);
            view.SetSource(lib.GenerationLibrary);
        }

        public DomainModel.ProjectModel.EmissionModel.Generator AddGenerator(DomainModel.ProjectModel.EmissionModel.GeneratorType generatorType)
        {
            // CreateGenerator and the naming run in one undo step; the generator is returned after
            // Commit, from inside the using block.
            using (UndoRedoManager.Instance.Start(GenerationViewPresenterResources.AddNewGenerator))
            {
                var generationData = GetLibraryItemData<DomainModel.ProjectModel.EmissionModel.GenerationData>();
                DomainModel.ProjectModel.EmissionModel.Generator generator = generationData.CreateGenerator(generatorType);
                GenerateGeneratorName(generator);

                UndoRedoManager.Instance.Commit();

                return generator;
            }
        }

        public DomainModel.ProjectModel.EmissionModel.Generator CopyGenerator()
        {
            using (UndoRedoManager.Instance.Start(GenerationViewPresenterResources.CopyGenerator))
            {
                // The view's CurrentGenerator is duplicated with DomainCopy, and the copy, not the
                // original, is added to the current item's generation data and returned.
                var copy = ((IGenerationView)View).CurrentGenerator.DomainCopy() as DomainModel.ProjectModel.EmissionModel.Generator;

                var generationData = GetLibraryItemData<DomainModel.ProjectModel.EmissionModel.GenerationData>();
                generationData.AddGenerator(copy);

                UndoRedoManager.Instance.Commit();

                return copy;
            }
        }

        public void DeleteGenerator()
        {
            using (UndoRedoManager.Instance.Start(GenerationViewPresenterResources.CopyGenerator))
            {
                var currGenerator = ((IGenerationView)View).CurrentGenerator;
                var generationData = GetLibraryItemData<DomainModel.ProjectModel.EmissionModel.GenerationData>();
                // Removes the generator selected in the view from the current item's generation
                // data inside one undo step.
                generationData.RemoveGenerator(currGenerator);

                UndoRedoManager.Instance.Commit();
            }
        }

        /// <summary>
        /// Re-applies the naming rule to every generator of the current item; unlike AddGenerator
        /// it opens no undo step of its own.
        /// </summary>
        public void GenerateGeneratorNames()
        {
            var generationData = GetLibraryItemData<DomainModel.ProjectModel.EmissionModel.GenerationData>();

            foreach (DomainModel.ProjectModel.EmissionModel.Generator generator in generationData.Generators)
            {
                GenerateGeneratorName(generator);
            }
        }

        public void GenerateCurrentGeneratorName()
        {
            DomainModel.ProjectModel.EmissionModel.Generator currGenerator = ((IGenerationView)View).CurrentGenerator;
            GenerateGeneratorName(currGenerator);
        }

        public void GenerateGeneratorName(DomainModel.ProjectModel.EmissionModel.Generator generator)
        {
            // A null generator, as when nothing is selected in the view, is ignored.
            if (generator == null)
            {
                return;
            }

            string name = ResourceEnumConverter.ConvertToString(generator.Type);
            string subtypeName = SubTypeAsString(generator);

            // For example, a heat generator whose subtype has a text becomes "<type text> -
            // <subtype text>", while a null or empty subtype text leaves just the type text.
            generator.Name = string.IsNullOrEmpty(subtypeName) ? name : string.Format("{0} - {1}", name, subtypeName);
        }

        private static string SubTypeAsString(DomainModel.ProjectModel.EmissionModel.Generator generator)
        {
            string subtypeName;
            // Each generator type reads its subtype from its own data object; a type not listed
            // here raises ArgumentOutOfRangeException, which also stops GenerateGeneratorName.
            switch (generator.Type)
            {
                case DomainModel.ProjectModel.EmissionModel.GeneratorType.HeatGenerator:
                    subtypeName = ResourceEnumConverter.ConvertToString(generator.HeatGeneratorData.Subtype);
                    break;
                case DomainModel.ProjectModel.EmissionModel.GeneratorType.ColdGenerator:
                    subtypeName = ResourceEnumConverter.ConvertToString(generator.ColdGeneratorData.Subtype);
                    break;
                case DomainModel.ProjectModel.EmissionModel.GeneratorType.DomesticHotWaterGenerator:
                    subtypeName = SubTypeDhwGeneratorAsString(generator);
                    break;
                case DomainModel.ProjectModel.EmissionModel.GeneratorType.CombiHeatGenerator:
                    subtypeName = SubTypeCombiGeneratorAsString(generator);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return subtypeName;
        }

        private static string SubTypeCombiGeneratorAsString(DomainModel.ProjectModel.EmissionModel.Generator generator)
        {
            string subtypeName;
            // Combi generators keep separate subtypes for individual and collective use, picked by
            // the system use of the generation the generator belongs to; any other system-use
            // value throws.
            switch (generator.Generation.SystemUse)
            {
                case DomainModel.ProjectModel.EmissionModel.SystemIntegrationType.Individual:
                    subtypeName = ResourceEnumConverter.ConvertToString(generator.CombiHeatGeneratorData.SubtypeIndividual);
                    break;
                case DomainModel.ProjectModel.EmissionModel.SystemIntegrationType.Collective:
                    subtypeName = ResourceEnumConverter.ConvertToString(generator.CombiHeatGeneratorData.SubtypeCollective);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return subtypeName;
        }

        private static string SubTypeDhwGeneratorAsString(DomainModel.ProjectModel.EmissionModel.Generator generator)
        {
            string subtypeName;
            // Same choice as for combi generators, but read from the domestic hot water data.
            switch (generator.Generation.SystemUse)
            {
                case DomainModel.ProjectModel.EmissionModel.SystemIntegrationType.Individual:
                    subtypeName = ResourceEnumConverter.ConvertToString(generator.DomesticHotWaterGeneratorData.SubtypeIndividual);
                    break;
                case DomainModel.ProjectModel.EmissionModel.SystemIntegrationType.Collective:
                    subtypeName = ResourceEnumConverter.ConvertToString(generator.DomesticHotWaterGeneratorData.SubtypeCollective);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return subtypeName;
        }

        public void IsPreferentGeneratorChecked()
        {
            // Copies the generation data's preference flag for the selected generator into the
            // view; with no selection the view's flag is left unchanged.
            DomainModel.ProjectModel.EmissionModel.Generator generatorModel = ((IGenerationView)View).CurrentGenerator;

            if (generatorModel != null)
            {
                var generationData = GetLibraryItemData<DomainModel.ProjectModel.EmissionModel.GenerationData>();
                ((IGenerationView)View).IsPreferentGenerator = generationData.IsPreferentGenerator(generatorModel);
            }
        }

        public void PreferentGeneratorChanged()
        {
            // Only a checked box is written back, by calling SetPreferentGenerator with true for
            // the selected generator; unchecking changes nothing in the data.
            if (((IGenerationView)View).IsPreferentGenerator)
            {
                DomainModel.ProjectModel.EmissionModel.Generator generatorModel = ((IGenerationView)View).CurrentGenerator;

                if (generatorModel != null)
                {
                    var generationData = GetLibraryItemData<DomainModel.ProjectModel.EmissionModel.GenerationData>();
                    generationData.SetPreferentGenerator(generatorModel, true);
                }
            }
        }

        /// <summary>
        /// Returns whether a view property of the selected generator is valid. Only two cases
        /// consult the model: "Subtype" on a cold generator and "SubtypeCollective" on a collective
        /// hot-water generator. Every other property, every other listed type and a missing
        /// selection all count as valid, while an unlisted type or system use throws.
        /// </summary>
        public bool IsValid(string propertyName)
        {
            DomainModel.ProjectModel.EmissionModel.Generator generatorModel = ((IGenerationView)View).CurrentGenerator;

            if (generatorModel != null)
            {
                switch (generatorModel.Type)
                {
                    case DomainModel.ProjectModel.EmissionModel.GeneratorType.HeatGenerator:
                        return true;
                    case DomainModel.ProjectModel.EmissionModel.GeneratorType.ColdGenerator:
                        if (propertyName == "Subtype")
                        {
                            return generatorModel.ColdGeneratorData.IsValid(propertyName);
                        }
                        return true;
                    case DomainModel.ProjectModel.EmissionModel.GeneratorType.DomesticHotWaterGenerator:
                        switch (generatorModel.Generation.SystemUse)
                        {
                            case DomainModel.ProjectModel.EmissionModel.SystemIntegrationType.Individual:
                                return true;
                            case DomainModel.ProjectModel.EmissionModel.SystemIntegrationType.Collective:
                                if (propertyName == "SubtypeCollective")
                                {
                                    return generatorModel.DomesticHotWaterGeneratorData.IsValid(propertyName);
                                }
                                return true;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    case DomainModel.ProjectModel.EmissionModel.GeneratorType.CombiHeatGenerator:
                        return true;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
            return true;
        }
    }
}
