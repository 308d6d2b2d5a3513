using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel
{
    partial class CalculationControlPanelUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(CalculationControlPanelUserControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            ultraPanelLegend = new Infragistics.Win.Misc.UltraPanel();
            tableLayoutPanelLegend = new System.Windows.Forms.TableLayoutPanel();
            ultraLabelLegendError = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelLegendSuccess = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelLegendStarted = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelLegendUndefined = new Infragistics.Win.Misc.UltraLabel();
            ultraLabelLegendCaption = new Infragistics.Win.Misc.UltraLabel();
            tableLayoutPanelCalculations = new System.Windows.Forms.TableLayoutPanel();
            tableLayoutPanel.SuspendLayout();
            ultraPanelLegend.ClientArea.SuspendLayout();
            ultraPanelLegend.SuspendLayout();
            tableLayoutPanelLegend.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(tableLayoutPanel, "tableLayoutPanel");
            tableLayoutPanel.Controls.Add(ultraPanelLegend, 0, 1);
            tableLayoutPanel.Controls.Add(tableLayoutPanelCalculations, 0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // ultraPanelLegend
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            ultraPanelLegend.Appearance = appearance1;
            resources.ApplyResources(ultraPanelLegend, "ultraPanelLegend");
            ultraPanelLegend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ultraPanelLegend.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanelLegend.ClientArea
            // 
            ultraPanelLegend.ClientArea.Controls.Add(tableLayoutPanelLegend);
            ultraPanelLegend.Name = "ultraPanelLegend";
            // 
            // tableLayoutPanelLegend
            // 
            resources.ApplyResources(tableLayoutPanelLegend, "tableLayoutPanelLegend");
            tableLayoutPanelLegend.Controls.Add(ultraLabelLegendError, 0, 4);
            tableLayoutPanelLegend.Controls.Add(ultraLabelLegendSuccess, 0, 3);
            tableLayoutPanelLegend.Controls.Add(ultraLabelLegendStarted, 0, 2);
            tableLayoutPanelLegend.Controls.Add(ultraLabelLegendUndefined, 0, 1);
            tableLayoutPanelLegend.Controls.Add(ultraLabelLegendCaption, 0, 0);
            tableLayoutPanelLegend.Name = "tableLayoutPanelLegend";
            // 
            // ultraLabelLegendError
            // 
            resources.ApplyResources(ultraLabelLegendError, "ultraLabelLegendError");
            ultraLabelLegendError.Name = "ultraLabelLegendError";
            // 
            // ultraLabelLegendSuccess
            // 
            resources.ApplyResources(ultraLabelLegendSuccess, "ultraLabelLegendSuccess");
            ultraLabelLegendSuccess.Name = "ultraLabelLegendSuccess";
            // 
            // ultraLabelLegendStarted
            // 
            resources.ApplyResources(ultraLabelLegendStarted, "ultraLabelLegendStarted");
            ultraLabelLegendStarted.Name = "ultraLabelLegendStarted";
            // 
            // ultraLabelLegendUndefined
            // 
            resources.ApplyResources(ultraLabelLegendUndefined, "ultraLabelLegendUndefined");
            ultraLabelLegendUndefined.Name = "ultraLabelLegendUndefined";
            // 
            // ultraLabelLegendCaption
            // 
            resources.ApplyResources(ultraLabelLegendCaption, "ultraLabelLegendCaption");
            ultraLabelLegendCaption.Name = "ultraLabelLegendCaption";
            // 
            // tableLayoutPanelCalculations
            // 
            resources.ApplyResources(tableLayoutPanelCalculations, "tableLayoutPanelCalculations");
            tableLayoutPanelCalculations.ColumnCount = 1;
            tableLayoutPanelCalculations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanelCalculations.RowCount = 1;
            tableLayoutPanelCalculations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            tableLayoutPanelCalculations.Name = "tableLayoutPanelCalculations";
            // 
            // CalculationControlPanelUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(tableLayoutPanel);
            Name = "CalculationControlPanelUserControl";
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            ultraPanelLegend.ClientArea.ResumeLayout(false);
            ultraPanelLegend.ClientArea.PerformLayout();
            ultraPanelLegend.ResumeLayout(false);
            ultraPanelLegend.PerformLayout();
            tableLayoutPanelLegend.ResumeLayout(false);
            tableLayoutPanelLegend.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel ultraPanelLegend;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLegend;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLegendUndefined;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLegendCaption;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLegendStarted;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLegendError;
        private Infragistics.Win.Misc.UltraLabel ultraLabelLegendSuccess;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCalculations;
    }
}
