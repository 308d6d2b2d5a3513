/*
 * Drives an externally supplied tab control as an aspect list: the AspectListPresenter adds and
 * removes one tab per aspect definition, keyed by its TypeId text and tagged with the definition.
 * The data container comes from a binding source, and whenever its DataSource changes or the
 * selected tab changes, the active tab is filled for the current container. Tab pages and their
 * AppliedAspectDataControl are created on first display and reused afterwards. Each display reads
 * the applied aspect through a DataContainerFacade, lets the presenter check and adjust it, and
 * assigns it to the page's control.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// UserControl-like component that lists the aspects of a group in tabs. For each group, one tab per
    /// aspect is shown. The layout components are "inherited" from the parent classes by these means.
    /// </summary>
    public class AspectTabsComponent : ComponentBase, IAspectListView
    {
        /// <summary>
        /// Only its DataSource and DataSourceChanged event are used here.
        /// </summary>
        private readonly BindingSource _dataContainerDataSource;
        private readonly UltraTabControl _ultraTabControl;
        private readonly CouplingSpecification _couplingSpecification;
        private readonly bool _allowCustomData;
        /// <summary>
        /// Current container. It is null until a non-type data source arrives and is only set
        /// through the DataContainer setter's coupling check.
        /// </summary>
        private IDataContainer _dataContainer;
        /// <summary>
        /// Makes Dispose unsubscribe from external events at most once.
        /// </summary>
        private bool _disposed;

        public AspectTabsComponent(BindingSource dataContainerDataSource, UltraTabControl ultraTabControl, CouplingSpecification couplingSpecification, bool allowCustomData)
        {
            _dataContainerDataSource = dataContainerDataSource;
            _ultraTabControl = ultraTabControl;
            _couplingSpecification = couplingSpecification;
            _allowCustomData = allowCustomData;

            // The presenter is built before subscribing, so no tab or data event reaches this
            // component before it exists.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var aspectDefinitions = ServiceLocator.Container.Resolve<AspectDefinitionFilter>();
                base.Presenter = new AspectListPresenter(this, aspectDefinitions.Definitions, couplingSpecification, allowCustomData);
            }

            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Each source is optional here; a null one is simply not listened to.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            if (_ultraTabControl != null)
            {
                _ultraTabControl.SelectedTabChanged += UltraTabControlOnSelectedTabChanged;
            }

            if (_dataContainerDataSource != null)
            {
                _dataContainerDataSource.DataSourceChanged += DataContainerDataSourceOnDataSourceChanged;
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_ultraTabControl != null)
            {
                _ultraTabControl.SelectedTabChanged -= UltraTabControlOnSelectedTabChanged;
            }

            if (_dataContainerDataSource != null)
            {
                _dataContainerDataSource.DataSourceChanged -= DataContainerDataSourceOnDataSourceChanged;
            }
        }

        #region IAspectListView Members

        /// <summary>
        /// Add an aspect to the list of aspects.
        /// </summary>
        /// <param name="aspectDefinition">The aspect to add.</param>
        public void AddAspect(AspectDefinitionBase aspectDefinition)
        {
            // argument checking
            if (aspectDefinition == null)
            {
                throw new ArgumentNullException(nameof(aspectDefinition));
            }

            // The TypeId text is the tab key, so an aspect already present is not added twice, and
            // RemoveAspect finds its tab by the same key.
            var tabName = aspectDefinition.TypeId.ToString();

            // Add a tab if we haven't added this aspect yet.
            if (!_ultraTabControl.Tabs.Exists(tabName))
            {
                // Add a tab to the control for this aspect.
                var tab = _ultraTabControl.Tabs.Add(tabName, aspectDefinition.Caption);

                // Associate this aspect with the tab using the tag.
                tab.Tag = aspectDefinition;
            }
        }

        /// <summary>
        /// Remove an aspect from the list of aspects.
        /// </summary>
        /// <param name="aspectDefinition">The aspect to remove.</param>
        public void RemoveAspect(AspectDefinitionBase aspectDefinition)
        {
            if (aspectDefinition == null)
            {
                throw new ArgumentNullException(nameof(aspectDefinition));
            }

            var tab = _ultraTabControl.Tabs[aspectDefinition.TypeId.ToString()];
            _ultraTabControl.Tabs.Remove(tab);
        }

        #endregion

        private void UltraTabControlOnSelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // A change to no selected tab shows nothing.
            if (e.Tab != null)
            {
                TryShowAspectOnTab(e.Tab);
            }
        }

        private void DataContainerDataSourceOnDataSourceChanged(object sender, EventArgs e)
        {
            // A null DataSource or a Type (the schema-only value a BindingSource can hold) counts
            // as no container. Anything else is cast to IDataContainer, and the setter throws
            // InvalidOperationException if its coupling does not match.
            DataContainer = _dataContainerDataSource.DataSource == null || _dataContainerDataSource.DataSource is Type ? null : (IDataContainer)_dataContainerDataSource.DataSource;

            // Only the active tab is refreshed; other tabs are filled when they are selected.
            var selectedTab = _ultraTabControl.ActiveTab;
            if (selectedTab != null)
            {
                TryShowAspectOnTab(selectedTab);
            }
        }

        protected IDataContainer DataContainer
        {
            get => _dataContainer;
            set
            {
                // Null is always accepted and clears the container.
                if (value != null && !HasMatchingCouplingSpecification(value, _couplingSpecification))
                {
                    throw new InvalidOperationException(string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.CouplingLevelMismatchExeptionFormat,
                        value.Name));
                }

                _dataContainer = value;
            }
        }

        /// <summary>
        /// A group matches only when the specification has a group definition whose TypeId equals
        /// the group's DefinitionId. Any other container matches when its level, converted to a
        /// coupling level, equals the specification's coupling level. So a group is never judged by
        /// level.
        /// </summary>
        private static bool HasMatchingCouplingSpecification(IDataContainer value, CouplingSpecification couplingSpecification)
        {
            if (value is Group group)
            {
                return couplingSpecification.TryGetGroupDefinition(out var groupDefinition) && groupDefinition.TypeId == group.DefinitionId;
            }

            return value.ContainerLevel.ToCouplingLevel() == couplingSpecification.CouplingLevel;
        }

        private void TryShowAspectOnTab(UltraTab tab)
        {
            // Nothing is shown without a container, or for a tab whose Tag is not an aspect
            // definition.
            if (_dataContainer != null)
            {
                if (tab.Tag is AspectDefinitionBase aspectDefinition)
                {
                    ShowAspectOnTab(_dataContainer, aspectDefinition, tab);
                }
            }
        }

        protected AspectListPresenter Presenter => (AspectListPresenter)base.Presenter;

        private void ShowAspectOnTab(IDataContainer dataContainer, AspectDefinitionBase aspectDefinition, UltraTab tab)
        {
            // The page and its control must exist before the applied aspect is assigned to
            // Controls[0] below.
            AssureTabContainsControls(tab, aspectDefinition);

            // A new facade is made for each display, wrapping the container current at that
            // moment.
            var facade = new DataContainerFacade(dataContainer, null);
            var appliedAspect = (AppliedAspectBase)facade.GetAppliedData(aspectDefinition);

            // The presenter sees the applied aspect before it is shown, so any adjustment it makes
            // is what appears on the page.
            Presenter.CheckAndAdjustAppliedAspect(appliedAspect);
            ShowAppliedAspectOnTabPage(appliedAspect, tab.TabPage);
        }

        private void AssureTabContainsControls(UltraTab tab, AspectDefinitionBase aspectDefinition)
        {
            // A page is created once per tab.
            if (tab.TabPage is null)
            {
                tab.TabPage = AddTabPageToTab(tab);
            }

            // The data control is added only to an empty page; ShowAppliedAspectOnTabPage relies
            // on it being the page's first control.
            if (tab.TabPage.Controls.Count == 0)
            {
                AddAppliedAspectDataControlToTabPage(aspectDefinition, tab.TabPage);
            }
        }

        private static void ShowAppliedAspectOnTabPage(AppliedAspectBase appliedAspect, UltraTabPageControl tabPage)
        {
            ((AppliedAspectDataControl)tabPage.Controls[0]).AppliedAspect = appliedAspect;
        }

        private static UltraTabPageControl AddTabPageToTab(UltraTab tab)
        {
            // The page is parented to the tab control here, and the caller then attaches it to the
            // tab.
            var tabsControlPage = new UltraTabPageControl();
            tab.TabControl.Controls.Add(tabsControlPage);
            return tabsControlPage;
        }

        /// <summary>
        /// The new control passes into the tab page's Controls collection, which holds it after
        /// this method returns.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Sam Example: ownership of the created control is passed to the newTabPage argument")]
        private void AddAppliedAspectDataControlToTabPage(AspectDefinitionBase aspectDefinition, UltraTabPageControl newTabPage)
        {
            // Non-template aspects always allow custom data; templates allow it only when
            // allowCustomData was true. Example: a template with the flag false gives false, and a
            // non-template with the flag false gives true.
            var control = new AppliedAspectDataControl
            {
                AspectDefinition = aspectDefinition,
                AllowCustomData = !aspectDefinition.IsTemplate || _allowCustomData,
                Dock = DockStyle.Fill
            };

            newTabPage.Controls.Add(control);
        }

        #region IDisposable Members

        /// <summary>
        /// Unsubscribing happens only on explicit disposal and only once, but the base Dispose runs
        /// on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
