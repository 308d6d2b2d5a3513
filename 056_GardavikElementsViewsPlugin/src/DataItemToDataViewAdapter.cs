/*
 * Adapts an IDataItemControl to IDataView by forwarding every read and write of DataItem to the
 * wrapped control, keeping no state of its own.
 */
using Gardavik.Plugin.Framework;
using Gardavik.WinForms.Control;

namespace Gardavik.Elements.Views.Plugin
{
    internal class DataItemToDataViewAdapter : IDataView
    {
        private readonly IDataItemControl _dataItemControl;

        internal DataItemToDataViewAdapter(IDataItemControl dataItemControl)
        {
            _dataItemControl = dataItemControl;
        }

        public object DataItem
        {
            get
            {
                return _dataItemControl.DataItem;
            }
            set
            {
                _dataItemControl.DataItem = value;
            }
        }
    }
}
