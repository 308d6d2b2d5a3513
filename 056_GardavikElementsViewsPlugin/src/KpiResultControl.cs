using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Control for displaying a KPI result.
    /// </summary>
    public class KpiResultControl : KpiControlBase, IKpiResultView, IOrbitingKpiControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KpiResultControl"/> class.
        /// </summary>
        public KpiResultControl()
        {
            InitializeComponent();
            ShowDesignValues();
        }

        /// <summary>
        /// Occurs when the weight of the KPI has changed.
        /// </summary>
        public event EventHandler WeightChanged;

        /// <summary>
        /// Gets or sets the mark.
        /// </summary>
        /// <value>The mark.</value>
        public override double? Mark
        {
            set
            {
                // This uses the same 0.1 tolerance as the base class, so the label text changes
                // only when the colour does.
                if (!Equals(Mark, value, 0.1))
                {
                    base.Mark = value;
                    // One decimal in the current culture. For example, 7.25 becomes "7.3", or
                    // "7,3" with a comma separator, and null gives an empty label.
                    labelMark.Text = Mark != null ? Mark.Value.ToString("0.0", CultureInfo.CurrentCulture) : String.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        /// <value>The weight.</value>
        public double? Weight
        {
            get
            {
                return _weight;
            }

            set
            {
                // The weight is compared with a tolerance of 1. For example, a change from 10 to
                // 10.5 is ignored and no WeightChanged is raised.
                if (!Equals(_weight, value, 1d))
                {
                    _weight = value;
                    OnWeightChanged();
                }
            }
        }

        /// <summary>
        /// Sets the name of the KPI.
        /// </summary>
        /// <param name="value">The name.</param>
        public void SetName(string value)
        {
            labelTheme.Text = value;
        }

        /// <summary>
        /// Sets the mark.
        /// </summary>
        /// <param name="value">The mark.</param>
        public void SetMark(double? value)
        {
            Mark = value;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Layout"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.LayoutEventArgs"/> that contains the event data.</param>
        protected override void OnLayout(LayoutEventArgs e)
        {
            // Layout is suspended so that the font changes below do not start nested layout passes
            // while this one runs.
            SuspendLayout();
            base.OnLayout(e);

            if (labelTheme != null)
            {
                AutoScaleFontSize(labelTheme);
            }

            if (labelMark != null)
            {
                // The mark font is one eighth of the width, but at least 9. For example, 200 px
                // gives 25 and 60 px gives 9.
                float labelMarkFontSize = Math.Max(MinFontSize, Width / FontSizeScaleFactor);
                labelMark.Font = new Font(FontFamily.GenericSansSerif, labelMarkFontSize);
            }

            ResumeLayout();
        }

        private void ShowDesignValues()
        {
            if (OperationInfoBase.IsInDesignMode)
            {
                labelTheme.Text = "[Name]";
                labelMark.Text = "[Mark]";
            }
        }

        /// <summary>
        /// Raises the <see cref="WeightChanged"/> event.
        /// </summary>
        protected virtual void OnWeightChanged()
        {
            if (WeightChanged != null)
            {
                WeightChanged(this, EventArgs.Empty);
            }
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
            labelTheme = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            labelMark = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            labelTheme.Anchor = AnchorStyles.None;
            labelTheme.AutoSize = true;
            labelTheme.Location = new Point(80, 58);
            labelTheme.Name = "labelTheme";
            labelTheme.Size = new Size(40, 13);
            labelTheme.TabIndex = 0;
            labelTheme.TextAlign = ContentAlignment.BottomCenter;

            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(labelMark, 0, 2);
            tableLayoutPanel1.Controls.Add(labelTheme, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            tableLayoutPanel1.Size = new Size(200, 200);
            tableLayoutPanel1.TabIndex = 2;

            labelMark.Anchor = AnchorStyles.None;
            labelMark.AutoSize = true;
            labelMark.Location = new Point(84, 108);
            labelMark.Name = "labelMark";
            labelMark.Size = new Size(31, 13);
            labelMark.TabIndex = 1;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            ForeColor = Color.FromArgb(0, 0, 0);
            Name = "KpiResultControl";
            Radius = 100;
            Size = new Size(200, 200);
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        private double? _weight;
        private System.ComponentModel.IContainer components;
        private Label labelTheme;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelMark;
    }
}
