/*
 * Day, night or night ventilation period; Day is the default.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel
{
    public enum TimeOfDayType
    {
        Day,
        Night,
        NightVentilation
    }
}
