/*
 * Shows one Group: a title label bound to the group's Name and a tab control whose tabs an
 * AspectTabsComponent builds from the coupling specification of the group's definition. SetGroup
 * rebuilds that component for each group, then points the shared binding source at the group.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
	public partial class GroupUserControl : UserControlBase, IGroupView
	{
		private readonly BindingSource _groupBindingSource;
		private AspectTabsComponent _aspectTabsComponent;

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Dispose on the binding source is called is the Dispose method")]
		public GroupUserControl()
		{
			InitializeComponent();
			// Using the Group type as data source gives the binding source Group's property list,
			// so the title binding in OnLoad can be made before any group is set.
			_groupBindingSource = new BindingSource {DataSource = typeof(Group)};

			if (!OperationInfoBase.IsInDesignMode)
			{
				var groupDefinitionFilter = ServiceLocator.Container.Resolve<IGroupDefinitionFilter>();
				base.Presenter = new GroupViewPresenter(this, groupDefinitionFilter);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// WinForms rejects a second binding on the same property, so an existing one is kept.
			if (lblTitle.DataBindings.Count == 0)
			{
				lblTitle.DataBindings.Add(nameof(lblTitle.Text), _groupBindingSource, nameof(Group.Name));
			}
		}

		protected GroupViewPresenter Presenter => (GroupViewPresenter) base.Presenter;

		private AspectTabsComponent CreateAspectTabsComponent(UltraTabControl tabControl, CouplingSpecification couplingSpecification)
		{
			return new AspectTabsComponent(_groupBindingSource, tabControl, couplingSpecification, true);
		}

		public void SetGroup([NotNull] Group group)
		{
			if (group == null)
			{
				throw new ArgumentNullException(nameof(group));
			}

			var couplingSpecification = Presenter.GetCouplingSpecification(group.DefinitionId);

			// The old tabs component is disposed before a new one is built on the same tab
			// control; the binding source switches to the group only after the new component is
			// initialized.
			_aspectTabsComponent?.Dispose();
			_aspectTabsComponent = CreateAspectTabsComponent(ultraTabControl1, couplingSpecification);
			_aspectTabsComponent.Initialize();
			_groupBindingSource.DataSource = group;
		}
	}
}
