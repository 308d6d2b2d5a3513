/*
 * Lists module settings in a grid bound through bindingSourceModules. A presenter is created only
 * when the framework feature switch is on and the code is not running in the designer. Clicking a
 * boolean cell toggles it and commits the new value to the bound item.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Form which is visible when editing a plugin
    /// </summary>
    public partial class ModuleInfoView : UserControlBase, IModuleInfoView
    {
        #region Constructor

        public ModuleInfoView()
        {
            InitializeComponent();

            if (FeatureSwitch.IsFrameworkEnabled && !OperationInfoBase.IsInDesignMode)
            {
                Presenter = new ModuleInfoPresenter(this);
            }
        }
        #endregion Constructor

        public void SetModuleSettings(ICollection<ModuleSettings> moduleSettings)
        {
            // The grid shows whatever collection is passed in, and each call replaces the earlier
            // binding.
            bindingSourceModules.DataSource = moduleSettings;
        }

        private void UltraGridModulesClickCell(object sender, ClickCellEventArgs e)
        {
            // This is to check if the click is on a checkbox.
            if (e.Cell.Value is bool)
            {
                // A cell showing true becomes false; UpdateData then writes the change to the
                // bound settings object straight away, without waiting for the row to be left.
                var switchActivate = (bool)e.Cell.Value;
                e.Cell.Value = !switchActivate;
                ultraGridModules.UpdateData();
            }
        }
    }
}
