/*
 * Hosts a report user control in a form that presents itself as a report-type module child window.
 * Assigning a definition shows or hides that control and sets the window caption, and the type id
 * is read back from the definition the control holds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin 
{
    public class ModuleReportForm : Form, IModuleChildForm
    {
        private IContainer components;
        private ModuleControlReportUserControl moduleControlReportUserControl;

        public ModuleReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter reads from the user control, so it returns only the last
        /// ControlReportDefinitionBase assigned, or null if none was.
        /// </summary>
        public ReportDefinitionBase Definition 
        {
            get { return moduleControlReportUserControl.ReportDefinition; }
            set 
            {
                // Only control report definitions can be shown; any other definition, or null,
                // hides the control.
                var definition = value as ControlReportDefinitionBase;
                if (definition != null)
                {
                    moduleControlReportUserControl.ReportDefinition = definition;
                    moduleControlReportUserControl.Visible = true;
                }
                else
                {
                    moduleControlReportUserControl.Visible = false;
                }
                // The caption follows any non-null definition, even one that leaves the control
                // hidden.
                if (value != null) Text = value.Caption;
            }
        }

        public ChildViewType ChildViewType 
        {
            get { return ChildViewType.Report; }
        }

        public Guid TypeId 
        {
            // Guid.Empty stands for "no report loaded".
            get { return Definition == null ? Guid.Empty : Definition.TypeId; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ModuleReportForm));
            moduleControlReportUserControl = new ModuleControlReportUserControl();
            SuspendLayout();
            // 
            // moduleControlReportUserControl
            // 
            resources.ApplyResources(moduleControlReportUserControl, "moduleControlReportUserControl");
            moduleControlReportUserControl.Name = "moduleControlReportUserControl";
            moduleControlReportUserControl.ReportControl = null;
            // 
            // ModuleReportForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(moduleControlReportUserControl);
            Name = "ModuleReportForm";
            ResumeLayout(false);
        }

        #endregion
    }
}
