/*
 * Loads building simulation results from an output directory on first access and caches them until
 * the directory changes.
 */
using log4net;

namespace Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults {
    public class BuildingSimulationResultsProvider {
        private readonly object _syncLock = new object();
        string _outputDirectory;
        BuildingSimulationResults _buildingSimulationResults;

        public string OutputDirectory {
            get { return _outputDirectory; }
            set
            {
                // Changing the directory discards the cached results under the same lock that
                // loading uses, so the next read of Results reloads from the new directory.
                lock (_syncLock) {
                    _outputDirectory = value;
                    _buildingSimulationResults = null;
                }
            }
        }

        public BuildingSimulationResults Results {
            get {
                // Uses a double check. The outer test avoids taking the lock once results are
                // cached, and the inner test stops a second thread from reading again after the
                // first has loaded.
                if (_buildingSimulationResults == null && !string.IsNullOrEmpty(OutputDirectory)) {
                    lock (_syncLock) {
                        if (_buildingSimulationResults == null && !string.IsNullOrEmpty(OutputDirectory)) {
                            ProjectFileReader projectFileReader = new ProjectFileReader(OutputDirectory);
                            try {
                                projectFileReader.ReadResults();
                            }
                            catch (System.Exception e) {
                                LogManager.GetLogger(typeof (BuildingSimulationResultsProvider)).Error(e.Message);
                            }
                            // Results are cached only when the reader produced some with at least
                            // one room. Otherwise null is returned, and the next read tries the
                            // directory again.
                            if(projectFileReader.Results != null && projectFileReader.Results.LocalData.Rooms.Count != 0)
                                _buildingSimulationResults = projectFileReader.Results;
                        }
                    }
                }
                return _buildingSimulationResults;
            }
        }
    }
}
