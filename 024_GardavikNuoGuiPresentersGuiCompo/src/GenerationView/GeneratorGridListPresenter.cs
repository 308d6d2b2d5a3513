using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    public class GeneratorGridListPresenter : GridListPresenterBase<Generator>
    {
        private readonly UndoRedoArea _undoRedoArea;
        private bool _disposed;
        private const string AddGeneratorHeat = "GeneratorHeat";
        private const string AddGeneratorCold = "GeneratorCold";
        private const string AddGeneratorDhw = "GeneratorDhw";
        private const string AddGeneratorCombi = "GeneratorCombi";
        private const string SetPreferentGeneratorKey = "SetPreferentGenerator";

        #region Constructor / Properties

        public GeneratorGridListPresenter(IGeneratorGridListView view, UndoRedoArea undoRedoArea) : base(view)
        {
            _undoRedoArea = undoRedoArea;
            InitializeGridList();
        }

        private IGeneratorGridListView View => (IGeneratorGridListView)base.View;

        #endregion


        #region Override methods

        public override void InitView()
        {
            base.InitView();
            CheckEnabledGridListButtons();
            SubscribeToExternalEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                UnsubscribeFromExternalEvents();
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Initialize grid state and buttons

        private void InitializeGridList()
        {
            StandardButtonVisible = StandardButton.Copy | StandardButton.Delete;
            StandardButtonHandlingExternally = StandardButton.Copy | StandardButton.Delete;

            CreateButtonToStandardToolbar(AddGeneratorHeat, GeneratorGridListPresenterResources.AddGeneratorHeat, GeneratorGridListPresenterResources.GenHeatingAdd.ToBitmap(), AddGeneratorHeatRequested, 0, false);
            CreateButtonToStandardToolbar(AddGeneratorCold, GeneratorGridListPresenterResources.AddGeneratorCold, GeneratorGridListPresenterResources.GenCoolingAdd.ToBitmap(), AddGeneratorColdRequested, 1, false);
            CreateButtonToStandardToolbar(AddGeneratorDhw, GeneratorGridListPresenterResources.AddGeneratorDhw, GeneratorGridListPresenterResources.GenDHWadd.ToBitmap(), AddGeneratorDhwRequested, 2, false);
            CreateButtonToStandardToolbar(AddGeneratorCombi, GeneratorGridListPresenterResources.AddGeneratorCombi, GeneratorGridListPresenterResources.GenHeatingDHWadd.ToBitmap(), AddGeneratorCombiRequested, 3, false);
            CreateButtonToStandardToolbar(SetPreferentGeneratorKey, GeneratorGridListPresenterResources.SetPreferentGenerator, GeneratorGridListPresenterResources.Default.ToBitmap(), SetPreferentGeneratorRequested, -1, false);
        }

        #endregion


        #region Add generator events

        internal void AddGeneratorHeatRequested()
        {
            AddGenerator(GeneratorType.HeatGenerator);
        }

        internal void AddGeneratorColdRequested()
        {
            AddGenerator(GeneratorType.ColdGenerator);
        }

        internal void AddGeneratorDhwRequested()
        {
            AddGenerator(GeneratorType.DomesticHotWaterGenerator);
        }

        internal void AddGeneratorCombiRequested()
        {
            AddGenerator(GeneratorType.CombiHeatGenerator);
        }

        internal void SetPreferentGeneratorRequested()
        {
            SetPreferentGenerator(View.GetActiveItem());
        }

        #endregion

        #region Grid events

        private void GeneratorCopyItemsRequested(object sender, ObjectsEventArgs e)
        {
            CopyGenerator();
        }

        private void GeneratorDeleteItemsRequested(object sender, ObjectsEventArgs e)
        {
            DeleteGenerator();
        }

        #endregion


        #region Create, copy and delete generator

        private void AddGenerator(GeneratorType generatorType)
        {
            string undoRedoString;

            switch (generatorType)
            {
                case GeneratorType.HeatGenerator:
                    undoRedoString = GeneratorGridListPresenterResources.AddGeneratorHeat;
                    break;
                case GeneratorType.ColdGenerator:
                    undoRedoString = GeneratorGridListPresenterResources.AddGeneratorCold;
                    break;
                case GeneratorType.DomesticHotWaterGenerator:
                    undoRedoString = GeneratorGridListPresenterResources.AddGeneratorDhw;
                    break;
                case GeneratorType.CombiHeatGenerator:
                    undoRedoString = GeneratorGridListPresenterResources.AddGeneratorCombi;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("generatorType");
            }

            using (_undoRedoArea.Start(undoRedoString))
            {
                View.GenerationData.CreateGenerator(generatorType);
                _undoRedoArea.Commit();
                CheckEnabledGridListButtons();
                View.ReInitializeRows();
            }
        }

        private void CopyGenerator()
        {
            using (_undoRedoArea.Start(GeneratorGridListPresenterResources.CopyGenerator))
            {
                var selectedObjects = View.GetSelectedItems().ToList();
                var generationData = View.GenerationData;
                foreach (var generator in selectedObjects)
                {
                    if (generator.DomainCopy() is Generator generatorCopy)
                    {
                        generationData.AddGenerator(generatorCopy);
                    }
                }
                _undoRedoArea.Commit();
            }
        }

        private void DeleteGenerator()
        {
            using (_undoRedoArea.Start(GeneratorGridListPresenterResources.DeleteGenerator))
            {
                var selectedObjects = View.GetSelectedItems().ToList();
                var generationData = View.GenerationData;
                foreach (var generator in selectedObjects)
                {
                    generationData.RemoveGenerator(generator);
                }
                _undoRedoArea.Commit();
                CheckEnabledGridListButtons();
                View.ReInitializeRows();
            }
        }

        private void SetPreferentGenerator(Generator generator)
        {
            using (_undoRedoArea.Start(GeneratorGridListPresenterResources.SetPreferentGenerator))
            {
                View.GenerationData.SetPreferentGenerator(generator, true);
                _undoRedoArea.Commit();
                View.ReInitializeRows();
            }
        }

        #endregion


        #region Undo/Redo events

        internal void UndoRedoAreaCommandDone(object sender, CommandDoneEventArgs e)
        {
            switch (e.CommandType)
            {
                case CommandType.Commit:
                    return;
                case CommandType.Undo:
                case CommandType.Redo:
                    CheckEnabledGridListButtons();
                    View.ReInitializeRows();
                    return;
                default:
                    throw new ArgumentOutOfRangeException("CommandType");
            }
        }

        #endregion


        #region Event Subscription

        private void SubscribeToExternalEvents()
        {
            _undoRedoArea.CommandDone += UndoRedoAreaCommandDone;
            View.CopyItemsRequested += GeneratorCopyItemsRequested;
            View.DeleteItemsRequested += GeneratorDeleteItemsRequested;
        }

        private void UnsubscribeFromExternalEvents()
        {
            _undoRedoArea.CommandDone -= UndoRedoAreaCommandDone;
            View.CopyItemsRequested -= GeneratorCopyItemsRequested;
            View.DeleteItemsRequested -= GeneratorDeleteItemsRequested;
        }

        #endregion


        #region Gridlist button state

        internal void CheckEnabledGridListButtons()
        {
            var generationData = View.GenerationData;

            if (generationData != null && generationData.Generators.Any())
            {
                StandardButtonEnabled |= StandardButton.Copy;
                StandardButtonEnabled |= StandardButton.Delete;
                EnableButtonRange(new List<string>(new[] { SetPreferentGeneratorKey }));
            }
            else
            {
                StandardButtonEnabled &= ~StandardButton.Copy;
                StandardButtonEnabled &= ~StandardButton.Delete;
                DisableButtonRange(new List<string>(new[] { SetPreferentGeneratorKey }));
            }
        }

        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class GeneratorGridListPresenterResources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GeneratorGridListPresenterResources()
        {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.GenerationView.GeneratorGridListPresenterResources", typeof(GeneratorGridListPresenterResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string AddGeneratorCold
        {
            get
            {
                return ResourceManager.GetString("AddGeneratorCold", resourceCulture);
            }
        }

        internal static string AddGeneratorCombi
        {
            get
            {
                return ResourceManager.GetString("AddGeneratorCombi", resourceCulture);
            }
        }

        internal static string AddGeneratorDhw
        {
            get
            {
                return ResourceManager.GetString("AddGeneratorDhw", resourceCulture);
            }
        }

        internal static string AddGeneratorHeat
        {
            get
            {
                return ResourceManager.GetString("AddGeneratorHeat", resourceCulture);
            }
        }

        internal static string ColdLabel
        {
            get
            {
                return ResourceManager.GetString("ColdLabel", resourceCulture);
            }
        }

        internal static string CombiLabel
        {
            get
            {
                return ResourceManager.GetString("CombiLabel", resourceCulture);
            }
        }

        internal static string CopyGenerator
        {
            get
            {
                return ResourceManager.GetString("CopyGenerator", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon Default
        {
            get
            {
                object obj = ResourceManager.GetObject("Default", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string DeleteGenerator
        {
            get
            {
                return ResourceManager.GetString("DeleteGenerator", resourceCulture);
            }
        }

        internal static string DhwLabel
        {
            get
            {
                return ResourceManager.GetString("DhwLabel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon GenCoolingAdd
        {
            get
            {
                object obj = ResourceManager.GetObject("GenCoolingAdd", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon GenDHWadd
        {
            get
            {
                object obj = ResourceManager.GetObject("GenDHWadd", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon GenHeatingAdd
        {
            get
            {
                object obj = ResourceManager.GetObject("GenHeatingAdd", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon similar to (Icon).
        /// </summary>
        internal static System.Drawing.Icon GenHeatingDHWadd
        {
            get
            {
                object obj = ResourceManager.GetObject("GenHeatingDHWadd", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static string HeatLabel
        {
            get
            {
                return ResourceManager.GetString("HeatLabel", resourceCulture);
            }
        }

        internal static string SetPreferentGenerator
        {
            get
            {
                return ResourceManager.GetString("SetPreferentGenerator", resourceCulture);
            }
        }
    }
}
