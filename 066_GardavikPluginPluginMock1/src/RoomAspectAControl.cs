/*
 * Hosts an editor for one RoomAspectAData item: setting DataItem points the designer's binding
 * source at it, so the masked text boxes read and write its values.
 */
using Gardavik.Plugin.Framework;
using System.Windows.Forms;

namespace Gardavik.Plugin.PluginMock1
{
    public partial class RoomAspectAControl : UserControl, IDataView
    {
        private RoomAspectAData _dataItem;

        public RoomAspectAControl()
        {
            InitializeComponent();
        }

        public object DataItem
        {
            get { return _dataItem; }
            set
            {
                // Guard against setting to same dataItems
                if ((object)_dataItem == value)
                    return;

                // A value of any other type throws here before state changes; null is accepted and
                // rebinds the source to the bare type.
                _dataItem = (RoomAspectAData)value;

                // Make bindingSource use updated dataitem
                bindingSourceRoomAspectA.DataSource = _dataItem ?? (object)typeof(RoomAspectAData);
            }
        }
    }
}
