namespace Gardavik.Elements.DomainModel
{
    /// <summary>
    /// Base of the plain display settings of a results chart.
    /// </summary>
    [System.Serializable]
    public abstract class DisplaySettingsBase
    {
    }
}
