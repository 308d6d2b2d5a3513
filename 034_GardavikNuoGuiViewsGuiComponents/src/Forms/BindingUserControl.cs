/*
 * Binds child controls to BindingSource data members and keeps their visibility, enabled state and
 * highlight colour in step with each source's current domain object. Derived controls fill the
 * four dictionaries and the group-box list, then call the matching Perform methods. Each Perform
 * method casts the source's Current to DomainObject and asks it, per data member, for relevancy,
 * read-only state or highlight relevance. Licensed modules and used exposed data types are read
 * lazily from service-located containers and cached, with None meaning not yet read. When
 * calculation-module info changes, the caches are cleared and the visibility, enabled, highlight
 * and group-box passes run again inside one suspended layout.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.Forms
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Presenters.Library;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Config;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.Views.Mvp;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.Views.Library;
    using Gardavik.NuoGui.Views.Library.BaseClasses;

    /// <summary>
    /// One binding waiting to be created: a control property tied to a data member of the
    /// BindingSource that keys its list in BindingControlContainer.
    /// </summary>
    public class BindingControlSet
    {
        public BindingControlSet(Control control, string propertyName, string dataMember)
        {
            Control = control;
            PropertyName = propertyName;
            DataMember = dataMember;
        }

        public Control Control { get; }

        public string PropertyName { get; }

        public string DataMember { get; }
    }

    /// <summary>
    /// Groups the controls that depend on one data member, so one relevancy, read-only or highlight
    /// answer is applied to all of them together.
    /// </summary>
    public class ComponentControlSet
    {
        public ComponentControlSet(string dataMember, IList<Control> controls)
        {
            DataMember = dataMember;
            Controls = controls;
        }

        public string DataMember { get; }

        public IList<Control> Controls { get; }
    }

    public class BindingUserControl : UserControlBase
    {
        protected const string PropertyNameText = "Text";
        protected const string PropertyNameValue = "Value";
        protected const string PropertyNameChecked = "Checked";
        protected const string PropertyNameSelectedItem = "SelectedItem";
        /// <summary>
        /// Read once when the control is constructed, so this instance never sees a later change to
        /// the setting.
        /// </summary>
        private readonly Color _highlightColor = ServiceLocator.Container.Resolve<UserSettings>().ModulesHighlightColor;
        /// <summary>
        /// Set only by the protected constructor; the parameterless constructor leaves it at the
        /// enum's default.
        /// </summary>
        protected readonly ComponentInputModeType ComponentInputMode;
        /// <summary>
        /// None marks "not loaded yet" for the lazy getters below; if the source itself returns
        /// None, every access asks the source again.
        /// </summary>
        private CalculationModuleType _licensedAndActiveAndHighlightModules = CalculationModuleType.None;
        private CalculationModuleType _licensedAndActiveModules = CalculationModuleType.None;
        private ExposedDataType _usedExposedTypes = ExposedDataType.None;

        /// <summary>
        /// Null until a derived class assigns it; every Perform method skips a null container
        /// instead of failing.
        /// </summary>
        protected IDictionary<BindingSource, IList<BindingControlSet>> BindingControlContainer;

        protected IDictionary<BindingSource, IList<ComponentControlSet>> EnabledComponentControlContainer;

        protected IDictionary<BindingSource, IList<ComponentControlSet>> HighlightComponentControlContainer;

        protected IDictionary<BindingSource, IList<ComponentControlSet>> VisibilityComponentControlContainer;

        /// <summary>
        /// Group boxes whose own visibility follows their registered children; see
        /// GroupBoxVisibility.
        /// </summary>
        protected IList<Control> VisibilityGroupBoxControlContainer;

        private IContainer components;

        /// <summary>
        /// Takes no input mode and subscribes to no event, so Dispose's unsubscribe finds nothing
        /// registered by this path.
        /// </summary>
        private BindingUserControl()
        {
            InitializeComponent();
        }

        protected BindingUserControl(ComponentInputModeType componentInputModeType)
        {
            InitializeComponent();
            ComponentInputMode = componentInputModeType;
            // Dispose checks the same design-mode flag before unsubscribing, so subscribe and
            // unsubscribe happen under the same condition.
            if (!OperationInfoBase.IsInDesignMode)
            {
                EventAggregator.GetEvent<CalculationModuleInfoChangedEvent>()
                    .Subscribe(CalculationModuleInfoChangedEventHandler);
            }
        }

        /// <summary>
        /// Resolved from the container on every access; nothing here caches it.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private PluginModuleInfoContainer ModuleInfoContainer => ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private ModuleHostProvider ModuleHostProvider => ServiceLocator.Container.Resolve<ModuleHostProvider>();

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private EventAggregator EventAggregator => ServiceLocator.Container.Resolve<EventAggregator>();

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected CalculationModuleType LicensedAndActiveModules
        {
            get
            {
                // For example, in DesignMode the first read stores All and the module container is
                // never queried.
                if (_licensedAndActiveModules == CalculationModuleType.None)
                {
                    _licensedAndActiveModules = ComponentInputMode == ComponentInputModeType.DesignMode
                        ? CalculationModuleType.All
                        : ModuleInfoContainer.NativeLicensedAndActiveModules;
                }

                return _licensedAndActiveModules;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        private CalculationModuleType LicensedAndActiveAndHighlightModules
        {
            get
            {
                // Unlike the other two cached values, this does not depend on DesignMode;
                // highlighting is skipped in design mode anyway.
                if (_licensedAndActiveAndHighlightModules == CalculationModuleType.None)
                {
                    _licensedAndActiveAndHighlightModules = ModuleInfoContainer.NativeLicensedAndActiveAndHighlightedModules;
                }

                return _licensedAndActiveAndHighlightModules;
            }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected ExposedDataType UsedExposedTypes
        {
            get
            {
                if (_usedExposedTypes == ExposedDataType.None)
                {
                    _usedExposedTypes = ComponentInputMode == ComponentInputModeType.DesignMode
                        ? ExposedDataType.All
                        : ModuleHostProvider.UsedExposedDataTypes;
                }

                return _usedExposedTypes;
            }
        }

        /// <summary>
        /// Every bit of the argument must be present: if the used types are A|B, asking for A|C
        /// returns false, and asking for None always returns true.
        /// </summary>
        protected bool ExposedDataIsUsed(ExposedDataType exposedDataType)
        {
            return (UsedExposedTypes & exposedDataType) == exposedDataType;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Same condition as the subscription in the constructor.
                if (!OperationInfoBase.IsInDesignMode)
                {
                    EventAggregator.GetEvent<CalculationModuleInfoChangedEvent>()
                        .Unsubscribe(CalculationModuleInfoChangedEventHandler);
                }

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout, size and visibility changes all run their base handler through the same
        /// ScrollPlace.Keep wrapper, so a change there affects all three events.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e) => ScrollPlace.Keep(this, () => base.OnLayout(e));

        protected override void OnSizeChanged(EventArgs e) => ScrollPlace.Keep(this, () => base.OnSizeChanged(e));

        protected override void OnVisibleChanged(EventArgs e) => ScrollPlace.Keep(this, () => base.OnVisibleChanged(e));

        /// <summary>
        /// Unlike LicensedAndActiveModules, this queries the module container on every call and
        /// caches nothing.
        /// </summary>
        protected bool ModuleIsLicensedAndActive(CalculationModuleType calculationModuleType)
        {
            return ComponentInputMode == ComponentInputModeType.DesignMode
                   || ModuleInfoContainer.NativeModuleIsLicensedAndActive(calculationModuleType);
        }

        /// <summary>
        /// Nothing in this class calls the Compose hooks; a derived class must call them before the
        /// matching Perform method, otherwise that method finds a null container and does nothing.
        /// </summary>
        protected virtual void ComposeBindingControlContainer()
        {
        }

        /// <summary>
        /// Each call adds new Binding objects; calling it twice for the same control property makes
        /// ControlBindingsCollection throw ArgumentException.
        /// </summary>
        protected void PerformBindingControlContainer()
        {
            if (BindingControlContainer != null)
            {
                foreach (KeyValuePair<BindingSource, IList<BindingControlSet>> keyValuePair in BindingControlContainer)
                {
                    foreach (BindingControlSet bindingControlSet in keyValuePair.Value)
                    {
                        AddBindingControl(bindingControlSet.Control, bindingControlSet.PropertyName, keyValuePair.Key, bindingControlSet.DataMember);
                    }
                }
            }
        }

        private void AddBindingControl(Control control, string propertyName, BindingSource bindingSource, string dataMember)
        {
            // Formatting is enabled, and OnPropertyChanged writes every edit straight to the data
            // member, not only on validation. An empty control writes null, as Windows Forms does for a
            // reference type (Mono would write DBNull).
            control.DataBindings.Add(new Binding(propertyName, bindingSource, dataMember, true, DataSourceUpdateMode.OnPropertyChanged) { DataSourceNullValue = null });
        }

        protected virtual void ComposeVisibilityComponentControlContainer()
        {
        }

        /// <summary>
        /// Walks every registered source; a null Current hides all of that source's controls, and a
        /// Current that is not a DomainObject throws InvalidCastException.
        /// </summary>
        protected void PerformVisibilityComponentControlContainer()
        {
            if (VisibilityComponentControlContainer != null)
            {
                foreach (KeyValuePair<BindingSource, IList<ComponentControlSet>> keyValuePair in VisibilityComponentControlContainer)
                {
                    ControlsVisibility(keyValuePair.Value, (DomainObject)keyValuePair.Key.Current);
                }
            }
        }

        /// <summary>
        /// Refreshes one source only; a source that is not registered is ignored.
        /// </summary>
        protected void PerformVisibilityComponentControlContainer(BindingSource bindingSource)
        {
            if (VisibilityComponentControlContainer != null && VisibilityComponentControlContainer.ContainsKey(bindingSource))
            {
                ControlsVisibility(VisibilityComponentControlContainer[bindingSource], (DomainObject)bindingSource.Current);
            }
        }

        /// <summary>
        /// With no current object every control in the set is hidden. Shown ones first make all
        /// their containers within this control visible, because a child cannot appear inside a hidden parent.
        /// </summary>
        private void ControlsVisibility(IEnumerable<ComponentControlSet> controlSets, DomainObject domainObject)
        {
            foreach (ComponentControlSet componentControlSet in controlSets)
            {
                // Defaults to false, so a source with no current object hides its controls.
                bool visible = false;
                if (domainObject != null)
                {
                    visible = ControlIsVisible(domainObject, componentControlSet.DataMember);
                }

                foreach (Control control in componentControlSet.Controls)
                {
                    if (visible)
                    {
                        // Containers are shown before the control itself. This pass never hides a
                        // container; empty group boxes are hidden by GroupBoxVisibility.
                        SetParentVisibilityOnTrue(control.Parent);
                    }

                    control.Visible = visible;
                }
            }
        }

        private void SetParentVisibilityOnTrue(Control parent)
        {
            if (parent != null && parent != this)
            {
                // Recursion reaches the outermost container within this control first, so
                // containers become visible from the top down.
                SetParentVisibilityOnTrue(parent.Parent);
                if (!parent.Visible)
                {
                    parent.Visible = true;
                }
            }
        }

        /// <summary>
        /// Both checks must pass: one filtered by the licensed-and-active modules and used exposed
        /// types, one with no filters.
        /// </summary>
        private bool ControlIsVisible(DomainObject domainObject, string dataMember)
        {
            return domainObject.GetRelevancy(dataMember, LicensedAndActiveModules, UsedExposedTypes)
                   && domainObject.GetRelevancy(dataMember);
        }

        protected virtual void ComposeVisibilityGroupBoxControlContainer()
        {
        }

        /// <summary>
        /// The result reads the Visible state left by the visibility pass, so this runs after
        /// PerformVisibilityComponentControlContainer, as the event handler does.
        /// </summary>
        protected void PerformVisibilityGroupBoxControlContainer()
        {
            if (VisibilityGroupBoxControlContainer != null)
            {
                foreach (Control control in VisibilityGroupBoxControlContainer)
                {
                    GroupBoxVisibility(control);
                }
            }
        }

        /// <summary>
        /// Refreshes one group box; one that is not in the list is ignored.
        /// </summary>
        protected void PerformVisibilityGroupBoxControlContainer(Control groupBox)
        {
            if (VisibilityGroupBoxControlContainer != null
                && VisibilityGroupBoxControlContainer.Contains(groupBox))
            {
                GroupBoxVisibility(groupBox);
            }
        }

        /// <summary>
        /// For example, a group box holding an unregistered label and one registered text box that
        /// is hidden becomes hidden, because unregistered controls never keep it visible.
        /// </summary>
        private void GroupBoxVisibility(Control groupBox)
        {
            groupBox.Visible = !AllChildControlsAreNotVisible(groupBox.Controls);
        }

        /// <summary>
        /// Depth-first: a visible registered control at any depth returns false at once. An empty
        /// or null collection returns true, so a group box with no children is hidden.
        /// </summary>
        private bool AllChildControlsAreNotVisible(Control.ControlCollection childControls)
        {
            if (childControls != null)
            {
                foreach (Control control in childControls)
                {
                    if (!AllChildControlsAreNotVisible(control.Controls))
                    {
                        return false;
                    }

                    if (VisibilityComponentControlContainerContainsControl(control) && control.Visible)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private bool VisibilityComponentControlContainerContainsControl(Control control)
        {
            // VisibilityComponentControlContainer must be assigned whenever group boxes are
            // registered, because Any on a null dictionary throws ArgumentNullException. Each call
            // scans every set of every source.
            return VisibilityComponentControlContainer.Any(keyValuePair => keyValuePair.Value.Any(controlSet => controlSet.Controls.Contains(control)));
        }

        protected virtual void ComposeEnabledComponentControlContainer()
        {
        }

        protected void PerformEnabledComponentControlContainer()
        {
            if (EnabledComponentControlContainer != null)
            {
                foreach (KeyValuePair<BindingSource, IList<ComponentControlSet>> keyValuePair in EnabledComponentControlContainer)
                {
                    ControlsEnabled(keyValuePair.Value, (DomainObject)keyValuePair.Key.Current);
                }
            }
        }

        protected void PerformEnabledComponentControlContainer(BindingSource bindingSource)
        {
            if (EnabledComponentControlContainer != null && EnabledComponentControlContainer.ContainsKey(bindingSource))
            {
                ControlsEnabled(EnabledComponentControlContainer[bindingSource], (DomainObject)bindingSource.Current);
            }
        }

        /// <summary>
        /// A null current object disables every control in the sets; otherwise a member is enabled
        /// exactly when the domain object does not report it read-only.
        /// </summary>
        private void ControlsEnabled(IEnumerable<ComponentControlSet> controlSets, DomainObject domainObject)
        {
            foreach (ComponentControlSet componentControlSet in controlSets)
            {
                bool enabled = false;
                if (domainObject != null)
                {
                    enabled = !domainObject.GetReadOnly(componentControlSet.DataMember);
                }

                foreach (Control control in componentControlSet.Controls)
                {
                    control.Enabled = enabled;
                    // Editor-button controls also get ReadOnly set to the inverse, so both flags
                    // stay in step.
                    if (control is EditorButtonControlBase editorButtonControlBase)
                    {
                        editorButtonControlBase.ReadOnly = !enabled;
                    }
                }
            }
        }

        protected virtual void ComposeHighlightComponentControlContainer()
        {
        }

        /// <summary>
        /// Skipped entirely in design mode, so any colours already applied stay as they are.
        /// </summary>
        protected void PerformHighlightComponentControlContainer()
        {
            if (HighlightComponentControlContainer != null && ComponentInputMode != ComponentInputModeType.DesignMode)
            {
                foreach (KeyValuePair<BindingSource, IList<ComponentControlSet>> keyValuePair in HighlightComponentControlContainer)
                {
                    DomainObject domainObject = (DomainObject)keyValuePair.Key.Current;
                    foreach (ComponentControlSet componentControlSet in keyValuePair.Value)
                    {
                        // Color.Empty clears an earlier highlight when there is no current object
                        // or the member is not highlighted.
                        Color color = Color.Empty;
                        if (domainObject != null)
                        {
                            color = TextColor(domainObject, componentControlSet.DataMember);
                        }

                        foreach (Control control in componentControlSet.Controls)
                        {
                            // Controls deriving from ControlBase take the colour through their
                            // Appearance object instead of ForeColor.
                            if (control is ControlBase controlBase)
                            {
                                controlBase.Appearance.ForeColor = color;
                            }
                            else
                            {
                                control.ForeColor = color;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Empty hook for derived controls; nothing in this class calls it.
        /// </summary>
        public virtual void UpdateAll()
        {
        }

        /// <summary>
        /// Relevancy is checked against the highlighted module set with ExposedDataType.None as the
        /// exposed-data argument; a relevant member gets the configured highlight colour, any other
        /// member gets Color.Empty.
        /// </summary>
        private Color TextColor(DomainObject domainObject, string dataMember)
        {
            if (!domainObject.GetRelevancy(dataMember, LicensedAndActiveAndHighlightModules, ExposedDataType.None))
            {
                return Color.Empty;
            }

            return _highlightColor;
        }

        /// <summary>
        /// Suspends the child controls first and this control last; each call must be paired with
        /// OverallResumeLayout.
        /// </summary>
        protected void OverallSuspendLayout()
        {
            ControlsHelper.SuspendLayoutChildren(Controls);
            SuspendLayout();
        }

        /// <summary>
        /// Resumes the children before this control, so its own layout runs once with the children
        /// already updated.
        /// </summary>
        protected void OverallResumeLayout()
        {
            ControlsHelper.ResumeLayoutChildren(Controls);
            ResumeLayout();
        }

        /// <summary>
        /// Resetting the caches to None makes the lazy getters read fresh values on the next
        /// access. The payload is not used, and bindings are not rebuilt.
        /// </summary>
        private void CalculationModuleInfoChangedEventHandler(CalculationModuleInfoPayload payload)
        {
            _licensedAndActiveModules = CalculationModuleType.None;
            _licensedAndActiveAndHighlightModules = CalculationModuleType.None;
            _usedExposedTypes = ExposedDataType.None;

            OverallSuspendLayout();
            // The visibility pass comes before the group-box pass, which reads the Visible flags
            // it sets.
            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();
            PerformHighlightComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();
            OverallResumeLayout();
        }

        /// <summary>
        /// The components container created here is disposed in Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
