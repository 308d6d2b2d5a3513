/*
 * Edits the list of templates for one aspect definition. The constructor builds the controls,
 * binds the name, description and colour editors to bindingSourceItems, applies styles and,
 * outside design mode, creates a ModuleAspectTemplatesPresenter with the resolved ProjectManager.
 * SetAspectValues stores the definition and puts the template list into the binding source. Each
 * change of the current template builds an aspect from it and shows that aspect in the embedded
 * control. Add, copy and delete requests from the grid toolbar go to the presenter, and the form
 * then selects the returned template or lists the templates that could not be deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Form which is visible when editing a templates of plugin
    /// </summary>
    public sealed partial class ModuleAspectTemplatesForm : FormBase, IModuleChildForm, IModuleAspectTemplatesView
    {
        /// <summary>
        /// Backing field for Definition; null until SetAspectValues runs.
        /// </summary>
        private AspectDefinitionBase _aspectDefinition;

        #region Constructor

        public ModuleAspectTemplatesForm()
        {
            InitializeComponent();

            // Must run before SetLayout, which reads bindingSourceItems.Current to decide whether
            // the detail panel is shown.
            SetBindings();

            SetLayout();

            // In the designer no presenter is created, so Presenter stays unset.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var projectManager = ServiceLocator.Container.Resolve<ProjectManager>();
                Presenter = new ModuleAspectTemplatesPresenter(this, projectManager);
            }
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Sets imports and datasources
        /// </summary>
        private void SetBindings()
        {
            // Binding DataControls
            bindingSourceItems.DataSource = typeof(AspectTemplate);
            // Using the item type as the first data source gives the grid and the editor bindings
            // the AspectTemplate properties before any real list is assigned.
            gridListUserControlTemplates.ViewBindingSource = bindingSourceItems;

            // OnPropertyChanged writes each edit into the current template as it is typed, not
            // only when focus leaves the editor.
            txtName.DataBindings.Add("Value", bindingSourceItems, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
            txtDescription.DataBindings.Add("Value", bindingSourceItems, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
            colVisualisation.DataBindings.Add("Value", bindingSourceItems, "Colour", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Applies the default style to controls
        /// </summary>
        private void SetLayout()
        {
            ControlStyleManager.SetGroupBoxStyle(Controls);

            // Of all the template properties, only Name is shown as a grid column.
            gridListUserControlTemplates.SetColumnsVisible(new List<string>
            {
                "Name"
            });

            gridListUserControlTemplates.GridListBackColor = System.Drawing.SystemColors.Window;

            // The list built from the type is empty, so Current is null here and the details start
            // hidden.
            tableLayoutPanel1.Visible = bindingSourceItems.Current != null;
        }

        #endregion Methods

        #region IModuleAspectTemplatesView Members

        public AspectDefinitionBase Definition
        {
            get { return _aspectDefinition; }
            private set
            {
                _aspectDefinition = value;
                if (_aspectDefinition != null)
                {
                    // A null definition leaves the caption as it was.
                    Text = _aspectDefinition.Caption;
                }
            }
        }

        private void SetBindingSourceTemplates(BindingList<AspectTemplate> aspectTemplates, AspectTemplate activeTemplate)
        {
            bindingSourceItems.DataSource = aspectTemplates;

            // Set active template
            if (activeTemplate != null)
            {
                var templates = aspectTemplates.ToArray();
                // Matches with ==, so for [A, B, C] and active B the index is 1 and B becomes
                // current; FindIndex gives -1 when the template is not in the list.
                var indexOfActiveTemplate = Array.FindIndex(templates, t => t == activeTemplate);
                bindingSourceItems.Position = indexOfActiveTemplate;
            }
        }

        public void SetAspectValues(AspectDefinitionBase aspectDefinition, BindingList<AspectTemplate> aspectTemplates, AspectTemplate activeTemplate)
        {
            // The definition is set first, so any CurrentChanged raised by the new list already
            // passes the right definition to the aspect control.
            Definition = aspectDefinition;
            SetBindingSourceTemplates(aspectTemplates, activeTemplate);
        }

        private void BindingSourceItemsCurrentChanged(object sender, EventArgs e)
        {
            // Current is null for an empty list, and CreateAspect is then called with null.
            var template = bindingSourceItems.Current as AspectTemplate;
            var aspect = ModuleAspectTemplatesPresenter.CreateAspect(template);
            moduleAspectUserControl.SetAspectValues(Definition, aspect);

            tableLayoutPanel1.Visible = template != null;
        }

        private ModuleAspectTemplatesPresenter ModuleAspectTemplatesPresenter
        {
            // Works only when the constructor created the presenter.
            get { return (ModuleAspectTemplatesPresenter)Presenter; }
        }

        private void GridListUserControlItemsOnNewRowRequested(object sender, EventArgs e)
        {
            // Add template
            var template = ModuleAspectTemplatesPresenter.AddNewTemplate(Definition);
            // Selects the new template in the grid.
            gridListUserControlTemplates.ActiveObject = template;
        }

        private void GridListUserControlItemsOnCopyRowRequested(object sender, ObjectsEventArgs e)
        {
            // Copy
            var copiedTemplates = ModuleAspectTemplatesPresenter.CloneTemplates(e.Objects.Cast<AspectTemplate>());
            // When several rows are copied, only the first copy is selected; if none is returned,
            // the selection stays.
            var copiedTemplate = copiedTemplates.FirstOrDefault();
            if (copiedTemplate != null)
            {
                gridListUserControlTemplates.ActiveObject = copiedTemplate;
            }
        }

        private void GridListUserControlItemsOnUserControlItemsDeleteRowRequested(object sender, ObjectsEventArgs e)
        {
            // Remove Templates
            IList<AspectTemplate> notDeletedTemplates;
            // A false result means some templates were kept, and they come back in
            // notDeletedTemplates.
            bool templatesDeleted = ModuleAspectTemplatesPresenter.TryDeleteTemplates(e.Objects.Cast<AspectTemplate>(), out notDeletedTemplates);
            if (!templatesDeleted)
            {
                ShowNotDeletedTemplatesMessage(notDeletedTemplates);
            }
        }

        private void ShowNotDeletedTemplatesMessage(IEnumerable<AspectTemplate> notDeletedTemplates)
        {
            var messageBody = new System.Text.StringBuilder(Resources.ModuleAspectTemplatesForm_CouldNotDeleteTemplatesMessageBody);
            foreach (var template in notDeletedTemplates)
            {
                // Each template that was kept goes on its own line, written with its ToString.
                messageBody.AppendLine().Append(template);
            }

            MessageBox.Show(
                this,
                messageBody.ToString(),
                Resources.ModuleAspectTemplatesForm_CouldNotDeleteTemplatesMessageCaption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error,
                MessageBoxDefaultButton.Button1,
                RightToLeft == RightToLeft.Yes ? MessageBoxOptions.RtlReading : 0);
        }

        #endregion IModuleAspectTemplatesView Members

        #region IModuleChildForm Members

        public ChildViewType ChildViewType
        {
            get { return ChildViewType.Templates; }
        }

        public Guid TypeId
        {
            // Guid.Empty until a non-null definition has been set.
            get { return Definition == null ? Guid.Empty : Definition.TypeId; }
        }

        #endregion IModuleChildForm Members
    }
}
