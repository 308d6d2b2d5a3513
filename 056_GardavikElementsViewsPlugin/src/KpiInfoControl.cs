using System;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// User control that shows meta information on a KPI's calculation.
    /// </summary>
    public class KpiInfoControl : UserControl, IKpiInfoView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KpiInfoControl"/> class.
        /// </summary>
        public KpiInfoControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the name of the KPI.
        /// </summary>
        /// <param name="kpiName">Name of the kpi.</param>
        public void SetKpiName(string kpiName)
        {
            // Each setter only changes a label's text. The labels auto-size, and the control grows
            // and shrinks with them.
            kpiNameLabel.Text = kpiName;
        }

        /// <summary>
        /// Sets the coupling level.
        /// </summary>
        /// <param name="couplingLevel">The coupling level.</param>
        public void SetCouplingLevel(string couplingLevel)
        {
            couplingLevelLabel.Text = couplingLevel;
        }

        /// <summary>
        /// Sets the name of the module.
        /// </summary>
        /// <param name="moduleName">Name of the module.</param>
        public void SetModuleName(string moduleName)
        {
            pluginNameLabel.Text = moduleName;
        }

        /// <summary>
        /// Sets the date and time of calculation.
        /// </summary>
        /// <param name="calculationDateTime">The calculation time.</param>
        public void SetCalculationDateTime(DateTime calculationDateTime)
        {
            // This uses the current culture's default date and time format. The label starts
            // hidden and nothing here shows it.
            calculationDateTimeLabel.Text = calculationDateTime.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            kpiNameLabel = new Label();
            couplingLevelLabel = new Label();
            pluginNameLabel = new Label();
            calculationDateTimeLabel = new Label();
            SuspendLayout();

            kpiNameLabel.AutoSize = true;
            kpiNameLabel.Font = new Font("Microsoft Sans Serif", 10.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            kpiNameLabel.Location = new Point(3, 3);
            kpiNameLabel.Name = "kpiNameLabel";
            kpiNameLabel.Size = new Size(76, 17);
            kpiNameLabel.TabIndex = 0;

            couplingLevelLabel.AutoSize = true;
            couplingLevelLabel.Location = new Point(3, 22);
            couplingLevelLabel.Name = "couplingLevelLabel";
            couplingLevelLabel.Size = new Size(77, 13);
            couplingLevelLabel.TabIndex = 1;

            pluginNameLabel.AutoSize = true;
            pluginNameLabel.Location = new Point(3, 40);
            pluginNameLabel.Name = "pluginNameLabel";
            pluginNameLabel.Size = new Size(65, 13);
            pluginNameLabel.TabIndex = 2;

            calculationDateTimeLabel.AutoSize = true;
            calculationDateTimeLabel.Location = new Point(3, 58);
            calculationDateTimeLabel.Name = "calculationDateTimeLabel";
            calculationDateTimeLabel.Size = new Size(120, 13);
            calculationDateTimeLabel.TabIndex = 3;
            calculationDateTimeLabel.Visible = false;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(calculationDateTimeLabel);
            Controls.Add(kpiNameLabel);
            Controls.Add(pluginNameLabel);
            Controls.Add(couplingLevelLabel);
            Name = "KpiInfoControl";
            Size = new Size(164, 89);
            ResumeLayout(false);
            PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private Label kpiNameLabel;
        private Label couplingLevelLabel;
        private Label pluginNameLabel;
        private Label calculationDateTimeLabel;
    }
}
