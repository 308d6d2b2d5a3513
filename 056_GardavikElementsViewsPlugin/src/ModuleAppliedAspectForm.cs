/*
 * Shows one applied aspect in a window that holds a single ModuleAspectUserControl. Definition and
 * aspect are passed to that control and read back from it, and the window caption follows the
 * definition. The IModuleChildForm members report a fixed view kind and the definition's type id.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Form which is visible when editing a plugin
    /// </summary>
    public sealed partial class ModuleAppliedAspectForm : Form, IModuleChildForm
    {
        #region Constructor

        public ModuleAppliedAspectForm()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Aspect Members

        public AspectDefinitionBase Definition
        {
            get { return moduleAspectUserControl.AspectDefinition; }
        }

        public ModuleAspect Aspect
        {
            get { return moduleAspectUserControl.Aspect; }
        }

        public void SetAspectValues(AspectDefinitionBase aspectDefinition, ModuleAspect aspect)
        {
            moduleAspectUserControl.SetAspectValues(aspectDefinition, aspect);
            // A null definition still goes to the control, but the caption then keeps its earlier
            // text.
            if (aspectDefinition != null)
            {
                Text = aspectDefinition.Caption;
            }
        }

        #endregion Aspect Members

        #region IModuleChildForm Members

        public ChildViewType ChildViewType
        {
            get { return ChildViewType.AppliedAspect; }
        }

        public Guid TypeId
        {
            // Guid.Empty until a non-null definition has reached the control.
            get { return Definition == null ? Guid.Empty : Definition.TypeId; }
        }

        #endregion IModuleChildForm Members
    }
}
