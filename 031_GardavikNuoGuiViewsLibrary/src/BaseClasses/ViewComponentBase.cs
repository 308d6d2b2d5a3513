/*
 * Base for edit views that bind their controls through a ControlContainer, adding read-only and
 * module rules, validation icons and a placeholder label for when no item is current. The
 * constructor builds the container from whatever binding source is set at that moment. Init sets
 * the container's read-only and module flags from ViewInputMode and subscribes to its
 * ModulesChanged and Validate events; DeInit reverses this and clears the bindings. A Validate
 * event fills the ErrorProvider, with errors from grouped controls moved onto each group's parent
 * control. Refreshes use the base UpdateView path, and this class's UpdateViewGuiThread updates
 * the container before the subclass's own controls.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;

namespace Gardavik.NuoGui.Views.Library.BaseClasses
{
    public class ViewComponentBase : ViewBindableBase, IViewComponentBase
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in InitializeComponent and owned by components, so it is disposed along with
        /// them.
        /// </summary>
        protected ErrorProvider errorProvider;

        /// <summary>
        /// Defaults to edit mode and keeps the BindingSource that the base constructor created.
        /// </summary>
        protected ViewComponentBase()
            : this(ComponentInputModeType.Edit, null)
        {
        }

        protected ViewComponentBase(ComponentInputModeType inputMode, BindingSource bindingSource = null)
        {
            InitializeComponent();

            InitLabel();
            ViewInputMode = inputMode;
            if (bindingSource != null)
            {
                // Going through the base setter attaches the base class's current-item,
                // model-change and undo listeners now, before Init runs.
                ViewBindingSource = bindingSource;
            }

            ViewControlGroups = new ControlGroupList();
            // The container is given whichever binding source is set at this point. This class
            // does not pass a later replacement of ViewBindingSource on to it.
            ViewControlContainer = new ControlContainer(ViewBindingSource, BindingContext);

            if (!OperationInfoBase.IsInDesignMode)
            {
                // Skipped in the designer, where the container is left uninitialised.
                ViewControlContainer.Init(null);
            }
        }

        /// <summary>
        /// Write-only from outside. When true, the placeholder label appears whenever there is no
        /// valid current item.
        /// </summary>
        public bool ShowLabelOnEmpty { private get; set; } = true;

        protected override void OnLayout(LayoutEventArgs e) => ScrollPlace.Keep(this, () => base.OnLayout(e));

        protected override void OnSizeChanged(System.EventArgs e) => ScrollPlace.Keep(this, () => base.OnSizeChanged(e));

        protected override void OnVisibleChanged(System.EventArgs e) => ScrollPlace.Keep(this, () => base.OnVisibleChanged(e));

        /// <summary>
        /// Read by GroupControlErrors on every validation, so it must stay non-null; the
        /// constructor supplies an empty list.
        /// </summary>
        public ControlGroupList ViewControlGroups { protected get; set; }
        protected ControlContainer ViewControlContainer { get; }

        #region IViewComponentBase Members

        public ComponentInputModeType ViewInputMode { get; set; }

        /// <summary>
        /// False by default, so an empty binding source hides every control in the container.
        /// </summary>
        public bool PreventHideAll { private get; set; }

        #endregion

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId="<ViewControlContainer>k__BackingField", Justification="ViewControlContainer is disposed below, but Code Analysis does not recognize the new read-only property concept of C# 6.0.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is disposed here, and components in turn disposes errorProvider.
                ViewControlContainer.Dispose();

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Init DeInit

        public override void Init()
        {
            // base.Init attaches the base class's binding-source and undo listeners. This class's
            // private AddListeners is a separate method that handles only the container's events.
            base.Init();

            // Example: View or ReadOnly mode gives a read-only aspect, and Edit gives
            // ReadOnlyAspect false with ModuleDependent true. UserOverrides is the only mode that
            // turns module dependence off.
            ViewControlContainer.ReadOnlyAspect = Equals(ViewInputMode, ComponentInputModeType.View) || Equals(ViewInputMode, ComponentInputModeType.ReadOnly);
            ViewControlContainer.ModuleDependent = !Equals(ViewInputMode, ComponentInputModeType.UserOverrides);

            AddListeners();
        }

        public override void DeInit()
        {
            // The container's events are detached and its bindings cleared before the base class
            // removes its own listeners.
            RemoveListeners();
            ClearBindings();

            base.DeInit();
        }

        private void AddListeners()
        {
            ViewControlContainer.ModulesChanged += ViewControlContainerModulesChanged;
            ViewControlContainer.Validate += ViewControlContainerValidate;
        }

        private void RemoveListeners()
        {
            ViewControlContainer.Validate -= ViewControlContainerValidate;
            ViewControlContainer.ModulesChanged -= ViewControlContainerModulesChanged;
        }

        public virtual void SetProjectSettings(ProjectSettings settings)
        {
            ViewControlContainer.Settings = settings;
        }

        #endregion

        #region Binding

        private void ClearBindings()
        {
            ViewControlContainer.ClearBindings();
        }

        #endregion

        #region Error Provider / Relevancy stuff

        private void SetValidationErrors()
        {
            // Clearing first removes icons from controls whose errors are now fixed. It also stops
            // SetError's appending from stacking old and new messages.
            errorProvider.Clear();

            // GroupControlErrors edits the dictionary it is given in place. The loop below reads
            // ControlErrors again, so the grouping only shows if the property returns that same
            // dictionary.
            GroupControlErrors(ViewControlContainer.ControlErrors);

            foreach (var controllError in ViewControlContainer.ControlErrors)
            {
                SetError(controllError.Key, controllError.Value);
            }
        }

        /// <summary>
        /// For each group, every associated control's error is moved onto the group's parent with
        /// the newest first. The control's own entry is removed even when it had no error. Example:
        /// controls A ('x') and B ('y') in a group whose parent P has no error leave P with 'y', a
        /// newline, then 'x', and no entries for A or B. Any error P already had ends up after the
        /// group's messages.
        /// </summary>
        private void GroupControlErrors(
            System.Collections.Generic.IDictionary<Control, string> controlErrors)
        {
            foreach (var group in ViewControlGroups.Groups)
            {
                // For each control in group
                foreach (var c in group.AssociatedControls)
                {
                    // Find errors for index
                    var indexError = controlErrors.ContainsKey(c) ? controlErrors[c] : string.Empty;
                    
                    // Skip if not error was found
                    if (indexError != string.Empty)
                    {
                        // Add error to parent
                        if (!controlErrors.ContainsKey(group.Parent))
                        {
                            controlErrors.Add(group.Parent, indexError);
                        }
                        else
                        {
                            controlErrors[group.Parent] = indexError + System.Environment.NewLine + controlErrors[group.Parent];
                        }
                    }

                    // Remove the error for the individual controll
                    controlErrors.Remove(c);
                }
            }
        }

        #endregion

        /// <summary>
        /// Replaces the base version rather than calling it, so the base check and layout calls are
        /// repeated here with the container update added.
        /// </summary>
        protected override bool UpdateViewGuiThread()
        {
            // With no valid current item, the view by default shows nothing but the placeholder
            // label and reports false to UpdateView.
            if (!ControlsHelper.BindingSourceValidCurrent(ViewBindingSource))
            {
                if (!PreventHideAll)
                {
                    ViewControlContainer.HideAll();
                }

                if (ShowLabelOnEmpty)
                {
                    _lblNoObjectAvailable.Visible = true;
                }

                return false;
            }

            _lblNoObjectAvailable.Visible = false;

            ControlsHelper.SuspendLayoutChildren(this.Controls);
            ViewControlContainer.UpdateControls();
            UpdateControls();
            ControlsHelper.ResumeLayoutChildren(this.Controls);
            return true;
        }

        #region Control names / background color

        protected bool IsVisible(DomainObject domain, string name, CalculationModuleType modules)
        {
            // Visible only when the field is relevant both as an input for the given modules and
            // by its name alone.
            return domain.GetRelevancy(name, modules, ExposedDataType.Input) &&
                   domain.GetRelevancy(name);
        }

        /// <summary>
        /// Same rule, but the caller chooses which exposed data types count.
        /// </summary>
        protected bool IsVisible(DomainObject domain, string name, CalculationModuleType modules, ExposedDataType exposedTypes)
        {
            return domain.GetRelevancy(name, modules, exposedTypes) &&
                   domain.GetRelevancy(name);
        }

        protected Color TextColor(DomainObject domain, string name, CalculationModuleType modules)
        {
            // Color.Empty leaves the control without an explicit colour. Fields relevant to the
            // modules get the user's highlight colour, read fresh from UserSettings on each call.
            if (!domain.GetRelevancy(name, modules, ExposedDataType.Input))
            {
                return Color.Empty;
            }

            return UserSettings.ModulesHighlightColor;
        }

        #endregion

        #region No object available label

        private Infragistics.Win.Appearance _appearanceNoObject;
        private UltraLabel _lblNoObjectAvailable;

        private void InitLabel()
        {
            _appearanceNoObject = new Infragistics.Win.Appearance
            {
                ForeColor = Color.DarkGray,
                TextHAlign = Infragistics.Win.HAlign.Center,
                TextVAlign = Infragistics.Win.VAlign.Middle
            };
            // Docked to fill the view and hidden at first; UpdateViewGuiThread switches its
            // visibility.
            _lblNoObjectAvailable = new UltraLabel
            {
                Appearance = _appearanceNoObject,
                AutoSize = true,
                Dock = DockStyle.Fill,
                Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))),
                Location = new Point(0, 0),
                Name = "lblNoObjectAvailable",
                TabIndex = 0,
                Text = ViewComponentBaseResources.NoObjectAvailable,
                Visible = false,
            };

            // In the designer the label is created but never added to Controls.
            if (!OperationInfoBase.IsInDesignMode)
            {
                Controls.Add(_lblNoObjectAvailable);
            }
        }

        #endregion

        #region Error Provider

        private void SetError(Control c, string message)
        {
            // A non-empty message is appended on a new line after any error the control already
            // shows, so several entries can report on one control. An empty message goes through
            // unchanged, and ErrorProvider treats it as clearing the error.
            if (message != string.Empty && errorProvider.GetError(c) != string.Empty)
            {
                message = errorProvider.GetError(c) + System.Environment.NewLine + message;
            }

            // Places the icon 4 pixels to the left of the control, centred vertically.
            errorProvider.SetIconPadding(c, 4);
            errorProvider.SetIconAlignment(c, ErrorIconAlignment.MiddleLeft);
            errorProvider.SetError(c, message);
        }

        #endregion
        #region Event Handlers

        private void ViewControlContainerModulesChanged(object sender, System.EventArgs e)
        {
            // Module changes take the full UpdateView path, including the switch to the UI thread.
            UpdateView();
        }

        private void ViewControlContainerValidate(object sender, System.EventArgs e)
        {
            SetValidationErrors();
        }

        #endregion
        #region Service Locator

        /// <summary>
        /// Resolved from the service container on every access.
        /// </summary>
        protected UserSettings UserSettings
        {
            get { return ServiceLocator.Container.Resolve<UserSettings>(); }
        }

        #endregion

        /// <summary>
        /// NeverBlink keeps the error icons steady, and AutoScroll lets content larger than the
        /// control be scrolled.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            errorProvider = new ErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            this.SuspendLayout();
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider.ContainerControl = this;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "ViewComponentBase";
            this.Size = new Size(316, 209);
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            this.ResumeLayout(false);
        }
    }
}
