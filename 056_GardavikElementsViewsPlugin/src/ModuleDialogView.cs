/*
 * Shows plug-in module dialogs as modal forms, with a presenter built from the licensed and active
 * modules. ShowDialog wraps a dialog that is a UserControl in a temporary form sized to it. It
 * shows that form modally over the owner when one was given and maps the Windows Forms result to a
 * ModuleDialogResult.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    public class ModuleDialogView : ComponentBase, IModuleDialogView
    {
        /// <summary>
        /// Makes repeated Dispose calls skip the component cleanup.
        /// </summary>
        private bool _disposed;
        private readonly IWin32Window _owner;
        private System.ComponentModel.IContainer components;

        public ModuleDialogView(IWin32Window owner)
        {
            InitializeComponent();
            _owner = owner;

            if (!OperationInfoBase.IsInDesignMode)
            {
                var moduleInfos = ServiceLocator.Container.Resolve<PluginHost.PluginModuleInfoContainer>().LicensedAndActiveModules;
                Presenter = new ModuleDialogPresenter(this, moduleInfos);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    components?.Dispose();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        #region IModuleDialogView Members

        public ModuleDialogResult ShowDialog(IModuleDialog dialog)
        {
            ModuleDialogResult result = ModuleDialogResult.None;
            // Dialogs that are not UserControls are not shown and yield ModuleDialogResult.None.
            if (dialog is UserControl userControl)
            {
                using (var form = new Form())
                {
                    form.Controls.Add(userControl);
                    // The client size matches the control, so the control fits without resizing.
                    form.ClientSize = userControl.Size;
                    form.Text = dialog.Title;

                    var dialogResult = _owner == null ? form.ShowDialog() : form.ShowDialog(_owner);
                    result = ConvertDialogResult(dialogResult);

                    // The control is taken out before the using block disposes the form, because
                    // disposing a form also disposes its child controls; this keeps the caller's
                    // dialog usable.
                    form.Controls.Remove(userControl);
                }
            }

            return result;
        }

        /// <summary>
        /// Maps the eight handled DialogResult values one to one; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static ModuleDialogResult ConvertDialogResult(DialogResult dialogResult)
        {
            switch (dialogResult)
            {
                case DialogResult.None: return ModuleDialogResult.None;
                case DialogResult.OK: return ModuleDialogResult.Ok;
                case DialogResult.Cancel: return ModuleDialogResult.Cancel;
                case DialogResult.Abort: return ModuleDialogResult.Abort;
                case DialogResult.Retry: return ModuleDialogResult.Retry;
                case DialogResult.Ignore: return ModuleDialogResult.Ignore;
                case DialogResult.Yes: return ModuleDialogResult.Yes;
                case DialogResult.No: return ModuleDialogResult.No;
                default: throw new ArgumentOutOfRangeException("dialogResult");
            }
        }

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
