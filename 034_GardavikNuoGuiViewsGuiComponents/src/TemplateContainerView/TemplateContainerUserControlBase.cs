/*
 * Abstract base control: its designer part stacks a header panel, holding a template combo, a
 * follow-template check box that starts checked and a save-as-new button, above the content panel
 * pnlContainer that derived controls fill.
 */
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.TemplateContainerView
{
    public abstract partial class TemplateContainerUserControlBase : ViewBindableBase
    {
        #region Constructors and Destructors

        protected TemplateContainerUserControlBase()
        {
            InitializeComponent();
        }

        #endregion // Constructors and Destructors

        #region Overrides

        protected override void Dispose(bool disposing)
        {
            // components can be null, so it is checked before it is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Overrides
    }
}
