/*
 * Hosts an editor for one aspect definition. For a template definition, a panel with a
 * use-template check box and a template picker sits above a module-aspect editor; for any other
 * definition only the editor is shown. InitializeView sets visibility and the check-box binding
 * for a definition, and SetAppliedAspect then binds the applied aspect. The check box's Checked
 * state decides which of the two editors is enabled. The definition and the applied aspect are
 * held by AppliedAspectDataPresenter, which is created only outside design mode.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class AppliedAspectDataControl : UserControlBase, IAppliedAspectDataView
    {
        /// <summary>
        /// Binding of the check box to the inverted IsOverridden flag. It is kept so its
        /// Parse/Format handlers can be detached before a new binding replaces it.
        /// </summary>
        private Binding _bindingForCheckBox;

        public AppliedAspectDataControl()
        {
            InitializeComponent();
            if (!Common.OperationInfoBase.IsInDesignMode)
            {
                // No presenter exists in the designer, so members that go through Presenter work
                // only at run time.
                base.Presenter = new AppliedAspectDataPresenter(this);
            }
        }

        protected AppliedAspectDataPresenter Presenter => (AppliedAspectDataPresenter)base.Presenter;
        public AspectDefinitionBase AspectDefinition
        {
            get { return Presenter.AspectDefinition; }
            set
            {
                Presenter.AspectDefinition = value;
                AppliedAspectTemplateControl.AspectDefinition = value;
                // Names the control after the definition's TypeId. A null definition gives an
                // empty name, because concatenating null with string.Empty yields an empty string.
                Name = value?.TypeId + string.Empty;
            }
        }

        public AppliedAspectBase AppliedAspect
        {
            get { return Presenter.AppliedAspect; }
            set { Presenter.AppliedAspect = value; }
        }

        public bool AllowCustomData
        {
            // The check box's visibility doubles as the stored flag. Hiding it also hides the
            // module editor, and the template picker then stays enabled whatever the check box
            // holds.
            get { return UseTemplateCheckBox.Visible; }
            set
            {
                UseTemplateCheckBox.Visible = value;
                moduleAspectUserControl1.Visible = value;
            }
        }

        public void InitializeView(AspectDefinitionBase aspectDefinition)
        {
            // The check box is rebound before the two enablement steps, which read its Checked
            // state. Layout stays suspended while visibility and enabled states change.
            SuspendLayout();
            InitializeLayOut(aspectDefinition);
            InitializeUseTemplateCheckBox(aspectDefinition);
            InitializeAppliedAspectTemplateControl(aspectDefinition);
            InitializeModuleAspectUserControl1(aspectDefinition);
            ResumeLayout(false);
        }

        private void InitializeLayOut(AspectDefinitionBase aspectDefinition)
        {
            TemplateSelectionPanel.Visible = aspectDefinition.IsTemplate;
        }

        private void InitializeUseTemplateCheckBox(AspectDefinitionBase aspectDefinition)
        {
            // Detach the previous binding first, so a second InitializeView never leaves two
            // bindings or stale handlers on the check box.
            if (_bindingForCheckBox != null)
            {
                _bindingForCheckBox.Parse -= BindingForCheckBoxOnParseOrFormat;
                _bindingForCheckBox.Format -= BindingForCheckBoxOnParseOrFormat;
                bindingSourceAppliedAspect.DataSource = typeof(AppliedAspectBase);
                UseTemplateCheckBox.DataBindings.Clear();
                _bindingForCheckBox = null;
            }

            if (aspectDefinition.IsTemplate)
            {
                // Checked shows the opposite of IsOverridden through the shared negating handler
                // and writes back on every change. An aspect with IsOverridden false shows as
                // checked (it follows the template); unchecking stores IsOverridden true.
                _bindingForCheckBox = new Binding(nameof(CheckBox.Checked), bindingSourceAppliedAspect, nameof(AppliedAspectBase.IsOverridden), true, DataSourceUpdateMode.OnPropertyChanged);
                _bindingForCheckBox.Parse += BindingForCheckBoxOnParseOrFormat;
                _bindingForCheckBox.Format += BindingForCheckBoxOnParseOrFormat;
                // A binding source without a data source gets the type as a placeholder, so the
                // IsOverridden member can be resolved before any applied aspect is set.
                if (bindingSourceAppliedAspect.DataSource == null)
                {
                    bindingSourceAppliedAspect.DataSource = typeof(AppliedAspectBase);
                }
                UseTemplateCheckBox.DataBindings.Add(_bindingForCheckBox);
            }
        }

        private void InitializeAppliedAspectTemplateControl(AspectDefinitionBase aspectDefinition)
        {
            AppliedAspectTemplateControl.Visible = aspectDefinition.IsTemplate;
            if (aspectDefinition.IsTemplate)
            {
                AppliedAspectTemplateControl.Enabled = !AllowCustomData || UseTemplateCheckBox.Checked;
            }
        }

        private void InitializeModuleAspectUserControl1(AspectDefinitionBase aspectDefinition)
        {
            moduleAspectUserControl1.SetAspectValues(aspectDefinition, null);
            if (aspectDefinition.IsTemplate)
            {
                // The module editor is usable only while the aspect is not following the template.
                moduleAspectUserControl1.Enabled = !UseTemplateCheckBox.Checked;
            }
        }

        private void BindingForCheckBoxOnParseOrFormat(object sender, ConvertEventArgs e)
        {
            // One handler serves both directions because negating a bool is its own inverse; the
            // value is expected to be a bool.
            e.Value = !(bool)e.Value;
        }

        private void UseTemplateCheckBoxOnCheckedChanged(object sender, EventArgs e)
        {
            // With AllowCustomData false the template picker is always enabled. With it true,
            // checking the box enables the picker and disables the module editor, and unchecking
            // does the reverse.
            AppliedAspectTemplateControl.Enabled = !AllowCustomData || UseTemplateCheckBox.Checked;
            moduleAspectUserControl1.Enabled = !UseTemplateCheckBox.Checked;
        }

        public void SetAppliedAspect(AppliedAspectBase appliedAspect)
        {
            if (appliedAspect != null)
            {
                moduleAspectUserControl1.Enabled = appliedAspect.IsOverridden;
                bindingSourceAppliedAspect.DataSource = appliedAspect;
            }
            else
            {
                // A null aspect resets the source to the type placeholder and leaves the module
                // editor's enabled state unchanged.
                bindingSourceAppliedAspect.DataSource = typeof(AppliedAspectBase);
            }

            // The wrapper is built only when the picker reports itself visible, which
            // InitializeView allows only for template definitions; it is created even for a null
            // aspect.
            if (AppliedAspectTemplateControl.Visible)
            {
                AppliedAspectTemplateControl.AppliedAspectWrapper = new AppliedAspectWrapper(appliedAspect);
            }
        }

        public void SetModuleAspect(ModuleAspect moduleAspect)
        {
            // Redraws the module editor for the current definition with the given module values.
            moduleAspectUserControl1.SetAspectValues(AspectDefinition, moduleAspect);
        }
    }
}
