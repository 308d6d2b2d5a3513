using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;

namespace Gardavik.NuoGui.Views.Library.List
{
    /// <summary>
    /// The binding source of a grid list; its list of domain objects reports their model changes.
    /// </summary>
    public class DomainBindingSource : BindingSource
    {
        public INotifyModelChanged DataSourceAsList => DataSource as INotifyModelChanged;

        /// <summary>On another binding source, no news of new item properties: Mono reads that source anew as it moves to
        /// another item and tells of them first, which its grid takes for a new list while its position is in the old one.
        /// An item removed from that source comes as the whole list: Mono has read the list anew as the source's current item
        /// changed, before the news of the removal, which would remove the row after it a second time.</summary>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.PropertyDescriptorChanged || !(DataSource is BindingSource))
            {
                base.OnListChanged(e.ListChangedType == ListChangedType.ItemDeleted && DataSource is BindingSource ? new ListChangedEventArgs(ListChangedType.Reset, -1) : e);
            }
        }
    }
}
