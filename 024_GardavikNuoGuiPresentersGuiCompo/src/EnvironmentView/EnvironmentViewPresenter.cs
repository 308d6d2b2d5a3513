/*
 * Drives the environment screen. It binds the view to the environment, lists the available
 * climates, shows the chosen climate file's date range and day count, and hosts a child grid of
 * output days. InitView builds everything once, in a set order: child grid first, then data, then
 * EndInitView, and only then the event subscriptions, which rely on the child grid existing.
 * Changes to the environment model refresh the whole view, and a change to flush ventilation
 * toggles the climate data controls. The climate file wizard and adding output days each run
 * inside an undo/redo step on the shared UndoRedoManager.
 */
using System;
using System.Linq;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Wizards.ClimateFileImport;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.Elements.Wizards.Interface;
using Gardavik.NuoGui.Wizards.ClimateFileImport.View;
using Environment = Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel.Environment;

namespace Gardavik.NuoGui.Presenters.GuiComponents.EnvironmentView
{
	/// <summary>
	/// Presenter class for environmentview
	/// </summary>
	public class EnvironmentViewPresenter : Presenter<IEnvironmentView> 
	{
		/// <summary>
		/// Created in InitView and null until then, which Dispose and UnsubscribeFromExternalEvents
		/// allow for.
		/// </summary>
		GridListPresenterBase<ClimateDayOutput> _daysOutputGridListPresenter;
		/// <summary>
		/// Set on the first InitView so that a second call throws.
		/// </summary>
		bool _isViewInitialized;

		bool _disposed;
		readonly Environment _environment;
		readonly BuildingSimulationSettings _buildingSimulationSettings;

		/// <summary>
		/// Constructor
		/// </summary>
		public EnvironmentViewPresenter(IEnvironmentView view, Environment environment, BuildingSimulationSettings buildingSimulationSettings) 
			: base(view)
		{
			_environment = environment;
			_buildingSimulationSettings = buildingSimulationSettings;
		}

		/// <summary>
		/// Zorgt ervoor dat de gebruikte resources worden vrijgegeven.
		/// </summary>
		/// <param name="disposing">true om beheerde en onbeheerde resources vry te geven; false om 
		/// alleen onbeheerde resources vry te geven.</param>
		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// Events are released and the child grid is disposed only when disposing is true.
				if (disposing)
				{
					UnsubscribeFromExternalEvents();
					
					_daysOutputGridListPresenter?.Dispose();
				}
				
				_disposed = true;
			}

