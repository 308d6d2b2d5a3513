/*
 * Base table view contract that receives its rows as an untyped IEnumerable.
 */
using System.Collections;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface ITableView : IView
    {
        void SetData(IEnumerable data);
    }
}
