/*
 * Holds the chosen climate file name, lets it be changed and reports whether the current file
 * verifies.
 */
namespace Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter
{
    public interface IClimateFile
    {
        string Name { get; }

        bool ChangeFile(string climateFileName);

        bool Verified();

        bool Exists(string climateFileName);
    }
}
