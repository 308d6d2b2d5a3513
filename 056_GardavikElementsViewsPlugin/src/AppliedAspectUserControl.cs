/*
 * Shows a drop-down of aspect templates whose Value is bound to the Template of an applied aspect,
 * plus a button that asks the presenter to activate the template. AppliedAspectPresenter is built
 * outside design mode from services resolved at construction, and it holds the definition and the
 * wrapper. Setting AppliedAspectWrapper passes the wrapper on and rebinds the combo to the wrapped
 * aspect. SetAspectTemplates fills the list, SetLayout restyles the combo by whether the aspect
 * follows its template, and a committed selection is reported to the presenter.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class AppliedAspectUserControl : UserControlBase, IAppliedAspectView
    {
        /// <summary>
        /// Aspect currently bound to the combo's Value; null while none is set.
        /// </summary>
        private AppliedAspectBase _appliedAspect;
        /// <summary>
        /// Template list last passed to SetAspectTemplates. It is compared by reference so that
        /// repeating the same list does nothing.
        /// </summary>
        private BindingList<AspectTemplate> _aspectTemplates;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="isEditingControl">if true, the control handles events and can be used as part of the editing controls, else the control is read only!</param>
        public AppliedAspectUserControl(bool isEditingControl)
        {
            InitializeComponent();
            IsEditingControl = isEditingControl;
            AddToolTip(buttonActivateTemplate, Properties.Resources.AppliedAspectUserControl_ClickToOpenTemplate);
            AddToolTip(ultraComboEditorAspectTemplates, Properties.Resources.AppliedAspectUserControl_NoTemplateAssigned);
            ultraComboEditorAspectTemplates.MouseWheel += UltraComboEditorAspectTemplatesOnMouseWheel;

            if (!OperationInfoBase.IsInDesignMode)
            {
                // Services come from the shared container. In the designer none are resolved and
                // Presenter stays null.
                var aspectTemplateContainer = ServiceLocator.Container.Resolve<PluginHost.AspectTemplateContainer>();
                var definitionActivatedEvent = ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<DefinitionActivatedEvent>();
                var frameworkItemFilter = ServiceLocator.Container.Resolve<PluginHost.FrameworkItemFilter>();
                base.Presenter = new AppliedAspectPresenter(this, aspectTemplateContainer, definitionActivatedEvent, frameworkItemFilter);
            }

            SetBindings();
        }

        /// <summary>
        /// Marks wheel input as handled while the list is closed, so scrolling over the control
        /// does not change the selected template. While the list is dropped down, the wheel behaves
        /// normally.
        /// </summary>
        private static void UltraComboEditorAspectTemplatesOnMouseWheel(object sender, MouseEventArgs args)
        {
            var combo = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            if (combo != null && !combo.DroppedDown)
            {
                ((HandledMouseEventArgs)args).Handled = true;
            }
        }

        /// <summary>
        /// The parameterless constructor builds an editing control.
        /// </summary>
        public AppliedAspectUserControl()
            : this(true)
        {
        }

        private void AddToolTip(Control control, string toolTipText)
        {
            var toolTipInfo = ultraToolTipManager.GetUltraToolTip(control);
            toolTipInfo.ToolTipText = toolTipText;
            toolTipInfo.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            toolTipInfo.ToolTipTitle = string.Empty;
            toolTipInfo.Enabled = Infragistics.Win.DefaultableBoolean.Default;
        }

        public AspectDefinitionBase AspectDefinition
        {
            get
            {
                // Returns null, and the setter ignores writes, in the designer, where no presenter
                // exists.
                if (OperationInfoBase.IsInDesignMode)
                {
                    return null;
                }
                return Presenter.AspectDefinition;
            }
            set
            {
                if (!OperationInfoBase.IsInDesignMode)
                {
                    Presenter.AspectDefinition = value;
                }
            }
        }

        private void SetBindings()
        {
            ultraComboEditorAspectTemplates.DataSource = bindingSourceAspectTemplates;
            ultraComboEditorAspectTemplates.ValueMember = "//";
            SetAspectTemplates(_aspectTemplates);

            // The type acts as a placeholder source until an aspect is set. The binding writes the
            // chosen template back to Template on each change of the combo's Value.
            bindingSourceAppliedAspect.DataSource = typeof(AppliedAspectBase);
            var binding = new Binding("Value", bindingSourceAppliedAspect, "Template", true, DataSourceUpdateMode.OnPropertyChanged);
            ultraComboEditorAspectTemplates.DataBindings.Add(binding);
        }

        private void UltraComboEditorAspectTemplatesOnSelectionChangeCommitted(object sender, System.EventArgs eventArgs)
        {
            // What a committed selection means for the aspect is left to the presenter.
            Presenter.SetAspectIsOverridden();
        }

        private void SetComboEditorStyle(bool aspectFollowsTemplate)
        {
            if (aspectFollowsTemplate)
            {
                SetTemplateComboEditorStyle(true);
            }
            else
            {
                SetCustomComboEditorStyle();
            }
        }

        private void SetCustomComboEditorStyle()
        {
            // Grey text on the default back color marks an aspect with its own data, and the
            // tooltip is switched off.
            ultraComboEditorAspectTemplates.Appearance.ForeColor = Color.DarkGray;
            ultraComboEditorAspectTemplates.Appearance.BackColor = Control.DefaultBackColor;
            ultraToolTipManager.GetUltraToolTip(ultraComboEditorAspectTemplates).Enabled = Infragistics.Win.DefaultableBoolean.False;
        }

        private void SetTemplateComboEditorStyle(bool useAlpha)
        {
            // With a template color, text is black and the tooltip is off. Without one, the
            // default light blue with dim grey text is used and the no-template tooltip is
            // enabled.
            var color = Presenter.AppliedAspectTemplateColor;
            var foreColor = color.HasValue ? Color.Black : Color.DimGray;
            var backColor = color ?? Color.FromArgb(169, 212, 255); // light blue
            var brightness = backColor.GetBrightness();
            var alpha = backColor.A;
            // Dark backgrounds get white text, but with useAlpha a nearly transparent color (alpha
            // 31 or less) keeps the earlier text color. The default (169,212,255) has brightness
            // (255+169)/2/255 ≈ 0.83, so its text stays dim grey; opaque navy (0,0,128) gives ≈
            // 0.25 and turns the text white.
            if (brightness < 0.5f && (!useAlpha || alpha > 0x1f))
            {
                foreColor = Color.White;
            }

            ultraComboEditorAspectTemplates.Appearance.ForeColor = foreColor;
            ultraComboEditorAspectTemplates.Appearance.BackColor = backColor;
            ultraToolTipManager.GetUltraToolTip(ultraComboEditorAspectTemplates).Enabled = color.HasValue ? Infragistics.Win.DefaultableBoolean.False : Infragistics.Win.DefaultableBoolean.True;
        }

        /// <summary>
        /// Hides the base property with a typed one; it is null in the designer.
        /// </summary>
        public new AppliedAspectPresenter Presenter => (AppliedAspectPresenter)base.Presenter;

        public virtual void SetAspectTemplates(BindingList<AspectTemplate> aspectTemplates)
        {
            if (_aspectTemplates != aspectTemplates)
            {
                _aspectTemplates = aspectTemplates;
                // A null list binds the type as an empty placeholder. The combo is enabled only
                // for a non-empty list, checked at assignment, so items added later to the same
                // list do not enable it.
                bindingSourceAspectTemplates.DataSource = _aspectTemplates ?? (object)typeof(BindingList<AspectTemplate>);
                ultraComboEditorAspectTemplates.Enabled = _aspectTemplates != null && _aspectTemplates.Count > 0;
            }
        }

        public void ShowActivateTemplate(bool isVisible)
        {
            buttonActivateTemplate.Visible = isVisible;
        }

        public bool IsEditingControl { get; }

        /// <summary>
        /// Enables the activate button only while the aspect follows its template, then widens the
        /// control for the given text.
        /// </summary>
        public void SetLayout(bool aspectFollowsTemplate, string textForWidthDetermination)
        {
            SetComboEditorStyle(aspectFollowsTemplate);
            buttonActivateTemplate.Enabled = aspectFollowsTemplate;

            SetMinimumWidth(textForWidthDetermination);
        }

        private void SetMinimumWidth(string textForWidthDetermination)
        {
            if (!string.IsNullOrEmpty(textForWidthDetermination))
            {
                // if text is larger than minimum width, make minimumsize bigger
                var textSize = TextRenderer.MeasureText(textForWidthDetermination, ultraComboEditorAspectTemplates.Font);
                // Keeps 100 pixels beyond the text width and only ever grows. With minimum width
                // 150, text 80 wide gives 80 > 50, so the width becomes 180; text 40 wide leaves
                // it at 150.
                if (textSize.Width > MinimumSize.Width - 100)
                {
                    MinimumSize = new Size(textSize.Width + 100, MinimumSize.Height);
                }
            }
        }

        public AppliedAspectWrapper AppliedAspectWrapper
        {
            get
            {
                return Presenter.AppliedAspectWrapper;
            }
            set
            {
                // The presenter receives the wrapper first. The combo then binds to its aspect, or
                // to the type placeholder when the wrapper or its aspect is null.
                Presenter.AppliedAspectWrapper = value;
                SetDataSource(value?.Aspect);
            }
        }

        private void SetDataSource(AppliedAspectBase appliedAspect)
        {
            _appliedAspect = appliedAspect;
            bindingSourceAppliedAspect.DataSource = _appliedAspect ?? (object)typeof(AppliedAspectBase);
        }

        private void ButtonActivateTemplateOnClick(object sender, System.EventArgs e)
        {
            // Activation itself is left to the presenter.
            Presenter.ActivateTemplate();
        }
    }
}
