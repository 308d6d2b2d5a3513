using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Gardavik.Plugin.PluginMock1
{
    partial class RoomAspectAControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Label labelNumberOfWindows;

        private Label labelAveragePerimeterPerWindow;

        private Label labelTotalWindowPerimeter;

        private MaskedTextBox maskedTextBoxNumberOfWindows;
        private MaskedTextBox maskedTextBoxAveragePerimeterPerWindow;
        private MaskedTextBox maskedTextBoxTotalWindowPerimeter;
        private BindingSource bindingSourceRoomAspectA;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelNumberOfWindows = new System.Windows.Forms.Label();
            this.labelAveragePerimeterPerWindow = new System.Windows.Forms.Label();
            this.labelTotalWindowPerimeter = new System.Windows.Forms.Label();
            this.maskedTextBoxNumberOfWindows = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxAveragePerimeterPerWindow = new System.Windows.Forms.MaskedTextBox();
            this.maskedTextBoxTotalWindowPerimeter = new System.Windows.Forms.MaskedTextBox();
            this.bindingSourceRoomAspectA = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRoomAspectA)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNumberOfWindows
            // 
            this.labelNumberOfWindows.AutoSize = true;
            this.labelNumberOfWindows.Location = new System.Drawing.Point(3, 35);
            this.labelNumberOfWindows.Name = "labelNumberOfWindows";
            this.labelNumberOfWindows.Size = new System.Drawing.Size(103, 13);
            this.labelNumberOfWindows.TabIndex = 3;
            this.labelNumberOfWindows.Text = "Number of windows:";
            // 
            // labelAveragePerimeterPerWindow
            // 
            this.labelAveragePerimeterPerWindow.AutoSize = true;
            this.labelAveragePerimeterPerWindow.Location = new System.Drawing.Point(3, 61);
            this.labelAveragePerimeterPerWindow.Name = "labelAveragePerimeterPerWindow";
            this.labelAveragePerimeterPerWindow.Size = new System.Drawing.Size(153, 13);
            this.labelAveragePerimeterPerWindow.TabIndex = 4;
            this.labelAveragePerimeterPerWindow.Text = "Average perimeter per window:";
            // 
            // labelTotalWindowPerimeter
            // 
            this.labelTotalWindowPerimeter.AutoSize = true;
            this.labelTotalWindowPerimeter.Location = new System.Drawing.Point(3, 87);
            this.labelTotalWindowPerimeter.Name = "labelTotalWindowPerimeter";
            this.labelTotalWindowPerimeter.Size = new System.Drawing.Size(119, 13);
            this.labelTotalWindowPerimeter.TabIndex = 5;
            this.labelTotalWindowPerimeter.Text = "Total window perimeter:";
            // 
            // maskedTextBoxNumberOfWindows
            // 
            this.maskedTextBoxNumberOfWindows.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceRoomAspectA, "NumberOfWindows", true, DataSourceUpdateMode.OnPropertyChanged, null, "N0"));
            this.maskedTextBoxNumberOfWindows.Location = new System.Drawing.Point(162, 32);
            this.maskedTextBoxNumberOfWindows.Name = "maskedTextBoxNumberOfWindows";
            this.maskedTextBoxNumberOfWindows.Size = new System.Drawing.Size(100, 20);
            this.maskedTextBoxNumberOfWindows.TabIndex = 6;
            this.maskedTextBoxNumberOfWindows.Text = "1";
            this.maskedTextBoxNumberOfWindows.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // maskedTextBoxAveragePerimeterPerWindow
            // 
            this.maskedTextBoxAveragePerimeterPerWindow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceRoomAspectA, "AveragePerimeterPerWindow", true, DataSourceUpdateMode.OnPropertyChanged, null, "N2"));
            this.maskedTextBoxAveragePerimeterPerWindow.Location = new System.Drawing.Point(162, 58);
            this.maskedTextBoxAveragePerimeterPerWindow.Name = "maskedTextBoxAveragePerimeterPerWindow";
            this.maskedTextBoxAveragePerimeterPerWindow.Size = new System.Drawing.Size(100, 20);
            this.maskedTextBoxAveragePerimeterPerWindow.TabIndex = 7;
            this.maskedTextBoxAveragePerimeterPerWindow.Text = "4";
            this.maskedTextBoxAveragePerimeterPerWindow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // maskedTextBoxTotalWindowPerimeter
            // 
            this.maskedTextBoxTotalWindowPerimeter.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceRoomAspectA, "TotalWindowPerimeter", true, DataSourceUpdateMode.OnPropertyChanged, null, "N2"));
            this.maskedTextBoxTotalWindowPerimeter.Enabled = false;
            this.maskedTextBoxTotalWindowPerimeter.Location = new System.Drawing.Point(162, 84);
            this.maskedTextBoxTotalWindowPerimeter.Name = "maskedTextBoxTotalWindowPerimeter";
            this.maskedTextBoxTotalWindowPerimeter.Size = new System.Drawing.Size(100, 20);
            this.maskedTextBoxTotalWindowPerimeter.TabIndex = 8;
            this.maskedTextBoxTotalWindowPerimeter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // bindingSourceRoomAspectA
            // 
            this.bindingSourceRoomAspectA.DataSource = typeof(RoomAspectAData);
            // 
            // RoomAspectAControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.maskedTextBoxTotalWindowPerimeter);
            this.Controls.Add(this.maskedTextBoxAveragePerimeterPerWindow);
            this.Controls.Add(this.maskedTextBoxNumberOfWindows);
            this.Controls.Add(this.labelTotalWindowPerimeter);
            this.Controls.Add(this.labelAveragePerimeterPerWindow);
            this.Controls.Add(this.labelNumberOfWindows);
            this.Name = "RoomAspectAControl";
            this.Size = new System.Drawing.Size(410, 326);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceRoomAspectA)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


    }
}
