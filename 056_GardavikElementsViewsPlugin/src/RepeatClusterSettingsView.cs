namespace Gardavik.Elements.Views.Plugin
{
    using System.Windows.Forms;
    using Gardavik.Plugin.Framework;

    /// <summary>
    /// View of the <see cref="RepeatClusterSettingsView"/> to select/unselect repeat cluster settings.
    /// </summary>
    public partial class RepeatClusterSettingsView : UserControl, IDataView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RepeatClusterSettingsView"/> class.
        /// </summary>
        /// <param name="caption">Caption of the view.</param>
        public RepeatClusterSettingsView(string caption)
        {
            this.InitializeComponent();
            // The caption goes on the group box header, set after InitializeComponent so the
            // designer value does not overwrite it.
            this.ultraExpandableGroupBox.Text = caption;
        }

        /// <summary>
        /// Data to show.
        /// </summary>
        public object DataItem
        {
            get
            {
                // The view keeps no copy of its own; it reads and writes the grid's data item, so
                // setting null here shows an empty grid.
                return this.repeatClusterSettingsGridListControl.DataItem;
            }

            set
            {
                this.repeatClusterSettingsGridListControl.DataItem = value;
            }
        }
    }
}
