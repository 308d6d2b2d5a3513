namespace Gardavik.Elements.DomainModel
{
    /// <summary>
    /// Base of the plain display settings of a results chart.
    /// </summary>
    public abstract class DisplaySettingsBase
    {
    }
}
