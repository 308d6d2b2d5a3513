using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    /// <summary>
    /// The <see cref="ValueGridYearInputUserControl"/> class contains the functionality to 
    /// create the custom made control to input a year and twelve months.
    /// </summary>
    public partial class ValueGridYearInputUserControl : UserControl
    {
        #region Constructors

        /// <summary>
        /// Initialize a instance of the <see cref="ValueGridYearInputUserControl"/> class.
        /// </summary>
        public ValueGridYearInputUserControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion Constructors

        #region Event handling methods

        /// <summary>
        /// Keeps the month grid's year in step with the year editor. The designer starts the grid
        /// at 1900 and the editor at 1964, so the grid shows 1900 until this first fires.
        /// </summary>
        private void uneYear_ValueChanged(object sender, EventArgs e)
        {
            // The editor's MinValue is 1900 and its mask allows four digits, so the cast receives
            // 1900 to 9999.
            UctrlValueGridYear.Year = (int)uneYear.Value;
        }

        #endregion Event handling methods
    }
}
