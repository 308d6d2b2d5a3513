using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Interaction logic for KpiDashboardImageExportControl.xaml
    /// </summary>
    public partial class KpiDashboardImageExportControl : IKpiDashboardImageExportView
    {
        #region Constructors

        /// <summary>
        /// Forwards the button's routed click as a plain Click event, so subscribers see only this
        /// control and EventArgs.Empty, never the routed arguments.
        /// </summary>
        public KpiDashboardImageExportControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        public event EventHandler<EventArgs> Click;

        #endregion

        #region Events

        public event EventHandler Disposed;

        #endregion

        #region Public methods

        /// <summary>
        /// Releases resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Non-public methods

        private void ImageExportButtonOnClick(object sender, RoutedEventArgs e)
        {
            OnClick();
        }

        private void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources;
        /// <c>false</c> to release only unmanaged resources.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Disposing only raises Disposed, so listeners can detach; the control itself has no
            // resources to release here.
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
