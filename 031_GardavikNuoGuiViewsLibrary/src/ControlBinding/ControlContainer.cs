/*
 * Connects a tree of ControlSet objects to one BindingSource and BindingContext, and keeps the
 * module and exposed-data values that decide which bound controls are shown, enabled and
 * highlighted. Init resolves the plugin services, assigns Settings (which computes those values)
 * and subscribes to module-change events that compute them again; each computation raises
 * ModulesChanged. Assigning Set links this container into every node of the set tree and binds it.
 * ValidateControls, attached to bound controls by ControlInfo, validates the current DomainObject,
 * maps the errors onto controls in ControlErrors and raises Validate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.NuoGui.Views.Library.ControlBinding
{
    public class ControlContainer : IDisposable
    {
        private PluginModuleInfoContainer _moduleInfoContainer;
        private ModuleHostProvider _moduleHostProvider;
        private CalculationModuleInfoChangedEvent _calculationModuleInfoChangedEvent;
        private ProjectSettings _settings;
        private ControlSet _set;
        /// <summary>
        /// Fixed at construction; the public constructor always passes true, so assigning Set binds
        /// immediately.
        /// </summary>
        private readonly bool _autoBind;
        private bool _disposed;

        public ControlSet Set
        {
            get { return _set; }
            set
            {
                _set = value;
                // Pushes this container down to every ControlSet and ControlInfo in the tree,
                // which read BindingSource and Context through it when binding and checking
                // relevancy.
                _set.ControlContainer = this;
                if (_autoBind)
                    DataBind();
            }
        }

        /// <summary>
        /// When false, ControlSet.UpdateControls treats every control as module-visible and never
        /// highlights.
        /// </summary>
        public bool ModuleDependent { get; set; } = true;

        public BindingSource BindingSource { get; set; }

        public BindingContext Context { get; private set; }

        /// <summary>
        /// The setter uses the services resolved in Init, so Settings has to be assigned through
        /// Init or after it.
        /// </summary>
        public ProjectSettings Settings
        {
            get { return _settings; }
            set
            {
                _settings = value;
                SetUsedModules();
                SetHighlightedModules();
                SetUsedExposedTypes();
                InvokeModulesChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both stay None until Settings is first assigned.
        /// </summary>
        public CalculationModuleType ModuleTypesUsed { get; private set; } = CalculationModuleType.None;
        public CalculationModuleType ModuleTypesHighlighted { get; private set; } = CalculationModuleType.None;

        public ExposedDataType ExposedTypesUsed { get; private set; } = ExposedDataType.None;

        /// <summary>
        /// When true, ControlSet makes controls read-only if the current aspect is not overridden.
        /// </summary>
        public bool ReadOnlyAspect { get; set; }

        /// <summary>
        /// Filled by ControlInfo.DataBind; LinkValidationErrors walks it to find the controls for
        /// each error.
        /// </summary>
        public List<Control> BoundControls { get; } = new List<Control>();

        public ControlContainer(BindingSource bindingSource, BindingContext context)
            : this(bindingSource, context, true)
        {

        }

        /// <summary>
        /// Per control, the messages from the last validation joined by line breaks; cleared at the
        /// start of each ValidateControls run.
        /// </summary>
        public Dictionary<Control, string> ControlErrors = new Dictionary<Control, string>();

        private ControlContainer(BindingSource bindingSource, BindingContext context, bool autoBind)
        {
            BindingSource = bindingSource;
            Context = context;
            _autoBind = autoBind;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// _disposed keeps the unsubscribe from running twice; the unsubscribe uses the event
        /// object obtained in Init, so Init must have run first.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    _calculationModuleInfoChangedEvent.Unsubscribe(CalculationModuleInfoChangedEventHandler);
                }
                _disposed = true;
            }
        }

        public void Init(ProjectSettings settings)
        {
            // Resolved before Settings is assigned, because the Settings setter calls the
            // predicates that use these services.
            _moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
            _moduleHostProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();
            Settings = settings;
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            _calculationModuleInfoChangedEvent = eventAggregator.GetEvent<CalculationModuleInfoChangedEvent>();
            // From here on, module-change events recompute the values; Dispose removes this
            // subscription.
            _calculationModuleInfoChangedEvent.Subscribe(CalculationModuleInfoChangedEventHandler);
        }

        private void DataBind()
        {
            if (Set == null)
                return;

            // Sets whose RelevancyMode is still None get Visible before binding.
            Set.SetRelevancyModes(RelevancyModeType.Visible);
            Set.DataBind();
            // false tells the BindingSource that the list schema is unchanged, so bound controls
            // only reread their values.
            BindingSource.ResetBindings(false);
        }

        public bool UpdateControls()
        {
            // False when no Set is assigned, otherwise whether the set tree reports any visible
            // control.
            return Set?.UpdateControls() == true;
        }

        public void ClearBindings()
        {
            Set?.ClearBindings();
        }

        private bool ModuleIsLicensedAndUsed(CalculationModuleType calculationModuleType)
        {
            return _moduleInfoContainer.NativeModuleIsLicensedAndActive(calculationModuleType);
        }

        private void SetUsedModules()
        {
            // Passes the licensed-and-active check as a predicate to the attribute helper; the
            // same pattern is used for highlighted modules and exposed types below.
            ModuleTypesUsed = CalculationModuleUsageAttributeHelper.GetRelevantModules(ModuleIsLicensedAndUsed);
        }

        private bool ModuleIsLicensedAndUsedAndHighlighted(CalculationModuleType calculationModuleType)
        {
            return _moduleInfoContainer.NativeModuleIsLicensedAndActiveAndHighlighted(calculationModuleType);
        }

        private void SetHighlightedModules()
        {
            ModuleTypesHighlighted = CalculationModuleUsageAttributeHelper.GetRelevantModules(ModuleIsLicensedAndUsedAndHighlighted);
        }

        private bool ExposedTypeIsUsed(ExposedDataType exposedType)
        {
            return _moduleHostProvider.IsUsed(exposedType);
        }

        private void SetUsedExposedTypes()
        {
            ExposedTypesUsed = ExposedDataUsageAttributeHelper.GetRelevantExposedTypes(ExposedTypeIsUsed);
        }

        public void HideAll()
        {
            Set?.HideAll();
        }

        /// <summary>
        /// Runs only when the position points inside the list and the current item is a
        /// DomainObject. The CancelEventArgs is never changed, so this handler does not cancel the
        /// event.
        /// </summary>
        public virtual void ValidateControls(object sender, CancelEventArgs e)
        {
            if (BindingSource.Position < BindingSource.Count)
            {
                if (BindingSource.Current is DomainObject domainObject)
                {
                    ControlErrors.Clear();
                    var list = domainObject.Validate(true);

                    // Set must be assigned here; ValidateInList adds the errors of list items
                    // under each StripPath, prefixed with that path.
                    LinkValidationErrors(Set.ValidateInList(list.ToList()).ToArray());
                    InvokeValidate();
                }
            }
        }

        public event EventHandler Validate;

        private void InvokeValidate()
        {
            Validate?.Invoke(this, EventArgs.Empty);
        }

        private void LinkValidationErrors(DomainModel.Library.Validation.ValidationError[] errors)
        {  // link validation errors to Controls based on the controls Databindings
            foreach (var control in BoundControls)
                foreach (Binding bind in control.DataBindings)
                {
                    SetError(control, string.Empty);
                    foreach (var error in errors)
                    {
                        // Exact string comparison between the binding member and the error's
                        // PropertyPath; a control gets one message for each matching error.
                        if (bind.BindingMemberInfo.BindingMember == (error.PropertyPath))
                        {
                            if (bind.Control != null)
                            {
                                SetError(bind.Control, error.Message);
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Empty messages are ignored; a second message for the same control is appended after a
        /// line break, so "A" then "B" gives "A", newline, "B".
        /// </summary>
        private void SetError(Control c, string errorMsg)
        {
            if (errorMsg == string.Empty)
                return;

            if (!ControlErrors.ContainsKey(c))
                ControlErrors.Add(c, errorMsg);
            else
                ControlErrors[c] += Environment.NewLine + errorMsg;
        }

        /// <summary>
        /// The payload is not used; the work is the same as in the Settings setter.
        /// </summary>
        private void CalculationModuleInfoChangedEventHandler(CalculationModuleInfoPayload obj)
        {
            SetUsedModules();
            SetHighlightedModules();
            SetUsedExposedTypes();
            InvokeModulesChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Raised after each computation of the module values, from the Settings setter and from
        /// module-change events.
        /// </summary>
        public event EventHandler ModulesChanged;

        private void InvokeModulesChanged(EventArgs e)
        {
            ModulesChanged?.Invoke(this, e);
        }
    }
}
