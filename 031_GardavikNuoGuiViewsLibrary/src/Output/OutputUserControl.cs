/*
 * Shows plain text output in a rich text box. SetLog appends one line per call. ClearLog, the
 * context menu's clear item and the toolbar's "Clear text" tool all empty the box.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace Gardavik.NuoGui.Views.Library.Output
{
    public partial class OutputUserControl : UserControl
    {
        /// <summary>
        /// Has the same signature as SetLog, so SetLog can be wrapped in it and passed to Invoke or
        /// BeginInvoke from another thread.
        /// </summary>
        public delegate void SetLogDelegate(String message);

        #region Constructor, dispose and initialization if components

        public OutputUserControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the box starts empty even if the applied
            // resources put text in it.
            txtboxOutput.Clear();
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #endregion

        #region Public functions

        public void SetLog(String message)
        {
            // Writes to the control directly, so it must be called on the control's thread.
            txtboxOutput.AppendText(message + Environment.NewLine);
        }

        public void ClearLog()
        {
            txtboxOutput.Clear();
        }
        
        #endregion

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtboxOutput.Copy();
        }

        private void clearAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtboxOutput.Clear();
        }

        private void tlbrsmngrErrorHandling_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are matched as strings and must equal the keys given to the tools in
            // InitializeComponent.
            switch (e.Tool.Key)
            {
                case "Clear text":
                    {
                        ClearLog();
                        break;
                    }
                    
            }
        }
    }
}
