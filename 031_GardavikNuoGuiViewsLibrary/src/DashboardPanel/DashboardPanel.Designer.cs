namespace Gardavik.NuoGui.Views.Library.DashboardPanel
{
    partial class DashboardPanel
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DashboardPanel
            // 
            this.Margin = new System.Windows.Forms.Padding(0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
