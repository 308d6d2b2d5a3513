/*
 * Wraps one control with its data path and applies the binding, visibility, enabled state and
 * highlight that its ControlSet decides. DataBind chooses how to bind by control type and records
 * bound controls in the owning ControlContainer. UpdateControl only stores the wanted Visible and
 * Enabled values; UpdateVisibility writes them to the control later. IsRelevant asks the current
 * bound object, or the current item of an enclosing list set, whether the data path applies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Relevancy;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.Library.ControlBinding
{
    public class ControlInfo
    {
        private ControlSet _setWithList;
        public Control Control { get; }

        /// <summary>
        /// False only for instances made with the control-only constructor; those get no bindings
        /// but still take visibility and highlight.
        /// </summary>
        public bool IsBound { get; } = true;

        public bool IsObjectList { get; }

        public string DataPath { get; }

        public bool PreventBinding { get; set; }

        public ControlContainer ControlContainer { get; set; }

        /// <summary>
        /// Assigned by a ControlSet with a StripPath to every control below it; a DataPath equal to
        /// the strip path would leave nothing after stripping, so only list and grid controls may
        /// have one.
        /// </summary>
        public ControlSet SetWithList
        {
            get { return _setWithList; }
            set
            {
                _setWithList = value;
                if (_setWithList.StripPath == DataPath && !(Control is ListUserControl) && !(Control is UltraGrid))
                    throw new Exception("Can't set strip the path of this Control, that would result in an empty DataPath!");
            }
        }

        /// <summary>
        /// Wanted states, written to the control by UpdateVisibility.
        /// </summary>
        private bool Enabled { get; set; }
        private bool Visible { get; set; }

        public ControlInfo(Control control)
            : this(control, "")
        {
            // Runs after the chained constructors and replaces the default of true.
            IsBound = false;
        }

        public ControlInfo(Control control, string dataPath) : this(control, dataPath, false) { }

        public ControlInfo(Control control, string dataPath, bool isObjectList)
        {
            Control = control;
            DataPath = dataPath;
            IsObjectList = isObjectList;
        }

        /// <summary>
        /// ControlContainer must be set before this runs. Grids and ISetBinding controls take the
        /// source and whole path themselves; other bound controls get bindings from ControlsHelper
        /// with ValidateControls attached.
        /// </summary>
        public void DataBind()
        {
            if (PreventBinding)
                return;

            UltraGrid grid = Control as UltraGrid;
            ISetBinding customBinder = Control as ISetBinding;

            //Because an UltraChart is also an UltraControlBase...
            if (grid != null)
            {
                try
                {
                    grid.SetDataBinding(ControlContainer.BindingSource, DataPath);
                }
                catch (NullReferenceException)
                {
                    // this can happen when initializing with a datasource that is null. Because the Infragistics internals are trying to insert something, which is 
                    // rejected by the datasource of 'null'. It's kind of fuzzy..
                }
            }
            else if (customBinder != null)
            {
                customBinder.SetBinding(ControlContainer.BindingSource, DataPath);
            }
            else if (IsBound)
            {
                ControlsHelper.AddBindings(Control, ControlContainer.BindingSource, DataPath, IsObjectList, ControlContainer.ValidateControls);
            }

            // Grids and custom-bound controls are recorded too, so validation errors can reach
            // them.
            if (IsBound)
                ControlContainer.BoundControls.Add(Control);
        }

        public void ClearBindings()
        {
            if (IsBound)
                ControlsHelper.ClearBindings(Control, ControlContainer.ValidateControls);
        }

        public void UpdateVisibility()
        {
            // The control's properties are written only when they differ from the stored state.
            if (Control.Visible != Visible)
            {
                Control.Visible = Visible;
            }
            if (Control.Enabled != Enabled)
            {
                Control.Enabled = Enabled;
            }
        }

        /// <summary>
        /// Hidden controls keep their previous Enabled state and highlight.
        /// </summary>
        public void UpdateControl(bool visible)
        {
            Visible = visible;
        }

        public void UpdateControl(bool visible, bool enabled, bool highlighted)
        {
            UpdateControl(visible);

            if (visible)
            {
                UpdateControlHighlight(highlighted);

                // Unbound controls other than buttons stay enabled no matter what enabled says:
                // enabled false on such a control still gives true.
                Enabled = enabled 
                          || !IsBound && (!(Control is Button) && !(Control is Infragistics.Win.Misc.UltraButton));
            }   
        }

        /// <summary>
        /// Bound controls are highlighted only if they are check editors or implement IHighlight.
        /// The color goes to HighlightColor, then the Infragistics appearance fore color, then the
        /// plain ForeColor, in that order.
        /// </summary>
        private void UpdateControlHighlight(bool highlighted)
        {
            if (IsBound && !(Control is UltraCheckEditor) && !(Control is IHighlight))
                return;

            var ihighlite = Control as IHighlight;
            var uitbase = Control as Infragistics.Win.Misc.ControlBase;

            if (ihighlite != null)
                ihighlite.HighlightColor = highlighted ? UserSettings.ModulesHighlightColor : Color.Empty;
            else if (uitbase != null)
                uitbase.Appearance.ForeColor = highlighted ? UserSettings.ModulesHighlightColor : Color.Empty;
            else
                Control.ForeColor = highlighted ? UserSettings.ModulesHighlightColor : SystemColors.ControlText;
        }

        public bool IsRelevant()
        {
            return IsRelevant(false, CalculationModuleType.None, ExposedDataType.None);
        }

        public bool IsModuleRelevant(CalculationModuleType modules, ExposedDataType exposedTypes)
        {
            return IsRelevant(true, modules, exposedTypes);
        }

        /// <summary>
        /// Inside a list set, the module check is first made on the outer object with the full
        /// path. The path is then checked on the list's current item with the prefix removed:
        /// DataPath "Items.Size" with StripPath "Items" gives "Size". An empty list, or a position
        /// outside it, makes the control irrelevant.
        /// </summary>
        private bool IsRelevant(bool byModule, CalculationModuleType modules, ExposedDataType exposedTypes)
        {
            var objRelevant = ControlContainer.BindingSource.Current;
            string path = DataPath;

            if (SetWithList != null)
            {
                if (byModule && !IsRelevant(true, modules, exposedTypes, objRelevant, path))
                    return false;

                var bindingManager = ControlContainer.Context[ControlContainer.BindingSource, SetWithList.StripPath];
                if (bindingManager.Position >= 0 && bindingManager.Position < bindingManager.Count)
                {
                    objRelevant = ControlContainer.Context[ControlContainer.BindingSource, SetWithList.StripPath].Current;
                    path = path.Substring(SetWithList.StripPath.Length).TrimStart('.');
                }
                else
                {
                    return false;
                }
            }

            return IsRelevant(byModule, modules, exposedTypes, objRelevant, path);
        }

        private static bool IsRelevant(bool byModule, CalculationModuleType modules, ExposedDataType exposedTypes, object objRelevant, string propertyPath)
        {
            // Objects without IRelevant, including null, count as relevant.
            if (!(objRelevant is IRelevant))
                return true;

            if (byModule)
            {
                return ((IRelevant)objRelevant).GetRelevancy(propertyPath, modules, exposedTypes);
            }
            return ((IRelevant)objRelevant).GetRelevancy(propertyPath);
        }

        /// <summary>
        /// Resolved from the service locator on every access.
        /// </summary>
        protected UserSettings UserSettings
        {
            get
            {
                return ServiceLocator.Container.Resolve<UserSettings>();
            }
        }
    }
}
