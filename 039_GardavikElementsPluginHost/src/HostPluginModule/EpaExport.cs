/*
 * Runs one export from start to finish. It shows a settings dialog, then a save dialog, and
 * cancelling either returns Canceled before any work. It then publishes a geometry recalculation,
 * builds and validates the document, and writes it as a single project.xml entry in a zip archive.
 * A document that fails validation is still saved, but the result is reported as Error. The
 * settings dialog edits the same Settings instance the document reads, so it has to run before
 * Create.
 */
using Ionic.Zip;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost.HostPluginModule.Dialog;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
  internal class EpaExport
  {
    private readonly ModuleTraceSource _logger;
    private readonly EpaDocument _epaDocument;
    private readonly CalculationProcessBase _calculationProcess;

    public EpaExport(ModuleTraceSource logger, CalculationProcessBase calculationProcess, ModuleBase module, Settings settings) : this(logger, calculationProcess, new EpaDocument(logger, calculationProcess, module, settings))
    {
    }

    internal EpaExport(ModuleTraceSource logger, CalculationProcessBase calculationProcess, EpaDocument epaDocument)
    {
      _logger = logger;
      _calculationProcess = calculationProcess;
      _epaDocument = epaDocument;
    }

    public virtual ExportState Export()
    {
      if (!TryGetSettings())
      {
        return ExportState.Canceled;
      }

      if (!TryGetExportFilePath(out var exportFilePath))
      {
        return ExportState.Canceled;
      }

      RecalculateGeometry(_calculationProcess);

      XDocument document = _epaDocument.Create();

      bool successfulValidation = _epaDocument.Validate(document);
      if (!successfulValidation)
      {
        _logger.NotifyUser(TraceEventType.Error, Resources.EpaNta8800_InvalidStructure);
      }

      ExportState exportState = Save(document, exportFilePath);

      // Save result counts only when validation passed. For example, if Save succeeds but
      // validation fails, the result is Error.
      return successfulValidation ? exportState : ExportState.Error;
    }

    internal virtual bool TryGetSettings()
    {
      DialogResult result;
      // Gets the Settings instance that DocumentHelper holds, so dialog changes reach document
      // creation.
      using (EpaExportDialog dialog = new EpaExportDialog(_epaDocument.DocumentHelper.Settings))
      {
        result = dialog.ShowDialog();
      }

      return result == DialogResult.OK;
    }

    /// <summary>
    /// Casts to the concrete CalculationProcess to reach its Variant, and throws
    /// InvalidCastException for any other subtype.
    /// </summary>
    private static void RecalculateGeometry(CalculationProcessBase calculationProcess)
    {
      var calculationprocess = (CalculationProcess)calculationProcess;
      var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
      eventAggregator.GetEvent<GeometryRecalculationEvent>().Publish(new GeometryRecalculationEventArgs(calculationprocess.Variant, null, true));
    }

    internal virtual ExportState Save(XDocument document, string exportFilePath)
    {
      using (var zipFile = new ZipFile())
      {
        // XDocument.ToString writes the XML without a declaration.
        zipFile.AddEntry("project.xml", document.ToString());
        try
        {
          zipFile.Save(exportFilePath);
        }
        catch (Exception exeption) when (exeption is IOException || exeption is UnauthorizedAccessException)
        {
          _logger.NotifyUser(TraceEventType.Error, string.Format(CultureInfo.CurrentCulture, Resources.EpaNta8800_SaveFailedFormat, exportFilePath));
          return ExportState.Error;
        }
      }

      _logger.NotifyUser(TraceEventType.Information, string.Format(CultureInfo.CurrentCulture, Resources.EpaNta8800_SaveSucceededFormat, exportFilePath));
      return ExportState.Success;
    }

    internal virtual bool TryGetExportFilePath(out string exportFilePath)
    {
      using (SaveFileDialog saveFileDialog = new SaveFileDialog())
      {
        saveFileDialog.Filter = string.Format(CultureInfo.CurrentCulture, Resources.EpaNta8800_SaveFileDialogFilterFormat, Resources.EpaNta8800_FileExtension);
        saveFileDialog.RestoreDirectory = true;

        saveFileDialog.FileName = GetSuggestedFileName();

        // Null on cancel, so the boolean result and the out value always agree.
        exportFilePath = saveFileDialog.ShowDialog() == DialogResult.OK
          ? saveFileDialog.FileName
          : null;

        return exportFilePath != null;
      }
    }

    private static string GetSuggestedFileName()
    {
      // Swaps the extension of the project file name for the export extension. If ProjectFileName
      // is null, ChangeExtension returns null and the dialog opens with no name.
      return Path.ChangeExtension(ProjectGeneralData.ProjectFileName, Resources.EpaNta8800_FileExtension);
    }
  }
}
