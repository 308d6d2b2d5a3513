using Gardavik.Plugin.Framework;
using Gardavik.WinForms.Control;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Adapts an <see cref="IDataItemControl"/> to an <see cref="IAspectView"/>.
    /// </summary>
    internal class DataItemToAspectViewAdapter : IAspectView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataItemToAspectViewAdapter"/> class.
        /// </summary>
        /// <param name="dataItemControl">The data item control to adapt.</param>
        internal DataItemToAspectViewAdapter(IDataItemControl dataItemControl)
        {
            // The adapter holds no state of its own. Every read and write goes straight to the
            // wrapped control.
            _dataItemControl = dataItemControl;
        }

        /// <summary>
        /// Gets or sets the data item of the adapted control.
        /// </summary>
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

        private readonly IDataItemControl _dataItemControl;
    }
}
