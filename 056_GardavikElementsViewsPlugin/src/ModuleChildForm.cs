namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.Windows.Forms;
    using Infragistics.Documents.Excel;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    /// <summary>
    /// A form that can be a child of a module form.
    /// </summary>
    public partial class ModuleChildForm : Form, IModuleChildControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleChildForm"/> class.
        /// </summary>
        /// <param name="childControl">Control to add to the form.</param>
        public ModuleChildForm(IModuleChildControl childControl)
        {
            this.InitializeComponent();

            this.ChildControl = childControl;
            // Only child controls that are also WinForms controls get hosted on the form; any
            // other implementation still handles payload and Excel calls but shows nothing.
            if (this.ChildControl is Control childUserControl)
            {
                // Adding the control hands it to the form, which disposes it together with its
                // Controls collection when the form closes.
                this.Controls.Add(childUserControl);
                childUserControl.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Gets the child module control.
        /// </summary>
        public IModuleChildControl ChildControl { get; }

        /// <summary>
        /// Gets the type of child module window.
        /// </summary>
        public ActivationType ActivationType => this.ChildControl.ActivationType;

        /// <summary>
        /// Gets the module that is currently in this window.
        /// </summary>
        public IFrameworkItem FrameworkItem => this.ChildControl.FrameworkItem;

        /// <summary>
        /// Sets the object that holds data to control the internals of the child user control.
        /// </summary>
        /// <param name="payload">Payload for the user control.</param>
        public void SetPayload(IActivationPayload payload)
        {
            // The payload is checked before it reaches the child control, so a null payload is
            // never forwarded.
            if (payload == null)
            {
                throw new ArgumentNullException(nameof(payload));
            }

            // The child gets the payload before the caption is read, so the window title only
            // changes once the child has accepted it.
            this.ChildControl.SetPayload(payload);

            // A null caption gives an empty title instead of a null Text.
            this.Text = payload.Item.Caption ?? string.Empty;
        }

        /// <summary>
        /// Gets a value indicating whether the child control is related to output.
        /// </summary>
        public bool IsOutputRelated => this.ChildControl.IsOutputRelated;

        /// <summary>
        /// Adds the content of the child control to an Excel workbook.
        /// </summary>
        /// <param name="workbook">Workbook to add the content to.</param>
        /// <returns>Value indicating whether content was added.</returns>
        public bool AddToExcel(Workbook workbook)
        {
            return this.ChildControl.AddToExcel(workbook);
        }
    }
}
