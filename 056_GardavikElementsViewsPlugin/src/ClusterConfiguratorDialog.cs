/*
 * Shows a cluster configuration in a form whose text editor is two-way bound to the object's Name,
 * and reports on close whether the user accepted it. SetClusterConfiguration resets the accepted
 * flag and swaps the binding source. The OK and Cancel clicks set the flag, and FormClosed hands
 * it to Finished subscribers.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class ClusterConfiguratorDialog : Form, IClusterConfiguratorView
    {
        private bool _changesAccepted;

        public ClusterConfiguratorDialog()
        {
            InitializeComponent();
        }

        public void SetClusterConfiguration(ClusterConfiguration clusterConfiguration)
        {
            _changesAccepted = false;
            // A null configuration binds the type rather than an instance, so the editor has a
            // schema but no item to edit.
            bindingSourceClusterConfiguration.DataSource = clusterConfiguration == null ? typeof(ClusterConfiguration) : (object)clusterConfiguration;
        }

        public event EventHandler<BoolEventArgs> Finished;

        private void UltraButtonOkOnClick(object sender, EventArgs e)
        {
            _changesAccepted = true;
        }

        private void UltraButtonCancelOnClick(object sender, EventArgs e)
        {
            _changesAccepted = false;
        }

        private void ClusterConfiguratorDialogOnFormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing by any route other than OK, such as the window's close box, reports false,
            // because the flag was reset when the configuration was set.
            OnFinished(new BoolEventArgs(_changesAccepted));
        }

        private void OnFinished(BoolEventArgs eventArgs)
        {
            var handler = Finished;
            if (handler != null) handler(this, eventArgs);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
