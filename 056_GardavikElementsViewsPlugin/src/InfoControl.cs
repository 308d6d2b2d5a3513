/*
 * Implements the info view as a WinForms user control. Each setter writes its value straight into
 * one designer-created label, so the presenter supplies all content and the control keeps no state
 * of its own.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class InfoControl : UserControl, IInfoView
    {
        public InfoControl()
        {
            InitializeComponent();
        }

        public void SetName(string name)
        {
            kpiNameLabel.Text = name;
        }

        public void SetCouplingLevel(string couplingLevel)
        {
            couplingLevelLabel.Text = couplingLevel;
        }

        public void SetModuleName(string moduleName)
        {
            pluginNameLabel.Text = moduleName;
        }

        public void SetCalculationDateTime(DateTime? calculationDateTime)
        {
            // A null date clears the label; otherwise the current culture's default date-time
            // format is used.
            calculationDateTimeLabel.Text = calculationDateTime?.ToString(System.Globalization.CultureInfo.CurrentCulture) ??
                                            string.Empty;
        }
    }
}
