/*
 * Contract for converting a climate file using a chosen period, description, year type and station
 * type, with error text on failure and the generated file's name.
 */
using System;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter
{
    public interface IConversionTool
    {
        bool Run(string climateFileName, DateTime startDate, DateTime endDate, string description, string yearType, StationType stationType);

        string RequestLastErrorMessage();

        String GeneratedClimateFileName { get; }
    }
}
