/*
 * Shows a grid of aspect templates beside editors for the selected template's name, description
 * and colour, plus a nested control for its aspect value. Outside design mode, the constructor
 * docks the grid into its panel and builds the presenter from a service-located project manager
 * and template container. SetPayload stores the item, takes its definition and loads the
 * presenter's templates into the grid, selecting the payload's active template if it has one.
 * OnLoad binds the editors to the grid's binding source and hooks its change events. Each change
 * of the current template asks the presenter for an aspect and hands it, with the definition, to
 * the nested control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Resources = Gardavik.Elements.Views.Plugin.Properties.Resources;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost;
using Infragistics.Documents.Excel;
using Gardavik.Elements.Common;

namespace Gardavik.Elements.Views.Plugin
{
	public sealed partial class ModuleAspectTemplatesUserControl : UserControlBase, IModuleChildControl, IModuleAspectTemplatesView
	{
		#region Private Fields

		/// <summary>
		/// The grid is created in code rather than by the designer, so this control owns it and
		/// disposes it itself.
		/// </summary>
		private readonly GridListTControl<AspectTemplate> _grdAspectTemplates = new GridListTControl<AspectTemplate>();
		/// <summary>
		/// Set only by SetPayload; FrameworkItem returns it and SetData reads its Definition.
		/// </summary>
		private AspectTemplatesItem _item;

		#endregion

        #region Constructors

        public ModuleAspectTemplatesUserControl()
		{
			InitializeComponent();

            // In design mode no grid is added and no presenter is created, so Presenter stays null
            // there.
            if (!OperationInfoBase.IsInDesignMode)
			{
				AddAspectTemplatesGridList();

			    var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
			    var container = ServiceLocator.Container.Resolve<AspectTemplateContainer>();

                base.Presenter = new ModuleAspectTemplatesPresenter(this, projectManager, container);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The grid is not in the designer's components container, so it would not be
				// disposed without this call.
				_grdAspectTemplates.Dispose();

				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Overriden Methods

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Bindings come first because SetLayout reads BindingSource.Current, which exists only
			// once SetBindings has given the grid a data source.
			SetBindings();
			SetLayout();
		}

		#endregion

		#region IModuleAspectTemplatesView Members

		/// <summary>
		/// Assigned in SetData from the payload item and passed to the nested aspect control on
		/// every change of the current template.
		/// </summary>
		public AspectDefinitionBase Definition { get; private set; }

		public IGridListViewBase<AspectTemplate> ModuleAspectTemplatesGridView { get { return _grdAspectTemplates; } }

		#endregion

		private new ModuleAspectTemplatesPresenter Presenter { get { return (ModuleAspectTemplatesPresenter)base.Presenter; } }

		#region Private Methods

		private void SetBindings()
		{
			// A type-only source gives the binding source the Name, Description and Colour
			// properties, so the bindings below resolve before any real list arrives.
			_grdAspectTemplates.SetDataSource(typeof(AspectTemplate));  // init binding source
			_grdAspectTemplates.SetColumnsSortIndicators(new Dictionary<string, SortIndicator> {{"Name", SortIndicator.Ascending}});

			// OnPropertyChanged writes each edit into the current template as it is typed, not
			// when the editor is validated.
			txtName.DataBindings.Add(new Binding("Value", _grdAspectTemplates.BindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
			txtDescription.DataBindings.Add(new Binding("Value", _grdAspectTemplates.BindingSource, "Description", true, DataSourceUpdateMode.OnPropertyChanged));
			colVisualisation.DataBindings.Add(new Binding("Value", _grdAspectTemplates.BindingSource, "Colour", true, DataSourceUpdateMode.OnPropertyChanged));
            _grdAspectTemplates.BindingSource.CurrentChanged += BindingSourceItemsCurrentChanged;
            _grdAspectTemplates.BindingSource.ListChanged += BindingSourceItemsListChanged;
		}

		private void SetLayout()
		{
			// Only Name appears in the grid; the other fields are edited in the table beside it.
			_grdAspectTemplates.SetColumnsVisible(new List<string> { "Name" });

			// The editor table stays hidden while there is no current template, for example when
			// the list is empty.
			tblModuleAspectTemplates.Visible = _grdAspectTemplates.BindingSource.Current != null;
		}

		private void AddAspectTemplatesGridList()
		{
			SuspendLayout();

            pnlAspectTemplates.ClientArea.Controls.Add(_grdAspectTemplates);
            _grdAspectTemplates.Dock = DockStyle.Fill;

			ResumeLayout(false);
		}

		/// <summary>
		/// With a null activeTemplate, no item is selected here and the grid keeps whatever current
		/// item the new source gives it.
		/// </summary>
		private void SetBindingSourceTemplates(BindingList<AspectTemplate> aspectTemplates, AspectTemplate activeTemplate)
		{
			_grdAspectTemplates.SetDataSource(aspectTemplates);

			if (activeTemplate != null)
			{
				_grdAspectTemplates.SetActiveItem(activeTemplate);
			}
		}
		
		private void BindingSourceItemsCurrentChanged(object sender, EventArgs e)
		{
			var templ = _grdAspectTemplates.BindingSource.Current as AspectTemplate;
            // templ is null when the list has no current item; the presenter's result goes to the
            // nested control either way.
            var aspect = Presenter.CreateAspect(templ);
            moduleAspectUserControl.SetAspectValues(Definition, aspect);

			// Visibility follows the current template, matching the rule set in SetLayout.
			tblModuleAspectTemplates.Visible = templ != null;
		}

		/// <summary>
		/// Mono's binding source tells no change of its current item when an empty list gets its first template, and its
		/// bindings don't follow the current template's fields (a new template is named once it is in the list). A new list
		/// tells the change of its properties before its Reset, while Mono's currency manager still stands before the list
		/// and has no current template to read: the Reset that follows tells it.
		/// </summary>
		private void BindingSourceItemsListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
			{
				return;
			}
			BindingSourceItemsCurrentChanged(sender, e);
			// Re-reading each binding pulls the current template's values into the name,
			// description and colour editors.
			foreach (Binding binding in _grdAspectTemplates.BindingSource.CurrencyManager.Bindings)
			{
				binding.ReadValue();
			}
		}

		#endregion

		#region IModuleAspectTemplatesView Members

		/// <summary>
		/// A null sequence shows nothing; otherwise the message body is followed by one line per
		/// template, using its ToString.
		/// </summary>
		public void ShowNotDeletedTemplatesMessage(IEnumerable<AspectTemplate> notDeletedTemplates)
		{
			if (notDeletedTemplates != null)
			{
				var builder = new StringBuilder(Resources.ModuleAspectTemplatesForm_CouldNotDeleteTemplatesMessageBody);
				foreach (AspectTemplate template in notDeletedTemplates)
				{
					builder.AppendLine().Append(template);
				}
				// Right-to-left reading options are passed only when this control is
				// right-to-left; otherwise no options are passed.
				MessageBox.Show(this, builder.ToString(), Resources.ModuleAspectTemplatesForm_CouldNotDeleteTemplatesMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1, RightToLeft == RightToLeft.Yes ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0);
			}
		}

		#endregion

		#region IModuleChildControl Members

        public ActivationType ActivationType { get { return ActivationType.AspectTemplates; } }

        public IFrameworkItem FrameworkItem { get { return _item; } }

        public void SetPayload(IActivationPayload payload)
        {
            // Null is checked before Item is read; a payload for any other activation type is
            // rejected with ArgumentOutOfRangeException.
            if (payload == null || payload.Item.ActivationType != ActivationType)
            {
                throw new ArgumentOutOfRangeException("payload"); 
            }
            _item = (AspectTemplatesItem)payload.Item;

            SetData(payload);
        }

        public bool IsOutputRelated { get { return false; } }

        /// <summary>
        /// This view adds nothing to a workbook and reports that by returning false.
        /// </summary>
        public bool AddToExcel(Workbook workbook)
		{
			return false;
		}

		#endregion

		private void SetData(IActivationPayload payload)
		{
			Definition = _item.Definition;

			var templates = Presenter.Templates;
		    // Only an AspectTemplatesPayload carries an active template; other payloads select
		    // none.
		    var templatesPayload = payload as PluginHost.AspectTemplatesPayload;
			SetBindingSourceTemplates(templates, templatesPayload != null ? templatesPayload.ActiveTemplate : null);
            
		}
	}
}
