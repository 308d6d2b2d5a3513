using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    public partial class ValueGridCellUserControl: Control
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        private IContainer components;
        private System.Windows.Forms.Label lblHour;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblHour = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHour
            // 
            this.lblHour.BackColor = System.Drawing.Color.Transparent;
            this.lblHour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHour.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHour.Location = new System.Drawing.Point(0, 0);
            this.lblHour.Margin = new System.Windows.Forms.Padding(0);
            this.lblHour.Name = "lblHour";
            this.lblHour.Size = new System.Drawing.Size(16, 16);
            this.lblHour.TabIndex = 0;
            this.lblHour.Text = "0";
            this.lblHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHour.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblHour_MouseUp);
            this.lblHour.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblHour_MouseDown);
            this.lblHour.MouseEnter += new System.EventHandler(this.lblHour_MouseEnter);
            // 
            // UctrlOccupancyInputHour
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblHour);
            this.Name = "UctrlOccupancyInputHour";
            this.Size = new System.Drawing.Size(16, 16);
            this.EnabledChanged += new System.EventHandler(this.UctrlSelectionHour_EnabledChanged);
            this.ResumeLayout(false);

        }
        
        #endregion
    }
}
