using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    public class WordReportOutputPresenter : Presenter<IWordReportOutputView>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WordReportOutputPresenter));

        private readonly EventAggregator _eventAggregator;
        private readonly PluginModuleInfoContainer _moduleInfoContainer;
        private readonly ProjectVersion _projectVersion;
        private readonly IImageProducerFactory _imageProducerFactory;
        private readonly ReportResultContainerFacade _reportResultContainerFacade;
        private readonly UndoRedoArea _undoRedoArea;

        private bool _disposed;
        private bool _isViewInitialized;
        private string _rtfReport;
        
        private const string ElementsLogoKey  = "gardavik_elements.png";
        private const string HeaderLogoKey  = "gardavik_header.png";
        private const string ConsultantLogoKey = "LogoAdviseur.png";
        private const string PrincipalLogoKey = "LogoOpdrachtgever.png";
        private const string ProjectImage1Key = "Tekening.png";
        private const string ProjectImage2Key = "Tekening2.png";
        private const string ProjectImage3Key = "Tekening3.png";

        internal class ImageData
        {
            public ImageData(ImageFormat imageFormat, float maxWidth, float maxHeight)
            {
                ImageFormat = imageFormat;
                MaxWidth = maxWidth;
                MaxHeight = maxHeight;
            }

            public ImageFormat ImageFormat { get; }

            public float MaxWidth { get; }

            public float MaxHeight { get; }
        }

        private readonly Dictionary<string, ImageData> _imageDataDictionary = new Dictionary<string, ImageData>
        {
            {ConsultantLogoKey, new ImageData(System.Drawing.Imaging.ImageFormat.Png, 1.969f, 0.787f)},
            {PrincipalLogoKey, new ImageData(System.Drawing.Imaging.ImageFormat.Png, 1.969f, 0.787f)},
            {ProjectImage1Key, new ImageData(System.Drawing.Imaging.ImageFormat.Png, 7.087f, 3.937f)},
            {ProjectImage2Key, new ImageData(System.Drawing.Imaging.ImageFormat.Png, 7.087f, 3.937f)},
            {ProjectImage3Key, new ImageData(System.Drawing.Imaging.ImageFormat.Png, 7.087f, 3.937f)}
        };

        private string _xmlReport;

        public WordReportOutputPresenter(IWordReportOutputView view,
            EventAggregator eventAggregator, PluginModuleInfoContainer moduleInfoContainer,
            ProjectVersion projectVersion, IImageProducerFactory imageProducerFactory,
            ReportResultContainerFacade reportResultContainerFacade, UndoRedoArea undoRedoArea)
            : base(view)
        {
            _eventAggregator = eventAggregator;
            _moduleInfoContainer = moduleInfoContainer;
            _projectVersion = projectVersion;
            _imageProducerFactory = imageProducerFactory;
            _reportResultContainerFacade = reportResultContainerFacade;
            _undoRedoArea = undoRedoArea;
        }

        public CalculationModuleType CalculationModuleType { get; internal set; }

        private string XmlReport
        {
            get => _xmlReport;
            set
            {
                if (_xmlReport != value)
                {
                    _xmlReport = value;
                    _rtfReport = null;
                }
            }
        }

        internal string ProjectName => _projectVersion != null ? _projectVersion.Name : string.Empty;

        internal string CalculationName
        {
            get
            {
                switch (CalculationModuleType)
                {
                    case CalculationModuleType.HeatLoss:
                        return TextReportOutputPresenterResources.HeatLossDocumentName;
                    case CalculationModuleType.CoolingNeed:
                        return TextReportOutputPresenterResources.CoolingNeedDocumentName;
                    case CalculationModuleType.BuildingSimulation:
                        return TextReportOutputPresenterResources.BuildingSimulationDocumentName;
                    default:
                        throw new InvalidOperationException(
                            $@"Calculation type {CalculationModuleType} is not supported.");
                }
            }
        }

        private string DocumentName => ProjectName + " " + CalculationName;

        private static ApplicationSettings ApplicationSettings => ServiceLocator.Container.Resolve<ApplicationSettings>();

        private string XsltFile
        {
            get
            {
                bool completeInstead = View.ReportVersionComplete;
                switch (CalculationModuleType)
                {
                    case CalculationModuleType.HeatLoss:
                        return completeInstead
                            ? ApplicationSettings.HeatLossCalculationXsltForRtfReportComplete
                            : ApplicationSettings.HeatLossCalculationXsltForRtfReportBrief;
                    case CalculationModuleType.CoolingNeed:
                        return completeInstead
                            ? ApplicationSettings.CoolingNeedCalculationXsltForRtfReportComplete
                            : ApplicationSettings.CoolingNeedCalculationXsltForRtfReportBrief;
                    case CalculationModuleType.BuildingSimulation:
                        return completeInstead
                            ? ApplicationSettings.BuildingSimulationXsltForRtfReportComplete
                            : ApplicationSettings.BuildingSimulationXsltForRtfReportBrief;
                    default:
                        throw new InvalidOperationException(
                            $@"Calculation type {CalculationModuleType} is not supported.");
                }
            }
        }

        private string RtfReport => GetRtfReport(XmlReport);

        internal virtual string GetRtfReport(string xmlReport)
        {
            if (XmlReport == null)
            {
                _rtfReport = null;
            }
            else if (_rtfReport == null)
            {
                string reportFilesLocation = ApplicationSettings.ReportFiles;
                string tempImageDirectory = Path.Combine(ApplicationSettings.TempLocation, "Images");
                Directory.CreateDirectory(tempImageDirectory);
                string xsltFileName = Path.Combine(reportFilesLocation, XsltFile);
                _rtfReport = GetRtfTextFromXml(xmlReport, xsltFileName, tempImageDirectory);
            }
            return _rtfReport;
        }

        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_isViewInitialized)
                throw new InvalidOperationException("This object is already initialized.");
            SubscribeToExternalEvents();
            _isViewInitialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        public void ClearAndShowNewReport()
        {
            if (XmlReport != null)
            {
                _rtfReport = null;
                View.ShowDocument(RtfReport);
            }
        }

        public void ExportToDocument()
        {
            string fileName = View.GetDocumentFilePathForSaving(DocumentName, _projectVersion.CurrentVariant.Name);
            if (!string.IsNullOrEmpty(fileName))
            {
                SaveDocument(fileName);
            }
        }

        public void PrintDocument()
        {

            View.PrintDocument(DocumentName);
        }

        private void SubscribeToExternalEvents()
        {
            _eventAggregator.GetEvent<OpeningReportOutputEvent>().Subscribe(OnOpeningReportOutput);
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(OnCurrentVariantChanged);
        }

        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<OpeningReportOutputEvent>().Unsubscribe(OnOpeningReportOutput);
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(OnCurrentVariantChanged);
        }

        private void OnOpeningReportOutput(OpeningReportOutputEventArgs moduleResultsEventArgs)
        {
            if (CalculationModuleType == CalculationModuleType.Unknown)
            {
                CalculationModuleType = moduleResultsEventArgs.CalculationModuleType;
                View.InitializeUserControlSettings();
                ShowReport();
                View.SetTitleMdiChild(WordReportOutputPresenterResources.Report + " " + moduleResultsEventArgs.Title);
                View.ReportVersionVisible = true;
            }
        }

        private void OnCurrentVariantChanged(VariantChange variantChange)
        {
            if (CalculationModuleType != CalculationModuleType.Unknown)
            {
                ShowReport();
            }
        }

        private void ShowReport()
        {
            Guid moduleId;
            _moduleInfoContainer.TryGetNativeModuleId(CalculationModuleType, out moduleId);

            using (_undoRedoArea.StartInvisible(Resources.UndoRedoCommand_GetProjectResults))
            {
                ReportResultsBase reportResults = GetReportResults(moduleId);
                XmlReport = reportResults?.XmlReport;
                _undoRedoArea.Commit();
            }

            View.ShowDocument(RtfReport);
        }

        private ReportResultsBase GetReportResults(Guid moduleId)
        {
            return _reportResultContainerFacade.GetReportResultData(moduleId);
        }


        private string GetRtfTextFromXml(string xmlText, string xsltFileName, string imageDirectory)
        {
            var textBuilder = new StringBuilder();
            if (!string.IsNullOrEmpty(xmlText))
            {
                try
                {
                    string xsltText = File.ReadAllText(xsltFileName);
                    xsltText = PreprocessXslt(xsltText);
                    var xslt = new XslCompiledTransform();
                    using (var stringReader = new StringReader(xsltText))
                    {
                        using (var xsltReader = XmlReader.Create(stringReader))
                        {
                            xslt.Load(xsltReader);
                        }
                    }
                    using (var stringReader = new StringReader(xmlText))
                    {
                        using (var stringWriter = new StringWriter())
                        {
                            using (XmlReader xmlReader = XmlReader.Create(stringReader))
                            {
                                xslt.Transform(xmlReader, null, stringWriter);
                                textBuilder = stringWriter.GetStringBuilder();
                            }
                        }
                    }

                    ReplaceMacros(textBuilder, imageDirectory);
                    SaveConsultantLogo(imageDirectory);
                    SavePrincipalLogo(imageDirectory);
                    SaveProjectImages(imageDirectory);
                }
                catch (FileNotFoundException)
                {
                    textBuilder.Append(WordReportOutputPresenterResources.WordReportOutputPresenter_GetRtfTextFromXml_XsltNotFound);
                }
                catch (XsltException xsltException)
                {
                    textBuilder.Append(string.Format(WordReportOutputPresenterResources.WordReportOutputPresenter_GetRtfTextFromXml_XsltFormattingFailedFormat, 
                        xsltException.Message, xsltException.LineNumber, xsltException.LinePosition));
                }
                catch (XmlException xmlException)
                {
                    textBuilder.Append(string.Format(WordReportOutputPresenterResources.WordReportOutputPresenter_GetRtfTextFromXml_XmlContentIncorrectFormat,
                        xmlException.Message, xmlException.LineNumber, xmlException.LinePosition));
                }
                catch (OutOfMemoryException)
                {
                    textBuilder.Append(string.Format(WordReportOutputPresenterResources.WordReportOutputPresenter_GetRtfTextFromXml_OutOfMemory));
                }
            }
            return textBuilder.ToString();
        }

        private static string PreprocessXslt(string xsltText)
        {
            //NuoGui performance hack: without this replacement RichTextBox.Rtf = rtfResult will take minutes for an XmlReport with 30.000 rows.
            //The reason is that this property first selects all content, then sets the background color of the selection to 'default' and then finally replaces it with the content.
            //The performance issue is related to the color "\red236\green233\blue216" @ index 4 in the XSLT, which is the background color of the RichTextBox as well.
            //Replacing the color in the XSLT with white prevents the issue, because the XmlReport content will be white and the background is transparent.

            return xsltText.Replace(@"\red236\green233\blue216;", @"\red255\green255\blue255;");
        }
        
        private static void ReplaceMacros(StringBuilder rtfBuilder, string imageDirectory)
        {
            string reportFilesLocation = ApplicationSettings.ReportFiles;
            var filename = ElementsLogoKey;
            string fullPath = Path.Combine(reportFilesLocation, filename);
            ReplaceMacro(rtfBuilder, filename, fullPath);

            filename = HeaderLogoKey;
            fullPath = Path.Combine(reportFilesLocation, filename);
            ReplaceMacro(rtfBuilder, filename, fullPath);

            filename = ConsultantLogoKey;
            fullPath = Path.Combine(imageDirectory, filename);
            ReplaceMacro(rtfBuilder, filename, fullPath);

            filename = PrincipalLogoKey;
            fullPath = Path.Combine(imageDirectory, filename);
            ReplaceMacro(rtfBuilder, filename, fullPath);

            filename = ProjectImage1Key;
            fullPath = Path.Combine(imageDirectory, filename);
            ReplaceMacro(rtfBuilder, filename, fullPath);

            filename = ProjectImage2Key;
            fullPath = Path.Combine(imageDirectory, filename);
            ReplaceMacro(rtfBuilder, filename, fullPath);

            filename = ProjectImage3Key;
            fullPath = Path.Combine(imageDirectory, filename);
            ReplaceMacro(rtfBuilder, filename, fullPath);
        }
        
        internal static void ReplaceMacro(StringBuilder stringBuilder, string macroName, string macroValue)
        {
            if (stringBuilder != null)
            {
                //Replace single backslash with quadruple backslash because this is expected by the RTF control.
                var sanitizedMacroValue = macroValue.Replace("\\", "\\\\\\\\");
                stringBuilder.Replace(macroName, sanitizedMacroValue);
            }
        }

        
        private void SaveConsultantLogo(string directory)
        {
            Company consultant = _projectVersion.Project.ProjectData.Consultant;
            SaveImage(consultant.CompanyLogo, directory, ConsultantLogoKey, _imageDataDictionary[ConsultantLogoKey]);
        }
        
        private void SavePrincipalLogo(string directory)
        {
            Company principal = _projectVersion.Project.ProjectData.Principal;
            SaveImage(principal.CompanyLogo, directory, PrincipalLogoKey, _imageDataDictionary[PrincipalLogoKey]);
        }

      
        private void SaveProjectImages(string directory)
        {
            IImageProducer projectImageProducer = _imageProducerFactory.CreateProjectImageProducer();
         
            using (Image image = projectImageProducer.CreateImage(0, 0))
            {
                SaveImage(image, directory, ProjectImage1Key, _imageDataDictionary[ProjectImage1Key]);
            }
          
            ImageObject[] list = _imageProducerFactory.CreateProjectImagesProducer(null).CreateImageList(0, 0).ToArray();
            SaveProjectImage(directory, list, 0, ProjectImage2Key);
            SaveProjectImage(directory, list, 1, ProjectImage3Key);
         
            if (!projectImageProducer.ProducerHandlesImageDispose)
                DisposeImages(list);
        }

        private void SaveProjectImage(string directory, ImageObject[] media, int index, string key)
        {
            var image = media.Length > index
                ? media[index].Image
                : null;
            SaveImage(image, directory, key, _imageDataDictionary[key]);
        }

        internal static void SaveImage(Image image, string directory, string imageFileName, ImageData imageData)
        {
            ImageFormat imageFormat = imageData.ImageFormat;
            string imagePathAndFilename = Path.Combine(directory, imageFileName);

            if (image != null)
            {
                float currentImageWidthInInches = image.Width / image.HorizontalResolution;
                float scaleFactorX = imageData.MaxWidth / currentImageWidthInInches;

                float currentImageHeightInInches = image.Height / image.HorizontalResolution;
                float scaleFactorY = imageData.MaxHeight / currentImageHeightInInches;

                float scaleFactor = Math.Min(scaleFactorX, scaleFactorY);
                if (scaleFactor < 1 && image is Bitmap) // metafile is already vector based and can be scaled
                {
                    int newWidth = (int)(image.Width * scaleFactor);
                    int newHeight = (int)(image.Height * scaleFactor);
                    using (var bitmapImg = new Bitmap(image, newWidth, newHeight))
                    {
                        // apply the original resolution to prevent downscaling by 96/x (x=50/150: 1.92 or 0.64)
                        // same check with image.VerticalResolution results in same outcome
                        bitmapImg.SetResolution(image.HorizontalResolution, image.VerticalResolution);

                        bitmapImg.Save(imagePathAndFilename, imageFormat);
                    }
                }
                else
                {
                    image.Save(imagePathAndFilename, imageFormat);
                }
            }
            else
            {
                //TFS98389 - when project image is a white rectangle the saving process would fail with "object is not initialized"
                //create a 1x1 white png file to let the report convert succeed
                using (Bitmap emptyImage = new Bitmap(1, 1))
                {
                    //ARGB.White = (255,255,255,255)
                    Graphics.FromImage(emptyImage).Clear(Color.White);
                    emptyImage.Save(imagePathAndFilename, imageFormat);
                }
            }
        }

        private static void DisposeImages(IEnumerable<ImageObject> imageData)
        {
            foreach (ImageObject imageObject in imageData)
            {
                imageObject.Image.Dispose();
            }
        }

        private void SaveDocument(string rtfReportFilePath)
        {
            try
            {
                View.SaveDocument(rtfReportFilePath);
            }
            catch (IOException)
            {
                Logger.NotifyUserFormat(ErrorKey.Presentation_DocumentOutput_DocumentSaveError, rtfReportFilePath);
            }
        }
    }

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [DebuggerNonUserCode]
    internal class WordReportOutputPresenterResources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal WordReportOutputPresenterResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager("Gardavik.NuoGui.Presenters.GuiComponents.ResultsView.WordReportOutputPresenterResources", typeof(WordReportOutputPresenterResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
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

        internal static string Report
        {
            get
            {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }

        internal static string WordReportOutputPresenter_GetRtfTextFromXml_OutOfMemory
        {
            get
            {
                return ResourceManager.GetString("WordReportOutputPresenter_GetRtfTextFromXml_OutOfMemory", resourceCulture);
            }
        }

        internal static string WordReportOutputPresenter_GetRtfTextFromXml_XmlContentIncorrectFormat
        {
            get
            {
                return ResourceManager.GetString("WordReportOutputPresenter_GetRtfTextFromXml_XmlContentIncorrectFormat", resourceCulture);
            }
        }

        internal static string WordReportOutputPresenter_GetRtfTextFromXml_XsltFormattingFailedFormat
        {
            get
            {
                return ResourceManager.GetString("WordReportOutputPresenter_GetRtfTextFromXml_XsltFormattingFailedFormat", resourceCulture);
            }
        }

        internal static string WordReportOutputPresenter_GetRtfTextFromXml_XsltNotFound
        {
            get
            {
                return ResourceManager.GetString("WordReportOutputPresenter_GetRtfTextFromXml_XsltNotFound", resourceCulture);
            }
        }
    }
}
