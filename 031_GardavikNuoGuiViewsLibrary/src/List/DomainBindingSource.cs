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
    }
}
