/*
 * Shows a group selector for an applied group: a drop-down of groups and a button that asks the
 * presenter to activate the chosen group. Outside design mode the constructor builds an
 * AppliedGroupPresenter from container services, and the presenter then drives the view through
 * SetGroups, ShowActivateGroup and SetLayout. Two binding sources feed the drop-down: one supplies
 * the group list, and the other holds the applied-group wrapper whose Group property is two-way
 * bound to the editor's value. Setting AppliedGroupWrapper gives the wrapper to the presenter
 * first and then rebinds, so both point at the same object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class AppliedGroupUserControl : UserControlBase, IAppliedGroupView
    {
        /// <summary>
        /// Last list passed to SetGroups, kept so that passing the same instance again does not
        /// reset the binding source.
        /// </summary>
        private BindingList<Group> _groups;

        public AppliedGroupUserControl(bool isEditingControl)
        {
            InitializeComponent();

            IsEditingControl = isEditingControl;

            AddToolTip(buttonActivateGroup, Resources.AppliedGroupUserControl_ClickToOpenGroup);
            AddToolTip(ultraComboEditorGroups, Resources.AppliedGroupUserControl_NoGroupAssigned);

            // hack/fix non-working mouse wheel handling on ultra controls
            ultraComboEditorGroups.MouseWheel += UltraComboEditorAspectTemplatesOnMouseWheel;

            // In the designer no presenter is created, so base.Presenter stays unset.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var groupDefinitions = ServiceLocator.Container.Resolve<GroupSlotContainer>();
                var definitionActivatedEvent = ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<DefinitionActivatedEvent>();
                var frameworkItemFilter = ServiceLocator.Container.Resolve<FrameworkItemFilter>();

                base.Presenter = new AppliedGroupPresenter(this, groupDefinitions, definitionActivatedEvent, frameworkItemFilter);
            }

            // Bindings are attached after the presenter exists, and the SetGroups(null) call
            // inside starts the list empty.
            SetBindings();
        }

        /// <summary>
        /// Marks the wheel event as handled while the list is closed, so the closed editor does not
        /// act on the wheel. While the list is dropped down, the event is left alone.
        /// </summary>
        private static void UltraComboEditorAspectTemplatesOnMouseWheel(object sender, MouseEventArgs args)
        {
            var ultraComboEditor = (Infragistics.Win.UltraWinEditors.UltraComboEditor)sender;
            if (ultraComboEditor != null && !ultraComboEditor.DroppedDown)
            {
                ((HandledMouseEventArgs)args).Handled = true;
            }
        }

        public AppliedGroupWrapper AppliedGroupWrapper
        {
            get => Presenter.AppliedGroupWrapper;
            set
            {
                Presenter.AppliedGroupWrapper = value;

                SetDataSource(value);
            }
        }

        private void SetDataSource(AppliedGroupWrapper appliedGroupWrapper)
        {
            // A null wrapper is replaced by its type, which keeps the Group binding resolvable
            // with no item behind it instead of breaking it.
            bindingSourceAppliedGroup.DataSource = appliedGroupWrapper != null ? (object)appliedGroupWrapper : typeof(AppliedGroupWrapper);
        }

        public GroupDefinitionBase GroupDefinition
        {
            get => Presenter.GroupDefinition;
            set => Presenter.GroupDefinition = value;
        }

        public AppliedGroupPresenter Presenter => (AppliedGroupPresenter)base.Presenter;

        public void SetGroups(BindingList<Group> groups)
        {
            // Reference comparison: the same instance is ignored, and a different or null list
            // rebinds. Null is bound as the list type, so the drop-down shows no entries.
            if (_groups != groups)
            {
                _groups = groups;
                bindingSourceGroups.DataSource = (object)_groups ?? typeof(BindingList<Group>);
            }
        }

        public void ShowActivateGroup(bool isVisible)
        {
            buttonActivateGroup.Visible = isVisible;
        }

        /// <summary>
        /// Gets a flag signaling if this view is embedded in another view
        /// </summary>
        public bool IsEditingControl { get; }

        /// <summary>
        /// Sets the layout of the control
        /// </summary>
        /// <param name="groupIsSelected">A flag that signals that a group has been selected, and thus the group is active</param>
        /// <param name="textForWidthDetermination">A string that is used to determine the with of the underlying group combobox editor</param>
        public void SetLayout(bool groupIsSelected, string textForWidthDetermination)
        {
            SetComboEditorStyle(groupIsSelected);
            buttonActivateGroup.Enabled = groupIsSelected;
            SetMinimumWidth(textForWidthDetermination);
        }

        private void SetComboEditorStyle(bool groupIsSelected)
        {
            // Selected state uses normal colours and switches the 'no group' tooltip off.
            // Otherwise the text is greyed, the back colour is reset and the tooltip comes back
            // on.
            if (groupIsSelected)
            {
                ultraComboEditorGroups.Appearance.ForeColor = Color.Black;
                ultraComboEditorGroups.Appearance.BackColor = Color.White;
                ultraToolTipManager.GetUltraToolTip(ultraComboEditorGroups).Enabled = Infragistics.Win.DefaultableBoolean.False;
            }
            else
            {
                // Sets visual cue about the state 'no group is selected'
                ultraComboEditorGroups.Appearance.ForeColor = Color.DarkGray;
                ultraComboEditorGroups.Appearance.BackColor = Control.DefaultBackColor;
                ultraToolTipManager.GetUltraToolTip(ultraComboEditorGroups).Enabled = Infragistics.Win.DefaultableBoolean.True;
            }
        }

        private void SetMinimumWidth(string textForWidthDetermination)
        {
            if (!string.IsNullOrEmpty(textForWidthDetermination))
            {
                // Room kept for the activate button beside the editor.
                const int buttonWidth = 70;

                var textSize = TextRenderer.MeasureText(textForWidthDetermination, ultraComboEditorGroups.Font);
                // The minimum width only grows. Example: a MinimumSize.Width of 200 leaves 130 for
                // text, so a text 150 wide raises it to 150 + 70 = 220, while a text 100 wide
                // leaves it at 200. Null or empty text changes nothing.
                if (textSize.Width > MinimumSize.Width - buttonWidth)
                {
                    MinimumSize = new Size(textSize.Width + buttonWidth, MinimumSize.Height);
                }
            }
        }

        private void SetBindings()
        {
            ultraComboEditorGroups.DataSource = bindingSourceGroups;
            ultraComboEditorGroups.ValueMember = "//";
            SetGroups(null);

            bindingSourceAppliedGroup.DataSource = typeof(AppliedGroupWrapper);
            // Binds the editor's Value to the wrapper's Group property with formatting on.
            // OnPropertyChanged writes the wrapper as soon as the value changes rather than on
            // validation.
            var binding = new Binding("Value", bindingSourceAppliedGroup, "Group", true, DataSourceUpdateMode.OnPropertyChanged, null);
            ultraComboEditorGroups.DataBindings.Add(binding);
        }

        private void AddToolTip(Control control, string toolTipText)
        {
            // Enabled starts at Default; SetComboEditorStyle later switches the combo editor's
            // tooltip on or off explicitly.
            var tipInfo = ultraToolTipManager.GetUltraToolTip(control);
            tipInfo.ToolTipText = toolTipText;
            tipInfo.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            tipInfo.ToolTipTitle = string.Empty;
            tipInfo.Enabled = Infragistics.Win.DefaultableBoolean.Default;
        }

        private void ButtonActivateGroupOnClick(object sender, EventArgs e)
        {
            Presenter.ActivateGroup();
        }
    }
}
