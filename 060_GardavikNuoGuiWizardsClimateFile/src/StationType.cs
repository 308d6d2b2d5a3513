/*
 * Station kinds reported by analysis; they select step 2's visible fields.
 */
namespace Gardavik.NuoGui.Wizards.ClimateFileImport
{
    public enum StationType { KNMI, EPW, SCENARIO, Unknown }
}
