/*
 * Opens the report settings dialog for a formatted report item and logs a user notification when
 * the changes are stored. ConfigureReport resolves the one container module of the report
 * definition and creates the dialog view. It then builds a ReportSettingsPresenter wired to the
 * current project version and to a calculation context for that module. InitView must run before
 * AddReportSettings, and both run before ConfigureReport. The view and presenter are disposed when
 * the method returns.
 */
#define CODE_ANALYSIS

using System.Diagnostics.CodeAnalysis;
using System.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin;

internal class ReportConfigurator
{
    private readonly IReportSettingsDialogFactory _reportSettingsDialogFactory;
    private readonly UndoRedoArea _undoRedoArea;
    private readonly IProjectManager _projectManager;
    private readonly ReportDefinitionFilter _reportDefinitionFilter;

    public ReportConfigurator(IReportSettingsDialogFactory reportSettingsDialogFactory,
                              UndoRedoArea undoRedoArea,
                              IProjectManager projectManager,
                              ReportDefinitionFilter reportDefinitionFilter)
    {
        _reportSettingsDialogFactory = reportSettingsDialogFactory;
        _undoRedoArea = undoRedoArea;
        _projectManager = projectManager;
        _reportDefinitionFilter = reportDefinitionFilter;
    }

    /// <summary>
    /// Requires a current project in the project manager, because CreateReportSettingsPresenter
    /// reads it.
    /// </summary>
    public virtual void ConfigureReport(FormattedReportItem item)
    {
        var definition = item.Definition;
        var module = GetModule(definition);

        // Both are declared with using. They are disposed at the end of the method in reverse
        // order: presenter first, then view.
        using var reportSettingsView = _reportSettingsDialogFactory.CreateReportSettingsView();
        using var reportSettingsPresenter = CreateReportSettingsPresenter(reportSettingsView, module);

        reportSettingsPresenter.InitView();
        reportSettingsPresenter.AddReportSettings(definition);

        // The && short-circuits. Settings are stored only when ConfigureReport returns true, and
        // the success message is logged only when storing also returns true.
        if (reportSettingsPresenter.ConfigureReport() && reportSettingsPresenter.StoreSettingsChanges())
        {
            Logger.NotifyUserFormat(ErrorKey.ReportXHasBeenSuccessfullyModified, item.Caption);
        }
    }

    /// <summary>
    /// Single() throws unless the filter returns exactly one container. A report attached to zero
    /// or several modules therefore stops ConfigureReport before any dialog is shown.
    /// </summary>
    private ModuleBase GetModule(FormattedReportDefinitionBase reportDefinition)
    {
        var containers = _reportDefinitionFilter.GetContainers(reportDefinition);
        return containers.Single();
    }

    [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Calling Dispose is not required since CalculationProcess.Init is not called.")]
    internal virtual ReportSettingsPresenter CreateReportSettingsPresenter(IReportSettingsView reportSettingsView, ModuleBase module)
    {
        // The tree processor and the two facades are created fresh for each call and handed over
        // to the returned presenter.
        var reportTreeProcessor = new ReportTreeProcessor(new ReportDefinitionSort());

        var project = _projectManager.CurrentProject;

        var reportPartStateFacade = new ProjectVersionReportPartStateFacade(project.CurrentProjectVersion);
        // The calculation process gets only the module's calculation definition; its other three
        // constructor arguments are null.
        var dataContainerContext = new DataContainerContext(new CalculationProcess(module.CalculationDefinition, null, null, null));
        var projectVersionSettingsFacade = new ProjectVersionSettingsFacade(project.CurrentProjectVersion, dataContainerContext);

        return new ReportSettingsPresenter(reportSettingsView, reportTreeProcessor, reportPartStateFacade, projectVersionSettingsFacade, _undoRedoArea);
    }

    private static readonly ILog Logger = LogManager.GetLogger(typeof(ReportConfigurator));
}
