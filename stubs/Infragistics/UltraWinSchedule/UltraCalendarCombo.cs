// Stand-in for the Infragistics calendar combo (Infragistics.Win.UltraWinSchedule): a date picker kept within the calendar's min and max date.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
    public class DateButton
    {
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    using Infragistics.Win.UltraWinSchedule.CalendarCombo;

    public class UltraCalendarInfo
    {
        private readonly UltraCalendarCombo _combo;

        internal UltraCalendarInfo(UltraCalendarCombo combo)
        {
            _combo = combo;
        }

        public DateTime MinDate
        {
            get => _combo.MinDate;
            set => _combo.MinDate = value;
        }

        public DateTime MaxDate
        {
            get => _combo.MaxDate;
            set => _combo.MaxDate = value;
        }
    }

    public class UltraCalendarCombo : DateTimePicker, ISupportInitialize
    {
        public UltraCalendarCombo()
        {
            CalendarInfo = new UltraCalendarInfo(this);
            Format = DateTimePickerFormat.Short;
        }

        public UltraCalendarInfo CalendarInfo { get; }

        public List<DateButton> DateButtons { get; } = new List<DateButton>();

        public int NonAutoSizeHeight { get; set; }

        public bool SpinButtonsVisible
        {
            get => ShowUpDown;
            set => ShowUpDown = value;
        }

        /// <summary>The date shown; an empty string or null leaves the current date.</summary>
        public new object Value
        {
            get => base.Value;
            set
            {
                // Null is ignored in this stub, while the Infragistics combo can hold a null
                // value.
                if (value is DateTime date)
                {
                    base.Value = date < MinDate ? MinDate : date > MaxDate ? MaxDate : date;
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
