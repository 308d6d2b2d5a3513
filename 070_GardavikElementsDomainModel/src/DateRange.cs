namespace Gardavik.Elements.DomainModel
{
    /// <summary>
    /// The dates a results chart shows.
    /// </summary>
    [System.Serializable]
    public class DateRange
    {
    }
}
