/*
 * Wizard step view showing the station type, name, scenario and period found for a climate file,
 * with a presenter created on the first load to fill it and react to it. The name, the scenario
 * and both date pickers report edits through OnValueChanged, except while SetPeriodRange is
 * changing the pickers' limits. The presenter can hide the scenario row or the period rows and can
 * enable the next step; moving forward raises OnNextPage.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.Wizards.ClimateFileImport.Presenter;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.View
{
    /// <summary>
    /// Step 2: the station and the period that the analysis found, to be converted.
    /// </summary>
    public class UctrlWizardStep2Properties : UctrlWizardStepBase, ICtrlWizardStep2Properties
    {
        private readonly TableLayoutPanel _table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
        private readonly Label _lblStationType = new Label();
        private readonly TextBox _txtStationName = new TextBox { Width = 300 };
        private readonly TextBox _txtStationScenario = new TextBox { Width = 300 };
        private readonly DateTimePicker _dtpStartPeriod = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly DateTimePicker _dtpEndPeriod = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly Label _lblScenario = new Label { Text = "Scenario" };
        private readonly Label _lblStartPeriod = new Label { Text = "Start" };
        private readonly Label _lblEndPeriod = new Label { Text = "End" };
        private WizardStep2PropertiesPresenter _presenter;
        /// <summary>
        /// True only during SetPeriodRange, so that value changes the pickers make on their own are
        /// not reported as user edits.
        /// </summary>
        private bool _settingRange;

        public event EventHandler OnValueInitialize;
        public event EventHandler OnValueChanged;
        public event EventHandler OnNextPage;

        public UctrlWizardStep2Properties()
        {
            // With two columns, the controls fill the table row by row, so each label sits beside
            // its field.
            _table.Controls.AddRange(new Control[]
            {
                new Label { Text = "Type" }, _lblStationType,
                new Label { Text = "Station" }, _txtStationName,
                _lblScenario, _txtStationScenario,
                _lblStartPeriod, _dtpStartPeriod,
                _lblEndPeriod, _dtpEndPeriod
            });
            Controls.Add(_table);
            _txtStationName.TextChanged += ValueChanged;
            _txtStationScenario.TextChanged += ValueChanged;
            _dtpStartPeriod.ValueChanged += ValueChanged;
            _dtpEndPeriod.ValueChanged += ValueChanged;
        }

        public string StationType
        {
            set { _lblStationType.Text = value; }
        }

        public string StationName
        {
            get { return _txtStationName.Text; }
            set { _txtStationName.Text = value ?? string.Empty; }
        }

        public string StationScenario
        {
            get { return _txtStationScenario.Text; }
            set { _txtStationScenario.Text = value ?? string.Empty; }
        }

        public DateTime? StartPeriod
        {
            // The getter always gives the picker's date and never null.
            get { return _dtpStartPeriod.Value; }
            // A null value leaves the picker's current date in place; a date outside its MinDate
            // and MaxDate makes the picker throw, so the range must allow the date before it is
            // set.
            set { if (value != null) _dtpStartPeriod.Value = value.Value; }
        }

        public DateTime? EndPeriod
        {
            get { return _dtpEndPeriod.Value; }
            set { if (value != null) _dtpEndPeriod.Value = value.Value; }
        }

        public void EnableNextWizardStep(bool enable)
        {
            FormOk = enable;
        }

        public void HidePeriods(bool hidden)
        {
            // One flag hides or shows both period labels and both pickers together.
            _lblStartPeriod.Visible = _dtpStartPeriod.Visible = _lblEndPeriod.Visible = _dtpEndPeriod.Visible = !hidden;
        }

        public void HideScenario(bool hidden)
        {
            _lblScenario.Visible = _txtStationScenario.Visible = !hidden;
        }

        public void SetPeriodRange(DateTime startPeriod, DateTime endPeriod)
        {
            // The pickers move their values into the new range themselves; that is no edit.
            _settingRange = true;
            foreach (var picker in new[] { _dtpStartPeriod, _dtpEndPeriod })
            {
                // MinDate drops to the lowest allowed date first, because setting a MaxDate below
                // the current MinDate throws; a move to a range that ends before the old start
                // would otherwise fail at MaxDate.
                picker.MinDate = DateTimePicker.MinimumDateTime;
                picker.MaxDate = endPeriod;
                // Because MinDate is set last, startPeriod must not be later than endPeriod, or
                // the picker throws.
                picker.MinDate = startPeriod;
            }
            _settingRange = false;
        }

        public override void LoadData()
        {
            // The presenter and its InitView run once; every load raises OnValueInitialize.
            if (_presenter == null)
            {
                _presenter = new WizardStep2PropertiesPresenter(this, (ClimateFileImportData)WizardDataObject);
                _presenter.InitView();
            }
            OnValueInitialize?.Invoke(this, EventArgs.Empty);
        }

        public override void SaveData(bool previous)
        {
            // Only a forward move raises OnNextPage; going back raises nothing.
            if (!previous)
            {
                OnNextPage?.Invoke(this, EventArgs.Empty);
            }
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            if (!_settingRange)
            {
                OnValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
