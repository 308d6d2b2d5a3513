/*
 * Contract for a tool that analyses a climate file: Run reports success as a bool,
 * RequestLastErrorMessage supplies text after a failure, and the remaining properties expose the
 * detected station type, name, scenario, period and year type.
 */
using System;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter
{
    public interface IAnalysisTool
    {
        bool Run(string climateFileName);

        string RequestLastErrorMessage();

        StationType TypeOfStation { get; }

        string StationName { get; }

        string StationScenario { get; }

        DateTime StartPeriod { get;  }

        DateTime EndPeriod { get; }

        string YearType { get; }
    }
}
