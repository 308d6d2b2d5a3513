/*
 * Declares a heading navigation view that is given its presenter and filled through StartFill,
 * AddHeading with each heading's parent, and EndFill.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IFormattedReportNavigationView : IView
    {
        void SetPresenter(FormattedReportNavigationPresenter formattedReportNavigationPresenter);
        void StartFill();
        void AddHeading(Heading heading, Heading parent);
        void EndFill();
    }
}
