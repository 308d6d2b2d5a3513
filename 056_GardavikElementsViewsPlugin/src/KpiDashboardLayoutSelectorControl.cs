/*
 * Shows every KpiDashboardLayout value except None in a drop-down, labelled by its display name,
 * and raises KpiDashboardLayoutChanged with the chosen layout. The constructor must run
 * InitializeComponent before SetLayouts, because binding needs the editor that the designer
 * creates. SetSelectedLayout lets callers push a layout back into the editor.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using KpiDashboardLayout = Gardavik.Elements.Presenters.Plugin.KpiDashboardLayout;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class KpiDashboardLayoutSelectorControl : UserControl, IKpiDashboardLayoutSelectorView
    {
        public event EventHandler<KpiDashboardLayoutEventArgs> KpiDashboardLayoutChanged;

        public KpiDashboardLayoutSelectorControl()
        {
            InitializeComponent();
            SetLayouts();
        }

        public void SetSelectedLayout(KpiDashboardLayout layout)
        {
            if (this.layoutSelectorUltraComboEditor.Items.Count > 0)
            {
                this.layoutSelectorUltraComboEditor.Value = layout;
            }
        }

        private void SetLayouts()
        {
            this.layoutSelectorUltraComboEditor.DisplayMember = "Value";
            this.layoutSelectorUltraComboEditor.ValueMember = "Key";

            // Keys are the enum values and values are their display names. With ValueMember set to
            // Key, the editor's Value is the layout itself, and the selection handler relies on
            // that.
            var layouts = Enum.GetValues(typeof(KpiDashboardLayout)).Cast<Enum>().ToDictionary(y => y, x => x.GetDisplayName());
            // None is removed so it can never be picked.
            layouts.Remove(KpiDashboardLayout.None);

            this.layoutSelectorUltraComboEditor.DataSource = new BindingSource(layouts, null);

            this.layoutSelectorUltraComboEditor.Value = KpiDashboardLayout.Performance;
        }

        private void LayoutSelectorUltraComboEditorSelectionChanged(object sender, EventArgs e)
        {
            // Value is null while no item is selected and holds the typed text when it matches no
            // entry, so only real layouts are reported.
            if (this.layoutSelectorUltraComboEditor.Value is KpiDashboardLayout)
            {
                var selectedLayout = (KpiDashboardLayout) this.layoutSelectorUltraComboEditor.Value;
                // No subscriber may be attached yet, so the null-conditional call skips raising
                // the event in that case.
                this.KpiDashboardLayoutChanged?.Invoke(this, new KpiDashboardLayoutEventArgs(selectedLayout));
            }
        }
    }
}
