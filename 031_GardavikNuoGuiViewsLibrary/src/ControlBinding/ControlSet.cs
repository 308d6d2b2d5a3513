/*
 * Builds a tree of control groups: each ControlSet holds either ControlInfo leaves
 * (IsControlContainer) or child sets, and most operations recurse along that split. The
 * ControlContainer, a StripPath list context and PreventBinding are pushed down the tree when
 * assigned. UpdateControls walks the tree and uses each leaf's first bound control to decide
 * whether its controls are relevant, module-used, read-only and highlighted. It stores the result
 * in each ControlInfo and then applies it through UpdateVisibility; grouping controls are shown or
 * hidden from their children's results. ValidateInList gathers the errors of list items under each
 * StripPath.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Relevancy;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.Library.ControlBinding
{
    public class ControlSet : IEnumerable
    {
        private bool _preventBinding;
        private string _stripPath;
        private ControlContainer _controlContainer;

        /// <summary>
        /// Setting it makes this set the list context of every ControlInfo below it. Child sets are
        /// built before their parent, so an outer set with a StripPath replaces the list context
        /// that an inner one assigned.
        /// </summary>
        public string StripPath
        {
            get { return _stripPath; }
            private set
            {
                _stripPath = value;
                SetList(this);
            }
        }

        /// <summary>
        /// Passed on to every ControlInfo in the subtree; ControlContainer assigns it when its Set
        /// property is set.
        /// </summary>
        public ControlContainer ControlContainer
        {
            get { return _controlContainer; }
            set
            {
                _controlContainer = value;
                if (IsControlContainer)
                {
                    foreach (var controlInfo in Controls)
                        controlInfo.ControlContainer = _controlContainer;
                }
                else
                {
                    foreach (var controlSet in Sets)
                        controlSet.ControlContainer = _controlContainer;
                }
            }
        }

        /// <summary>
        /// Optional control shown or hidden by UpdateControls and HideAll, based on what its
        /// children report.
        /// </summary>
        protected Control GroupingControl { get; }

        public RelevancyModeType RelevancyMode { get; private set; }

        public List<ControlSet> Sets { get; }

        public List<ControlInfo> Controls { get; }

        /// <summary>
        /// Pushed down to every ControlInfo in the subtree. In the constructors it is set after the
        /// child sets are added, so it reaches them; sets added later through Add are not affected.
        /// </summary>
        private bool PreventBinding
        {
            get { return _preventBinding; }
            set
            {
                _preventBinding = value;
                PreventBindingControls(value);
            }
        }

        /// <summary>
        /// True once ControlInfo objects are added; a leaf then recurses only into Controls, and
        /// other sets only into Sets.
        /// </summary>
        public bool IsControlContainer { get; private set; }

        public ControlSet()
        {
            Controls = new List<ControlInfo>();
            Sets = new List<ControlSet>();
        }

        public ControlSet(params ControlSet[] arrSet)
            : this()
        {
            foreach (var set in arrSet)
                Sets.Add(set);
        }

        public ControlSet(string stripPath, params ControlSet[] arrSet)
            : this(arrSet)
        {
            StripPath = stripPath;
        }

        public ControlSet(Control groupingControl, params ControlSet[] arrSet)
            : this(arrSet)
        {
            GroupingControl = groupingControl;
        }

        public ControlSet(bool preventBinding, params ControlSet[] arrSet)
            : this(arrSet)
        {
            PreventBinding = preventBinding;
        }

        public ControlSet(Control groupingControl, bool preventBinding, params ControlSet[] arrSet)
            : this(arrSet)
        {
            GroupingControl = groupingControl;
            PreventBinding = preventBinding;
        }

        public ControlSet(RelevancyModeType relevancyMode)
            : this()
        {
            RelevancyMode = relevancyMode;
        }

        public ControlSet(RelevancyModeType relevancyMode, params ControlSet[] arrSet)
            : this(arrSet)
        {
            RelevancyMode = relevancyMode;
        }

        public ControlSet(params ControlInfo[] arrControl)
            : this()
        {
            foreach (var control in arrControl)
            {
                control.ControlContainer = ControlContainer;
                Controls.Add(control);
            }
            IsControlContainer = true;
        }

        public ControlSet(RelevancyModeType relevancyMode, params ControlInfo[] arrControl)
            : this(arrControl)
        {
            RelevancyMode = relevancyMode;
        }

        public void Add(ControlSet set)
        {
            Sets.Add(set);
        }

        public void Add(ControlInfo control)
        {
            control.ControlContainer = ControlContainer;
            Controls.Add(control);
            IsControlContainer = true;
        }

        public void Add(Control control, string dataPath)
        {
            Add(new ControlInfo(control, dataPath));
        }

        /// <summary>
        /// Yields child sets first, then controls; implementing IEnumerable together with the Add
        /// overloads allows collection-initializer syntax.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return Sets.Cast<object>().Concat(Controls).GetEnumerator();
        }

        /// <summary>
        /// The SetWithList setter at each leaf throws when a control's DataPath equals the strip
        /// path.
        /// </summary>
        public void SetList(ControlSet setWithList)
        {
            if (IsControlContainer)
            {
                foreach (var controlInfo in Controls)
                    controlInfo.SetWithList = setWithList;
            }
            else
            {
                foreach (var controlSet in Sets)
                    controlSet.SetList(setWithList);
            }
        }

        public void DataBind()
        {
            if (IsControlContainer)
            {
                foreach (var controlInfo in Controls)
                {
                    controlInfo.DataBind();
                }
            }
            else
            {
                foreach (var controlSet in Sets)
                    controlSet.DataBind();
            }
        }

        /// <summary>
        /// Two phases: first compute the wanted states over the whole tree, then write them to the
        /// controls.
        /// </summary>
        public bool UpdateControls()
        {
            bool result = UpdateControls(false);
            UpdateVisibility();
            return result;
        }
       
        public bool UpdateControls(bool forceHide)
        {
            bool visible = false;
            if (IsControlContainer)
            {
                // The first bound control stands for the whole leaf; a leaf without a bound
                // control updates nothing and reports false.
                ControlInfo[] firstControl = GetFirstControl().ToArray();
                if (firstControl.Any())
                {
                    var control = firstControl.First();

                    //NB: needless to say that preventbinding has to come first, in the && statement
                    visible = !PreventBinding && control.IsRelevant();

                    bool moduleVisible =
                        //this statement is for the manager(s) on master data, because they have no nomodel, so they have to be visible always.
                        _controlContainer.Settings == null ||     //the startup
                        !ControlContainer.ModuleDependent || //the opensteamulator
                        (!PreventBinding && control.IsModuleRelevant(ControlContainer.ModuleTypesUsed, ControlContainer.ExposedTypesUsed));     //normal behaviour, are used.

                    visible = visible && moduleVisible;

                    var isHighlighted =
                        ControlContainer.ModuleDependent &&
                        !PreventBinding && control.IsModuleRelevant(ControlContainer.ModuleTypesHighlighted, ExposedDataType.None);

                    bool isReadOnly = false;

                    // Looks for an IAspect in the current item, then in DataSource, then in the
                    // DataSource of a BindingSource used as DataSource; controls become read-only
                    // when that aspect is not overridden.
                    if (ControlContainer.ReadOnlyAspect)
                    {
                        object obj = ControlContainer.BindingSource.Current;
                        if (!(obj is DomainModel.Aspects.IAspect))
                        {
                            obj = ControlContainer.BindingSource.DataSource;
                            var source = ControlContainer.BindingSource.DataSource as BindingSource;
                            if (!(obj is DomainModel.Aspects.IAspect) && source != null)
                            {
                                obj = source.DataSource;
                            }
                        }

                        if (obj is DomainModel.Aspects.IAspect curr)
                            isReadOnly = !curr.IsOverriden;
                    }


                    // Traced for an irrelevant control with modules used and no forceHide: in
                    // ReadOnly mode enabled is true and vis false, in Visible mode enabled is
                    // false and vis true. UpdateControl receives enabled as its visible argument
                    // and the vis-based value as its enabled argument, so ReadOnly mode leaves
                    // bound controls shown but disabled, and Visible mode hides them.
                    var enabled = !forceHide && moduleVisible && !PreventBinding && (visible || RelevancyMode == RelevancyModeType.ReadOnly);
                    var vis = visible || RelevancyMode == RelevancyModeType.Visible;

                    foreach (ControlInfo controlInfo in Controls)
                    {
                        // Controls bound to these two paths ignore the read-only aspect.
                        var isException = controlInfo.DataPath == "UsesTemplate" || controlInfo.DataPath == "LibraryData";
                        controlInfo.UpdateControl(enabled, (!isReadOnly || isException) && vis, isHighlighted);
                    }
                }
            }
            else
            {
                // If the StripPath is irrelevant for the current object, all descendant leaves are
                // forced hidden, and their results no longer count toward this set's visibility.
                forceHide |= (!String.IsNullOrEmpty(StripPath) && !IsRelevant(StripPath));
                bool visibleWhenEmpty = true;
                foreach (var controlSet in Sets)
                {
                   bool childVisible = controlSet.UpdateControls(forceHide);
                   // Stays true only when no child set has RelevancyMode Visible.
                   visibleWhenEmpty &= controlSet.RelevancyMode != RelevancyModeType.Visible;
                    if (!forceHide)
                        visible |= childVisible;
                }

                // The grouping control follows the children's visibility when this set is
                // ReadOnly, or when some child is in Visible mode. Otherwise, if nothing is
                // visible in Visible mode, only the ReadOnly child sets are hidden; those must be
                // leaves, or HideControls throws.
                if (RelevancyMode == RelevancyModeType.ReadOnly)
                {   
                    if (GroupingControl != null)
                        GroupingControl.Visible = visible;
                }
                else if (GroupingControl != null && !visibleWhenEmpty)
                {
                    GroupingControl.Visible = visible;
                }
                else if (!visible && RelevancyMode == RelevancyModeType.Visible && !visibleWhenEmpty)
                {
                    foreach (var item in GetReadOnlySets())
                        item.HideControls();
                }
            }

            return visible;
        }

        /// <summary>
        /// Appends to the given list and returns that same list. With a StripPath and a valid list
        /// position, the current list item is validated and its errors get the path as a prefix, so
        /// "Size" under "Items" becomes "Items.Size" and matches the binding members of controls
        /// below the list. Leaf sets are not descended into further.
        /// </summary>
        public List<DomainModel.Library.Validation.ValidationError> ValidateInList(List<DomainModel.Library.Validation.ValidationError> errors)
        {  
            if (!String.IsNullOrEmpty(StripPath) && StripPath.Length > 0)
            {
                var bindingManager = ControlContainer.Context[ControlContainer.BindingSource, StripPath];
                if (bindingManager.Position >= 0 && bindingManager.Position < bindingManager.Count)
                {
                    DomainObject list = ControlContainer.Context[ControlContainer.BindingSource, StripPath].Current as DomainObject;
                    if (list != null)
                    {
                        var lst = list.Validate(true);
                        errors.AddRange(lst.Select(error => new DomainModel.Library.Validation.ValidationError(StripPath + "." + error.PropertyPath, error.Message)));
                    }
                }
            }

            if (!IsControlContainer)
            {
                foreach (var childControlSet in Sets)
                {
                    childControlSet.ValidateInList(errors);
                }
            }
            
            return errors;
       
        }

        /// <summary>
        /// Returns all bound controls; UpdateControls uses only the first one.
        /// </summary>
        private IEnumerable<ControlInfo> GetFirstControl()
        {
            return Controls.Where(p => p.IsBound);
        }

        private IEnumerable<ControlSet> GetReadOnlySets()
        {
            return Sets.Where(p => p.RelevancyMode == RelevancyModeType.ReadOnly);
        }


        /// <summary>
        /// Objects without IRelevant, including null, count as relevant.
        /// </summary>
        public bool IsRelevant(string path)
        {
            var obj = ControlContainer.BindingSource.Current;
            return !(obj is IRelevant) || ((IRelevant) obj).GetRelevancy(path);
        }

        /// <summary>
        /// Only marks the controls hidden; the controls change on the next UpdateVisibility.
        /// </summary>
        private void HideControls()
        {
            if (!IsControlContainer)
            {
                throw new Exception("Set is not a control container!");
            }
            foreach (var controlInfo in Controls)
                controlInfo.UpdateControl(false);
        }

        private void PreventBindingControls(bool prevent)
        {
            if (IsControlContainer)
            {
                foreach (var controlInfo in Controls)
                    controlInfo.PreventBinding = prevent;
            }
            else
            {
                foreach (var controlSet in Sets)
                    controlSet.PreventBinding = prevent;
            }
        }

        public void UpdateVisibility()
        {
            if (IsControlContainer)
            {
                foreach (var controlInfo in Controls)
                    controlInfo.UpdateVisibility();
            }
            else
            {
                foreach (var controlSet in Sets)
                    controlSet.UpdateVisibility();
            }
        }

        public void ClearBindings()
        {
            if (IsControlContainer)
            {
                foreach (var controlInfo in Controls)
                    controlInfo.ClearBindings();
            }
            else
            {
                foreach (var controlSet in Sets)
                    controlSet.ClearBindings();
            }
        }

        /// <summary>
        /// Leaf controls are only marked hidden and change on the next UpdateVisibility, while
        /// grouping controls are hidden at once. Children of an UltraExpandableGroupBox are left as
        /// they are.
        /// </summary>
        public void HideAll()
        {
            if (IsControlContainer)
            {
                foreach (var c in Controls)
                {
                    c.UpdateControl(false);
                }
            }
            else
            {
                if (GroupingControl != null)
                    GroupingControl.Visible = false;

                if (!(GroupingControl is UltraExpandableGroupBox))
                {
                    foreach (var s in Sets)
                    {
                        s.HideAll();
                    }
                }


            }
        }

        /// <summary>
        /// Collects the bound controls of all leaves in tree order.
        /// </summary>
        public List<Control> GetAllBoundControls()
        {
            List<Control> result = new List<Control>();

            if (IsControlContainer)
            {
                result.AddRange(Controls.Where(p => p.IsBound).Select(controlInfo => controlInfo.Control));
            }
            else
            {
                foreach (var controlSet in Sets)
                    result.AddRange(controlSet.GetAllBoundControls());
            }

            return result;
        }

        /// <summary>
        /// Only a mode that is still None is replaced, and children receive this set's resulting
        /// mode. For example, calling it with Visible on a None root whose child is ReadOnly makes
        /// the root Visible, keeps the child ReadOnly and gives that child's None children
        /// ReadOnly.
        /// </summary>
        public void SetRelevancyModes(RelevancyModeType relMode)
        {
            if (RelevancyMode == RelevancyModeType.None)
                RelevancyMode = relMode;

            if (!IsControlContainer)
                foreach (var controlSet in Sets)
                    controlSet.SetRelevancyModes(RelevancyMode);
        }
    }
}
