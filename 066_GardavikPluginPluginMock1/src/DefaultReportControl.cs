/*
 * A read-only report view that shows one CalculationOneResults object: the project name, a grid of
 * room results, and totals for windows, building parts and investment cost. Each field is bound to
 * a property of that object through one BindingSource. Populate points the source at the module's
 * current results, so it must run after those results are set for the view to show them.
 */
using System.Windows.Forms;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class DefaultReportControl : UserControl, IReportView
    {
        /// <summary>
        /// The module is read on each Populate call rather than once, so a later call picks up
        /// whatever results the module holds by then.
        /// </summary>
        private readonly ModuleOne _module;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxTotalNumberOfWindows;
        private System.Windows.Forms.Label labelTotalNumberOfWindows;
        private System.Windows.Forms.Label labelProjectName;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label labelRooms;
        private System.Windows.Forms.DataGridView dataGridViewRoomResults;
        private System.Windows.Forms.BindingSource bindingSourceResults;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelTotalNumberOfOutlets;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxTotalNumberOfBuildingParts;
        private System.Windows.Forms.Label labelTotalInvestmentCost;
        private System.Windows.Forms.MaskedTextBox maskedTextBoxTotalInvestmentCost;
        private System.ComponentModel.IContainer components = null;

        public DefaultReportControl(ModuleOne module)
        {
            InitializeComponent();
            _module = module;
        }

        public void Populate()
        {
            // When the module or its results are null, the source falls back to the type itself,
            // which gives an empty list of that type: the bindings stay valid and the fields show
            // no values.
            bindingSourceResults.DataSource = (object)(_module?.CalculationResults) ?? typeof(CalculationOneResults);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.maskedTextBoxTotalNumberOfWindows = new System.Windows.Forms.MaskedTextBox();
            this.bindingSourceResults = new System.Windows.Forms.BindingSource(this.components);
            this.labelTotalNumberOfWindows = new System.Windows.Forms.Label();
            this.labelProjectName = new System.Windows.Forms.Label();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.labelRooms = new System.Windows.Forms.Label();
            this.dataGridViewRoomResults = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelTotalNumberOfOutlets = new System.Windows.Forms.Label();
            this.maskedTextBoxTotalNumberOfBuildingParts = new System.Windows.Forms.MaskedTextBox();
            this.labelTotalInvestmentCost = new System.Windows.Forms.Label();
            this.maskedTextBoxTotalInvestmentCost = new System.Windows.Forms.MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRoomResults)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // maskedTextBoxTotalNumberOfWindows
            //
            this.maskedTextBoxTotalNumberOfWindows.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceResults, "TotalNumberOfWindows", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.maskedTextBoxTotalNumberOfWindows.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxTotalNumberOfWindows.Location = new System.Drawing.Point(161, 231);
            this.maskedTextBoxTotalNumberOfWindows.Name = "maskedTextBoxTotalNumberOfWindows";
            this.maskedTextBoxTotalNumberOfWindows.ReadOnly = true;
            this.maskedTextBoxTotalNumberOfWindows.Size = new System.Drawing.Size(591, 20);
            this.maskedTextBoxTotalNumberOfWindows.TabIndex = 8;
            this.maskedTextBoxTotalNumberOfWindows.Text = "0";
            this.maskedTextBoxTotalNumberOfWindows.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // bindingSourceResults
            //
            this.bindingSourceResults.DataSource = typeof(CalculationOneResults);
            //
            // labelTotalNumberOfWindows
            //
            this.labelTotalNumberOfWindows.AutoSize = true;
            this.labelTotalNumberOfWindows.Location = new System.Drawing.Point(3, 228);
            this.labelTotalNumberOfWindows.Name = "labelTotalNumberOfWindows";
            this.labelTotalNumberOfWindows.Padding = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.labelTotalNumberOfWindows.Size = new System.Drawing.Size(131, 22);
            this.labelTotalNumberOfWindows.TabIndex = 7;
            this.labelTotalNumberOfWindows.Text = "Total number of windows:";
            //
            // labelProjectName
            //
            this.labelProjectName.AutoSize = true;
            this.labelProjectName.Location = new System.Drawing.Point(3, 0);
            this.labelProjectName.Name = "labelProjectName";
            this.labelProjectName.Padding = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.labelProjectName.Size = new System.Drawing.Size(75, 22);
            this.labelProjectName.TabIndex = 9;
            this.labelProjectName.Text = "Project name:";
            //
            // textBoxProjectName
            //
            this.textBoxProjectName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceResults, "ProjectName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxProjectName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxProjectName.Location = new System.Drawing.Point(161, 3);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.ReadOnly = true;
            this.textBoxProjectName.Size = new System.Drawing.Size(591, 20);
            this.textBoxProjectName.TabIndex = 10;
            //
            // labelRooms
            //
            this.labelRooms.AutoSize = true;
            this.labelRooms.Location = new System.Drawing.Point(3, 26);
            this.labelRooms.Name = "labelRooms";
            this.labelRooms.Padding = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.labelRooms.Size = new System.Drawing.Size(46, 22);
            this.labelRooms.TabIndex = 11;
            this.labelRooms.Text = "Rooms:";
            //
            // dataGridViewRoomResults
            //
            this.dataGridViewRoomResults.AllowUserToAddRows = false;
            this.dataGridViewRoomResults.AllowUserToDeleteRows = false;
            this.dataGridViewRoomResults.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewRoomResults.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridViewRoomResults, 2);
            this.dataGridViewRoomResults.DataBindings.Add(new System.Windows.Forms.Binding("DataSource", this.bindingSourceResults, "RoomResultsList", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dataGridViewRoomResults.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRoomResults.Location = new System.Drawing.Point(6, 51);
            this.dataGridViewRoomResults.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.dataGridViewRoomResults.Name = "dataGridViewRoomResults";
            this.dataGridViewRoomResults.ReadOnly = true;
            this.dataGridViewRoomResults.RowHeadersVisible = false;
            this.dataGridViewRoomResults.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRoomResults.Size = new System.Drawing.Size(746, 174);
            this.dataGridViewRoomResults.TabIndex = 12;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelProjectName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewRoomResults, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBoxProjectName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxTotalNumberOfWindows, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelRooms, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTotalNumberOfWindows, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelTotalNumberOfOutlets, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxTotalNumberOfBuildingParts, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelTotalInvestmentCost, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.maskedTextBoxTotalInvestmentCost, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(755, 458);
            this.tableLayoutPanel1.TabIndex = 13;
            //
            // labelTotalNumberOfOutlets
            //
            this.labelTotalNumberOfOutlets.AutoSize = true;
            this.labelTotalNumberOfOutlets.Location = new System.Drawing.Point(3, 254);
            this.labelTotalNumberOfOutlets.Name = "labelTotalNumberOfOutlets";
            this.labelTotalNumberOfOutlets.Padding = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.labelTotalNumberOfOutlets.Size = new System.Drawing.Size(152, 22);
            this.labelTotalNumberOfOutlets.TabIndex = 13;
            this.labelTotalNumberOfOutlets.Text = "Total number of building parts:";
            //
            // maskedTextBoxTotalNumberOfBuildingParts
            //
            this.maskedTextBoxTotalNumberOfBuildingParts.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceResults, "TotalNumberOfBuildingParts", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.maskedTextBoxTotalNumberOfBuildingParts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxTotalNumberOfBuildingParts.Location = new System.Drawing.Point(161, 257);
            this.maskedTextBoxTotalNumberOfBuildingParts.Name = "maskedTextBoxTotalNumberOfBuildingParts";
            this.maskedTextBoxTotalNumberOfBuildingParts.ReadOnly = true;
            this.maskedTextBoxTotalNumberOfBuildingParts.Size = new System.Drawing.Size(591, 20);
            this.maskedTextBoxTotalNumberOfBuildingParts.TabIndex = 14;
            this.maskedTextBoxTotalNumberOfBuildingParts.Text = "0";
            this.maskedTextBoxTotalNumberOfBuildingParts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // labelTotalInvestmentCost
            //
            this.labelTotalInvestmentCost.AutoSize = true;
            this.labelTotalInvestmentCost.Location = new System.Drawing.Point(3, 280);
            this.labelTotalInvestmentCost.Name = "labelTotalInvestmentCost";
            this.labelTotalInvestmentCost.Padding = new System.Windows.Forms.Padding(3, 9, 0, 0);
            this.labelTotalInvestmentCost.Size = new System.Drawing.Size(114, 20);
            this.labelTotalInvestmentCost.TabIndex = 15;
            this.labelTotalInvestmentCost.Text = "Total investment cost:";
            //
            // maskedTextBoxTotalInvestmentCost
            //
            this.maskedTextBoxTotalInvestmentCost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceResults, "TotalInvestmentCost", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null, "C2"));
            this.maskedTextBoxTotalInvestmentCost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.maskedTextBoxTotalInvestmentCost.Location = new System.Drawing.Point(161, 283);
            this.maskedTextBoxTotalInvestmentCost.Name = "maskedTextBoxTotalInvestmentCost";
            this.maskedTextBoxTotalInvestmentCost.ReadOnly = true;
            this.maskedTextBoxTotalInvestmentCost.Size = new System.Drawing.Size(591, 20);
            this.maskedTextBoxTotalInvestmentCost.TabIndex = 16;
            this.maskedTextBoxTotalInvestmentCost.Text = "0.00";
            this.maskedTextBoxTotalInvestmentCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // DefaultReportControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DefaultReportControl";
            this.Size = new System.Drawing.Size(755, 458);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRoomResults)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
