/*
 * Severity of a reported result message: error, warning or info.
 */
namespace Gardavik.NuoGui.DomainModel.ResultsModel.ErrorResultsModel
{
    public enum ErrorType
    {
        Error,
        Warning,
        Info
    }
}
