/*
 * Contract for a report view, which fills its content when Populate is called.
 */
namespace Gardavik.Plugin.Framework
{
    public interface IReportView
    {
        void Populate();
    }
}
