/*
 * Runs one building simulation calculation from start to end. Calculate sets the shared state
 * (process, project data, cancellation token, unique numbers), clears old results and obsolete
 * groups, and removes old mapping directories. It then runs the geometry export into this
 * instance's mapping directory and exports the first building group's model. Next it starts the
 * external engine in that directory and polls its progress file on a timer while waiting. After
 * the engine exits it imports the results and, if enabled, stores formatted reports. Cancellation
 * is checked between stages, and a pending cancel kills whatever export or engine process is still
 * running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.GeometryExportCalculation;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using DomainModelAttribute = Gardavik.NuoGui.DomainModel.Library.Attributes;
using ApplicationSettings = Gardavik.Elements.Config.ApplicationSettings;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	/// <summary>
	/// Holds the state of a single run. The constructor creates a fresh mapping directory, and
	/// Calculate must run before any other stage because every stage reads the fields it sets.
	/// </summary>
	public class BuildingSimulation : IDisposable
	{
		private	readonly ModuleBase				_module;
		private	readonly ProjectBase			_project;		
		/// <summary>
		/// Set in Calculate. It supplies the flexible-report setting and the AHU, distribution net,
		/// generation and PV lists used to find obsolete groups.
		/// </summary>
		private NativeProjectData				_projectData;
		private readonly MappingDirsManager		_mappingDirsManager;
		/// <summary>
		/// Created once in the constructor. It is the geometry and model export target, the
		/// engine's working directory, the location of the progress file and the path returned by
		/// Calculate.
		/// </summary>
		private readonly string					_mappingDirPath;
		private	bool							_disposed;
		private UniqueNumbers					_uniqueNumbers;
		private	CancelationToken				_cancelationToken;
		private	CalculationProcessBase			_calculationProcess;
		private	GeometryExportCalculation.GeometryExportCalculation	_geometryExportCalculation;
		/// <summary>
		/// Null until RunEngine starts the engine, and set back to null by PostProcess after a
		/// normal run.
		/// </summary>
		private Process							_runCalculationEngine;
		private string							_engineDirectory;
		private Timer							_progressTimer;
		private int								_numSteps;
		/// <summary>
		/// Step number from the previous timer tick, so each report covers only the steps done
		/// since then.
		/// </summary>
		private int								_previousStepNr;
		private CalculationProgress				_calculationEngineCalculationProgress;
		private static readonly ILog			Logger = LogManager.GetLogger( typeof( BuildingSimulation ) );

		/// <summary>
		/// Start percentage of each stage. Each stage's CalculationProgress runs from its own start
		/// to the next one; for example, the engine run spans 40 to 70 and report storage spans 80
		/// to 100.
		/// </summary>
		private const int ClearResultsProgressStartPercentage		= 0;
		private const int GeometryExportProgressStartPercentage		= 10;
		private const int ExportModelProgressStartPercentage		= 30;
		private const int CalculationProgressStartPercentage		= 40;
		private const int ImportResultsProgressStartPercentage		= 70;
		private const int StoreFormattedReportsProgressStartPercentage = 80;

		/// <summary>
		/// Throws BuildingSimulationException if the mapping directory cannot be created, so no
		/// instance exists without one.
		/// </summary>
		public BuildingSimulation( ModuleBase module )
		{
			this._module			= module;
			this._project			= module.Host.Project;
			this._mappingDirsManager = new MappingDirsManager( "vbsc" );
			this._mappingDirPath	= this.CreateMappingDir();
		}

		/// <summary>
		/// Directories that cannot be deleted are only logged as a warning and do not stop the
		/// calculation.
		/// </summary>
		private void DeleteOldMappingDirs()
		{
			if( this._mappingDirsManager.TryDeleteMappingDirs( out List<string> notDeletedDirs ) )
			{
				return;
			}

			var message = string.Format( Properties.Resources.BuildingSimulation_CannotDeleteMappingDirectories, string.Join( Environment.NewLine, notDeletedDirs ) );
			Logger.Warn( message );
		}

		/// <summary>
		/// Returns true and kills running work when a cancel is pending, and callers then return at
		/// once. It is also passed to ModelExport as a callback.
		/// </summary>
		private bool CheckCancelation()
		{
			if( !this._cancelationToken.IsCancelationPending() )
			{
				return false;
			}

			this.Kill();
			return true;
		}

		/// <summary>
		/// The engine is killed only while it is running and has not exited. The geometry export is
		/// killed only while the field still holds it.
		/// </summary>
		private void Kill()
		{
			this._geometryExportCalculation?.Kill();

			if( this._runCalculationEngine?.IsRunning() == true && !this._runCalculationEngine.HasExited )
			{
				this._runCalculationEngine.Kill();
			}
		}

		/// <summary>
		/// Only building groups of the external definition that resolve for this module count, and
		/// at least one resolved room is required. The DiagnosticExceptions thrown here are caught
		/// and reported by CalculateGeometryAndBuildingSimulation.
		/// </summary>
		private void StartExport()
		{
			if( this.CheckCancelation() )
			{
				return;
			}

			BuildingGroupDefinition buildingGroupDefinition = this._module.GetExternalDefinition< BuildingGroupDefinition >();
			GroupBase[] buildingGroups = this._module.Host.Groups.Where( x => x.GroupDefinitionId == buildingGroupDefinition.TypeId
				&& x.CalculatedResolved( this._module ) ).ToArray();

			if( buildingGroups.Length == 0 )
			{
				throw new DiagnosticException( ErrorKey.BuildingSimulation_DefinitionDoesNotContainAnyBuildingGroups );
			}

			if( this._module.Host.Rooms.Count( room => room.CalculatedResolved( this._module ) ) == 0 )
			{
				throw new DiagnosticException( ErrorKey.BuildingSimulation_DefinitionDoesNotContainAnyRooms );
			}

			var buildingGroup = buildingGroups[ 0 ];

			// With several resolved building groups the user is told, and only the first in host
			// order is simulated.
			if( buildingGroups.Length > 1 )
			{
				Logger.NotifyUserFormat( ErrorKey.BuildingSimulation_NotifyUseFirstBuilding, buildingGroup.Name );
			}

			// The engine is skipped when the model export failed, since its input in the mapping
			// directory would be incomplete.
			if( this.TryModelExport( buildingGroup ) )
			{
				this.RunEngine();
			}
		}

		/// <summary>
		/// Any exception from the export is turned into an error report and a fatal log, and false
		/// is returned instead of rethrowing.
		/// </summary>
		private bool TryModelExport( GroupBase buildingGroup )
		{
			try
			{
				this.ExportModel( buildingGroup );
				return true;
			}
			catch( Exception exception )
			{
				this._calculationProcess.ReportError();

				var message = string.Format( Properties.Resources.BuildingSimulation_CalculationEndedByMappingError, exception.Message );
				Logger.Fatal( message );

				return false;
			}
		}

		/// <summary>
		/// Geometry export and the later stages share one try, so a DiagnosticException from either
		/// is shown to the user and reported as an error.
		/// </summary>
		private void CalculateGeometryAndBuildingSimulation()
		{
			if( this.CheckCancelation() )
			{
				return;
			}

			var exportCalculationProgress = new CalculationProgress( this._calculationProcess, GeometryExportProgressStartPercentage, ExportModelProgressStartPercentage );

			this._geometryExportCalculation = new GeometryExportCalculation.GeometryExportCalculation( DomainModelAttribute.CalculationModuleType.BuildingSimulation,
				this._module, this._mappingDirPath, exportCalculationProgress, this._calculationProcess );

			try
			{
				this._geometryExportCalculation.Calculate( this._cancelationToken );
				this.StartExport();
			}
			catch( DiagnosticException exception )
			{
				Logger.NotifyUser( exception );
				this._calculationProcess.ReportError();
			}
			finally
			{
				// Disposing and clearing the field in finally means that a later Kill will no
				// longer target the finished export.
				this._geometryExportCalculation.Dispose();
				this._geometryExportCalculation = null;
			}
		}

		/// <summary>
		/// The exporter gets CheckCancelation so it can poll for a cancel and kill running work
		/// while it exports.
		/// </summary>
		private void ExportModel( GroupBase buildingGroup )
		{
			var calculationEngineImportProgress = new CalculationProgress( this._calculationProcess, ExportModelProgressStartPercentage,
				CalculationProgressStartPercentage );

			this.ModelExport = new ModelExport( this._project, buildingGroup, calculationEngineImportProgress, this._uniqueNumbers,
				this._calculationProcess, this._module, this._mappingDirPath, this.CheckCancelation );

			this.ModelExport.Export();
		}

		/// <summary>
		/// Resolved from application settings on first use and then cached for the lifetime of the
		/// instance.
		/// </summary>
		private string EngineDirectory
		{
			get
			{
				return this._engineDirectory ?? ( this._engineDirectory =
					OperationInfoBase.GetAbsolutePath( ServiceLocator.Container.Resolve< ApplicationSettings >().BuildingSimulationEngineFolder ) );
			}
		}

		/// <summary>
		/// Blocks the calling thread until the engine exits. A missing executable is thrown as
		/// BuildingSimulationException and ends as a fatal log and an error report.
		/// </summary>
		private void RunEngine()
		{
			if( this.CheckCancelation() )
			{
				return;
			}

			this._calculationEngineCalculationProgress = new CalculationProgress( this._calculationProcess, CalculationProgressStartPercentage, ImportResultsProgressStartPercentage );
			this._calculationEngineCalculationProgress.ReportProgress( 0, Properties.Resources.BuildingSimulation_ProgressUpdate_Begin );

			try
			{
				var buildingSimulationExe = Path.Combine( this.EngineDirectory, "VA114abW.exe" );

				if( !File.Exists( buildingSimulationExe ) )
				{
					throw new BuildingSimulationException(
						string.Format( Properties.Resources.BuildingSimulation_CannotFindCalculationEngine, buildingSimulationExe ) );
				}

				this._runCalculationEngine = new Process();
				this._runCalculationEngine.StartInfo.CreateNoWindow = true;
				this._runCalculationEngine.StartInfo.FileName = buildingSimulationExe;
				this._runCalculationEngine.StartInfo.UseShellExecute = false;
				this._runCalculationEngine.StartInfo.WorkingDirectory = this._mappingDirPath;
				this._runCalculationEngine.EnableRaisingEvents = true;

				// The timer starts before the process, with due time 0, so the progress file is
				// polled from the first moment the engine runs.
				this.StartProgressTimer();
				this._runCalculationEngine.Start();
				this._runCalculationEngine.WaitForExit();

				this.PostProcess();
			}
			catch( DiagnosticException exception )
			{
				Logger.NotifyUser( exception );
				this._calculationProcess.ReportError();
			}
			catch( BuildingSimulationException exception )
			{
				this._calculationProcess.ReportError();
				Logger.Fatal( string.Format( Properties.Resources.BuildingSimulation_CalculationEndedByMappingError, exception.Message ) );
			}
		}

		/// <summary>
		/// Runs on a thread-pool thread about every 500 ms while the engine runs. The file is
		/// opened with FileShare.ReadWrite so the engine can keep writing to it. Each tick rescans
		/// the whole file, so the last matching line decides the current step.
		/// </summary>
		private void ProgressTimerHasTriggered( object state )
		{
			if( this.CheckCancelation() )
			{
				this.StopProgressTimer();
				return;
			}

			var currentStepNr = 0;
			// The whole path, mapping directory included, is upper-cased.
			var nameOfProgressFile = this.GetNameOfProgressFile( withFullPath: true, capitalized: true );

			if( File.Exists( nameOfProgressFile ) )
			{
				try
				{
					using( var streamReader = new StreamReader( new FileStream( nameOfProgressFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite ) ) )
					{
						while( !streamReader.EndOfStream )
						{
							this._numSteps = 0;
							string currentLine = streamReader.ReadLine();

							if( currentLine != null )
							{
								// Only lines with one of the two marker phrases carry step counts.
								if( !currentLine.Contains( "Voortgang tijdens inslingerperiode" ) && !currentLine.Contains( "Voortgang tijdens rekenperiode" ) )
								{
									continue;
								}

								// Matching lines hold "= total current"; e.g. "= 200 50" gives 200
								// steps with step 50 reached. A line still being written, without the
								// '=' or the second value, is skipped.
								string[] equalsParts = currentLine.Split( '=' );
								if( equalsParts.Length < 2 )
								{
									continue;
								}

								string[] currentStepLine = equalsParts[1].Split( new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
								if( currentStepLine.Length < 2 )
								{
									continue;
								}

								// The total is taken only while _numSteps is still zero.
								if( this._numSteps == 0 && int.TryParse( currentStepLine[0], out int numSteps ) )
								{
									this._numSteps = numSteps;
								}

								if( int.TryParse( currentStepLine[1], out int currentStep ) )
								{
									currentStepNr = currentStep;
								}
							}
						}
					}


					// Nothing is reported when the scan ends with _numSteps at zero, which also
					// avoids a division by zero.
					if( this._numSteps != 0 )
					{
						// Reports only the change since the previous tick. For example, with a
						// total of 200, a previous step of 40 and a current step of 50, the
						// fraction is 10 / 200 = 0.05.
						double fraction = ( currentStepNr - this._previousStepNr ) / (double) this._numSteps;
						this._calculationEngineCalculationProgress.ReportProgress( fraction,
							string.Format( Properties.Resources.BuildingSimulation_ProgressStepFormat, currentStepNr, this._numSteps ) );
						this._previousStepNr = currentStepNr;
					}
				}
				catch( IOException exception )
				{
					Logger.Warn( string.Format( Properties.Resources.BuildingSimulation_ProgressFileNotAccessible, exception.Message ) );
				}
			}
		}

		/// <summary>
		/// Builds the name from a fixed file name, optionally joined to the mapping directory and
		/// upper-cased.
		/// </summary>
		private string GetNameOfProgressFile( bool withFullPath, bool capitalized )
		{
			var fileName = "progress.tmp";

			if( withFullPath )
			{
				fileName = this.GetFullFileName( fileName );
			}

			return capitalized ? fileName.ToUpper() : fileName;
		}

		private string GetFullFileName( string shortFileName )
		{
			return Path.Combine( this._mappingDirPath, shortFileName );
		}

		/// <summary>
		/// The callback fires immediately and then every 500 ms until the timer is disposed.
		/// </summary>
		private void StartProgressTimer()
		{
			this._progressTimer = new Timer( this.ProgressTimerHasTriggered );
			const int TimerDueTimeMilliseconds = 0;
			const int TimerPeriodMilliseconds = 500;
			this._progressTimer.Change( TimerDueTimeMilliseconds, TimerPeriodMilliseconds );
		}

		private void StopProgressTimer()
		{
			this._progressTimer?.Dispose();
		}

		/// <summary>
		/// The timer is stopped before results are imported, so no tick reads the progress file
		/// during the import.
		/// </summary>
		private void PostProcess()
		{
			if( this.CheckCancelation() )
			{
				return;
			}

			this._calculationEngineCalculationProgress.ReportProgress( 0, Properties.Resources.BuildingSimulation_ProgressUpdate_End );

			this.StopProgressTimer();
			this.ImportResults( this._uniqueNumbers );

			this._runCalculationEngine.Dispose();
			this._runCalculationEngine = null;
		}

		private void ImportResults( UniqueNumbers uniqueNumbers )
		{
			if( this.CheckCancelation() )
			{
				return;
			}

			// Assumes the process is a CalculationProcess; the cast throws for any other
			// CalculationProcessBase.
			ModuleBase module = ( (CalculationProcess) this._calculationProcess ).CalculationDefinition.ContainingModule;
			if( this.TryImportResults( module, uniqueNumbers ) )
			{
				if( this.CheckCancelation() )
				{
					return;
				}

				// Formatted reports are stored only when the project enables them, filling the 80
				// to 100 band.
				if( this._projectData.Settings.EnableFlexibleReports )
				{
					var reportProgress = new CalculationProgress( this._calculationProcess, StoreFormattedReportsProgressStartPercentage, 100 );
					module.StoreFormattedReports( reportProgress, this._calculationProcess );
				}
			}
			else
			{
				this._calculationProcess.ReportError();
			}
		}

		/// <summary>
		/// Holds the exporter from the latest ExportModel call.
		/// </summary>
		private ModelExport ModelExport { get; set; }

		/// <summary>
		/// The token is made only on the first call, so _calculationProcess must already be set.
		/// </summary>
		private void CreateCancelationToken()
		{
			if( this._cancelationToken == null )
			{
				this._cancelationToken = new CancelationToken( _calculationProcess );
			}
		}

		/// <summary>
		/// The fields are assigned before any stage runs because every stage reads them. Stages
		/// that catch errors report them to calculationProcess and return, so the mapping path is
		/// returned in those cases too.
		/// </summary>
		public string Calculate( CalculationProcessBase calculationProcess )
		{
			this._calculationProcess = calculationProcess;
			this._projectData = this._project.GetAspectData< NativeProjectData >( calculationProcess );
			this.CreateCancelationToken();
			this._uniqueNumbers = new UniqueNumbers( this._module.Host, calculationProcess );

			this.ClearResults( calculationProcess );

			this.DeleteOldMappingDirs();

			this.CalculateGeometryAndBuildingSimulation();

			return this._mappingDirPath;
		}

		/// <summary>
		/// Clearing fills the 0 to 10 band. Obsolete groups are removed afterwards.
		/// </summary>
		private void ClearResults( CalculationProcessBase calculationProcess )
		{
			var clearCalculationProgress = new CalculationProgress( this._calculationProcess,
				ClearResultsProgressStartPercentage, GeometryExportProgressStartPercentage );

			this._module.ClearResults( clearCalculationProgress, calculationProcess );

			this.ClearObsoleteGroups();
		}

		public void Dispose()
		{
			this.Dispose( true );

			GC.SuppressFinalize( this );
		}

		[SuppressMessage( "Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_runCalculationEngine", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax." )]
		[SuppressMessage( "Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_progressTimer", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax." )]
		[SuppressMessage( "Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_geometryExportCalculation", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax." )]
		protected virtual void Dispose( bool disposing )
		{
			if( this._disposed )
			{
				return;
			}

			if( disposing )
			{
				this._progressTimer?.Dispose();
				this._runCalculationEngine?.Dispose();
				this._geometryExportCalculation?.Dispose();
			}

			this._disposed = true;
		}

		private string CreateMappingDir()
		{
			string mappingDirPath;

			if( this._mappingDirsManager.TryCreateMappingDir( out mappingDirPath ) )
			{
				return mappingDirPath;
			}

			throw new BuildingSimulationException( Properties.Resources.BuildingSimulation_CannotCreateMappingDirectory );
		}

		/// <summary>
		/// Import fills the 70 to 80 band and shares the run's cancellation token.
		/// </summary>
		private bool TryImportResults( ModuleBase module, UniqueNumbers uniqueNumbers )
		{
			CalculationProgress calculationProgress = new CalculationProgress( this._calculationProcess, ImportResultsProgressStartPercentage, StoreFormattedReportsProgressStartPercentage );

			var resultsImport = new ResultsImport( uniqueNumbers, this._project, calculationProgress, this._cancelationToken, this._calculationProcess, this._mappingDirPath );
			return resultsImport.TryImport( module );
		}

		/// <summary>
		/// Removes groups of the AHU, distribution net, generation and PV panel definitions whose
		/// linked project object no longer exists in the project data.
		/// </summary>
		private void ClearObsoleteGroups()
		{
			this.ClearObsoleteAhuGroups();
			this.ClearObsoleteDistributionNetGroups();
			this.ClearObsoleteGenerationSystemGroups();
			this.ClearObsoletePvPanelGroups();
		}

		private void ClearObsoleteAhuGroups()
		{
			AhuGroupDefinition definition = this._module.GetExternalDefinition< AhuGroupDefinition >();
			this.ClearObsoleteGroups( definition.TypeId, group => definition.GetAhu( group, this._projectData.AirHandlingUnits ) == null );
		}

		private void ClearObsoleteDistributionNetGroups()
		{
			// Single throws unless the module has exactly one definition of this type; the same
			// holds for the generation and PV definitions below.
			var definition = this._module.GroupDefinitions.OfType< DistributionNetGroupDefinition >().Single();
			this.ClearObsoleteGroups( definition.TypeId, group => definition.GetDistributionNet( group, this._projectData.DistributionNets ) == null );
		}

		private void ClearObsoleteGenerationSystemGroups()
		{
			var definition = this._module.GroupDefinitions.OfType< GenerationGroupDefinition >().Single();
			this.ClearObsoleteGroups( definition.TypeId, group => definition.GetGeneration( group, this._projectData.GenerationSystems ) == null );
		}

		private void ClearObsoletePvPanelGroups()
		{
			var definition = this._module.GroupDefinitions.OfType< PvPanelGroupDefinition >().Single();
			this.ClearObsoleteGroups( definition.TypeId, group => definition.GetPvPanel( group, this._projectData.PvPanels ) == null );
		}

		/// <summary>
		/// Works under a lock on the host group collection. Matches are copied with ToArray before
		/// removal, so the collection is not changed while it is being enumerated.
		/// </summary>
		private void ClearObsoleteGroups( Guid groupDefinitionId, Func< GroupBase, bool > isNotAssociatedToUniqueObject )
		{
			lock( this._module.Host.Groups )
			{
				foreach( var group in this._module.Host.Groups.Where( x => x.GroupDefinitionId == groupDefinitionId )
					.Where( isNotAssociatedToUniqueObject ).ToArray() )
				{
					this._projectData.RemoveGroup( group );
				}
			}
		}
	}
}
