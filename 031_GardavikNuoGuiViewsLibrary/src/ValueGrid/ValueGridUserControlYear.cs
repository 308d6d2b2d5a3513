/*
 * Turns the value grid into a year calendar: 12 rows for months and 31 columns for days, each cell
 * starting at 1. Whenever Year changes, cells past a month's last day are hidden and real
 * Saturdays and Sundays are flagged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    /*
     * ValueGrid for 31 days in maximum 12 months, e.g. input of occupancy per day (virtual)
     */ 
    public class ValueGridUserControlYear : ValueGridUserControlBase
    {
        private int year = 0;

        public int Year
        {
            get { return year; }
            set 
            {
                if (year == value)
                    return;
                year = value;
                UpdateWeekends();
            }
        }

        public ValueGridUserControlYear()
            : base( 31, 12, 1 )
        {
            InitializeComponent();
            UpdateWeekends();
        }

        private void UpdateWeekends()
        {
            // A Year below 1900, including the initial 0, becomes 1900. The property setter reruns
            // this method, and this call then continues with 1900.
            if (Year < 1900)
            {
                Year = 1900;
            }

            DateTime currentDate = new DateTime(Year, 1, 1);
            for (int y = 0; y < MaxY; y++)
            {
                int months = y + 1; // month used in vector
                int daysInMonth = DateTime.DaysInMonth(Year, months);
                
                for ( int x = 0; x < MaxX; x++ )
                {                    
                    // In a non-leap year, February hides columns x = 28 to 30, its days 29 to 31.
                    int days = x + 1; // day used in vector

                    // hide rest of the days
                    arrCell[y, x].Hidden = ( days > daysInMonth );

                    // mark weekends
                    if (days <= daysInMonth)
                    {
                        arrCell[y, x].IsWeekend = ( currentDate.DayOfWeek == DayOfWeek.Saturday 
                                                    || currentDate.DayOfWeek == DayOfWeek.Sunday );
                        // The date advances only on real days, so after January's last column it
                        // is February 1 for the next row.
                        currentDate = currentDate.AddDays(1);
                    }              
                }
            }
        }

        private IContainer components;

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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