			base.Dispose(disposing);
		}

		#region View initializing

		/// <summary>
		/// Initiele opbouw van de view
		/// </summary>
		public override void InitView()
		{
			ValidateNonDisposedState();

			if(_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}
			
			_isViewInitialized = true;
			
			// The child grid must exist before SubscribeToExternalEvents, which hooks its view's
			// NewItemRequested.
			CreateDaysOutputPresenter();
			
			View.SetEnvironmentDataSource(_environment);
			View.SetAvailableClimates(_environment.Climate.ClimateBuildingSimulation.AvailableClimateSummaries);
			EnableBuildingSimulationClimateData();

			UpdateDaysOutputGridList();
			UpdateClimateFileInformation();

			View.EndInitView();

			SubscribeToExternalEvents();
		}

		#endregion

		#region Private methods
		
		private void CreateDaysOutputPresenter()
		{
			_daysOutputGridListPresenter = CreateChild<GridListPresenterBase<ClimateDayOutput>>(View.DaysOutputView);
			_daysOutputGridListPresenter.InitView();
			_daysOutputGridListPresenter.StandardButtonVisible = StandardButton.New | StandardButton.Delete;
			// New is handled here by DaysOutputViewNewItemRequested; Delete is left to the base
			// grid presenter.
			_daysOutputGridListPresenter.StandardButtonHandlingExternally = StandardButton.New;
		}

		private void EnableBuildingSimulationClimateData()
		{
			// Climate data can be edited only when flush ventilation is off.
			View.EnableBuildingSimulationClimateData(!_buildingSimulationSettings.HasFlushVentilation);
		}

		private void UpdateDaysOutputGridList()
		{
			// A missing climate chain counts as zero days, so New stays enabled from 0 to 7 days;
			// Delete needs at least one day, and a null count compares as false.
			bool minAllowed = ((_environment?.Climate?.ClimateBuildingSimulation?.DaysOutput.Count ?? 0) < 8);
			bool deleteAllowed = (_environment?.Climate?.ClimateBuildingSimulation?.DaysOutput.Count > 0);

			if (minAllowed)
			{
				_daysOutputGridListPresenter.StandardButtonEnabled |= StandardButton.New;
			}
			else
			{
				_daysOutputGridListPresenter.StandardButtonEnabled &= ~StandardButton.New;
			}

			if (deleteAllowed)
			{
				_daysOutputGridListPresenter.StandardButtonEnabled |= StandardButton.Delete;
			}
			else
			{
				_daysOutputGridListPresenter.StandardButtonEnabled &= ~StandardButton.Delete;
			}
		}
		
		private void UpdateClimateFileInformation()
		{
			// These defaults are shown when there is no file reference or no summary: an empty
			// range, not fictional, and zero days.
			int periodLength = 0;
			bool isFictional = false;
			string climateDateRange = string.Empty;
			ClimateBuildingSimulation fileRef = _environment?.Climate?.ClimateBuildingSimulation;

			if (fileRef != null && fileRef.FileReference != null)
			{
				ClimateSummary climSummary = fileRef.Summary;
			
				if (climSummary != null)
				{
					climateDateRange = $"[{climSummary.PeriodStart:dd-MM-yyyy}{EnvironmentViewPresenterResources._till_}{climSummary.PeriodEnd:dd-MM-yyyy]}";
					isFictional = climSummary.IsFictional;
					// The day count comes from the file reference's own period, while the
					// displayed range comes from the summary.
					periodLength = ClimateSummary.CalculatePeriodLength(fileRef.PeriodStart, fileRef.PeriodEnd);
				}
			}

			View.SetClimateDaysRange(climateDateRange);
			View.SetClimateRangeIsFictional(isFictional);
			View.SetClimateAmountOfDays(periodLength);
		}
		
		private void SubscribeToExternalEvents()
		{
			_environment.ModelChanged += EnvironmentModelChanged;
			_daysOutputGridListPresenter.View.NewItemRequested += DaysOutputViewNewItemRequested;
			View.RequestClimateFileImportWizard += EnvironmentViewPresenterRequestClimateFileImportWizard;
			_buildingSimulationSettings.ModelChanged += BuildingSimulationSettingsOnModelChanged;
		}
		
		private void UnsubscribeFromExternalEvents()
		{
			_environment.ModelChanged -= EnvironmentModelChanged;
			// Covers Dispose being called before InitView, when the child grid was never created.
			if (_daysOutputGridListPresenter != null)
				_daysOutputGridListPresenter.View.NewItemRequested -= DaysOutputViewNewItemRequested;
			View.RequestClimateFileImportWizard -= EnvironmentViewPresenterRequestClimateFileImportWizard;
			_buildingSimulationSettings.ModelChanged -= BuildingSimulationSettingsOnModelChanged;
		}

		private void EnvironmentViewPresenterRequestClimateFileImportWizard(object sender, EventArgs e)
		{
			using (WizardClimateFileImportForm wizardForm = new WizardClimateFileImportForm(View))
			{
				FormWizardFacade wizard = new FormWizardFacade(wizardForm);

				// Cancelling the wizard leaves the model and the view unchanged.
				if (wizard.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				{
					return;
				}

				var climateBuildingSimulation = _environment.Climate.ClimateBuildingSimulation;
				// Summaries are reset before they are read again and matched to the file the
				// wizard generated.
				climateBuildingSimulation.ResetAvailableClimateSummaries();

				using (UndoRedoManager.Instance.Start(EnvironmentViewPresenterResources.UndoRedo_Climatefile_Wizard))
				{
					View.SetAvailableClimates(climateBuildingSimulation.AvailableClimateSummaries);

					var climateFileImportData = (ClimateFileImportData)(object)wizardForm.WizardDataObject;
					// The imported climate is found by matching each summary's base file name to
					// the name the conversion tool generated.
					var climateSummaryModel = climateBuildingSimulation.AvailableClimateSummaries
						.FirstOrDefault(summary => summary.BaseFileName == climateFileImportData.ConversionTool.GeneratedClimateFileName);

					// Only a matching summary sets the reference and period, refreshes the shown
					// information and commits the step.
					if (climateSummaryModel != null)
					{
						climateBuildingSimulation.FileReference = climateSummaryModel.Id;
						climateBuildingSimulation.PeriodStart = climateSummaryModel.PeriodStart;
						climateBuildingSimulation.PeriodEnd = climateSummaryModel.PeriodEnd;

						UpdateClimateFileInformation();
						UndoRedoManager.Instance.Commit();
					}
				}
			}
		}
			
		#endregion

		#region Event handlers

		private void EnvironmentModelChanged(object sender, Gardavik.NuoGui.DomainModel.Library.ModelChange.ModelChangedEventArgs e)
		{
			View.UpdateAll();
			UpdateClimateFileInformation();
			UpdateDaysOutputGridList();
		}

		private void DaysOutputViewNewItemRequested(object sender, EventArgs e)
		{
			using (UndoRedoManager.Instance.Start(EnvironmentViewPresenterResources.AddNewItem))
			{
				// A new output day starts at the climate period's start date.
				ClimateDayOutput climateDayOutput = (ClimateDayOutput)_environment.Climate.ClimateBuildingSimulation.DaysOutput.AddNew();
				if (climateDayOutput != null)
				{
					climateDayOutput.Date = _environment.Climate.ClimateBuildingSimulation.PeriodStart;
				}
				UndoRedoManager.Instance.Commit();
			}
		}

		private void BuildingSimulationSettingsOnModelChanged(object sender, Gardavik.NuoGui.DomainModel.Library.ModelChange.ModelChangedEventArgs e)
		{
			// Changes to other settings properties are ignored here.
			if (e.PropertyName == nameof(BuildingSimulationSettings.HasFlushVentilation))
			{
				EnableBuildingSimulationClimateData();
			}
		}

		#endregion
	}
}
