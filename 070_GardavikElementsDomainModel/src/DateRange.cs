namespace Gardavik.Elements.DomainModel
{
    /// <summary>
    /// The dates a results chart shows.
    /// </summary>
    public class DateRange
    {
    }
}
