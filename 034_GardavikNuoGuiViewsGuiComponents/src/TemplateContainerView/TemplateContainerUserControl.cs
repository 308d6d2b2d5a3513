/*
 * Hosts an editor in a panel and adds template controls: a check box bound to the aspect's
 * UsesTemplate and a combo box bound to its TemplateData, both through one aspect binding source.
 * One constructor hosts a BindingUserControl, the other a ViewComponentBase, whose binding source
 * the container takes as its own. Both constructors create and start a TemplateContainerPresenter
 * and then attach the button and check box handlers, which DeInit detaches.
 * SetTemplateAspectDataSource must be called before UpdateControls, because UpdateControls casts
 * the aspect source. Saving a template copies the aspect's actual data into a new template item,
 * and the aspect then follows that item.
 */
using System;
using System.Windows.Forms;
using JetBrains.Annotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.TemplateContainerView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.MessageDialog;

namespace Gardavik.NuoGui.Views.GuiComponents.TemplateContainerView
{
    public class TemplateContainerUserControl<TData, TTemplateItem>
        : TemplateContainerUserControlBase, ITemplateContainerView
        where TData : DomainModel.Library.DomainObject.DomainObject, ILibraryItemUser
        where TTemplateItem : TemplateItem<TData>, new()
    {
        /// <summary>
        /// The binding source for the aspect, shared by the check box and combo box bindings.
        /// </summary>
        private readonly BindingSource _bsAspect;

        /// <summary>
        /// This overload sets only TemplateUserControl, so UserControl stays null; the
        /// null-conditional calls in DeInit and UpdateControls then skip it.
        /// </summary>
        public TemplateContainerUserControl(Type templateAspectType,
                                            [NotNull] BindingUserControl templateUserControl)
        {
            TemplateAspectType = templateAspectType;
            TemplateUserControl = templateUserControl;
            TemplateUserControl.Dock = DockStyle.Fill;
            // Built from the aspect type so that the bindings can be added before any real aspect
            // is supplied.
            _bsAspect = new BindingSource(templateAspectType, string.Empty);
            pnlContainer.Controls.Add(TemplateUserControl);
            ControlsHelper.AddBindings(chkFollowTemplate, _bsAspect, nameof(Aspect<TData, TTemplateItem>.UsesTemplate), false);
            ControlsHelper.AddBindings(cmbTemplate, _bsAspect, nameof(Aspect<TData, TTemplateItem>.TemplateData), true);
            ViewPresenter =new TemplateContainerPresenter(this,
                                                             ServiceLocator.Container.Resolve<IProjectManager>(),
                                                             ServiceLocator.Container.Resolve<PluginModuleInfoContainer>(),
                                                             ServiceLocator.Container.Resolve<LicenseProvider>());
            // No owner starts this container: its presenter lists the project's templates of its kind in the template box.
            ViewPresenter.Init();
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Only this constructor sets UserControl; SetObject and SetProjectSettings
        /// dereference it without a null check, so they assume this overload was used.
        /// </summary>
        public TemplateContainerUserControl(Type templateAspectType,
                                            [NotNull] ViewComponentBase templateUserControl)
        {
            TemplateAspectType = templateAspectType;
            UserControl = templateUserControl;
            UserControl.AutoScroll = true;
            UserControl.Dock = DockStyle.Fill;
            UserControl.Init();   
            // The container and the hosted editor now work through the same binding source.
            ViewBindingSource = UserControl.ViewBindingSource;
            pnlContainer.Controls.Add(UserControl);
            _bsAspect = new BindingSource(templateAspectType, string.Empty);

            ControlsHelper.AddBindings(chkFollowTemplate, _bsAspect, nameof(Aspect<TData, TTemplateItem>.UsesTemplate), false);
            ControlsHelper.AddBindings(cmbTemplate, _bsAspect, nameof(Aspect<TData, TTemplateItem>.TemplateData), true);
            ViewPresenter = new TemplateContainerPresenter(this,
                                                           ServiceLocator.Container.Resolve<IProjectManager>(),
                                                           ServiceLocator.Container.Resolve<PluginModuleInfoContainer>(),
                                                           ServiceLocator.Container.Resolve<LicenseProvider>());
            // No owner starts this container: its presenter lists the project's templates of its kind in the template box.
            ViewPresenter.Init();
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Detaches the handlers first, then disposes whichever hosted control this instance has
        /// (the null-conditionals skip the other), and disposes the aspect source before the base
        /// tear-down.
        /// </summary>
        public override void DeInit()
        {
            UnsubscribeFromExternalEvents();
            TemplateUserControl?.Dispose();
            UserControl?.DeInit();
            UserControl?.Dispose();
            _bsAspect.Dispose();
            base.DeInit();
        }

        public Type TemplateAspectType { get; }

        /// <summary>
        /// The collection is bound as given and listed by its Name property; UpdateControls enables
        /// the check box only while this list has items.
        /// </summary>
        public void SetComboBoxTemplates(object templates)
        {
            cmbTemplate.DataSource = templates;
            cmbTemplate.DisplayMember = "Name";
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public ViewComponentBase UserControl { get; }

        public BindingUserControl TemplateUserControl { get; }

        /// <summary>
        /// Null when no ViewComponentBase is hosted or when its presenter is not a
        /// PresenterTemplateBase.
        /// </summary>
        private Presenters.Library.BaseClasses.PresenterTemplateBase TemplatePresenter =>
            UserControl?.ViewPresenter as Presenters.Library.BaseClasses.PresenterTemplateBase;

        /// <summary>
        /// This sets the Aspect's source
        /// </summary>
        /// <param name="templateAspectDataSource"></param>
        public void SetTemplateAspectDataSource([NotNull] DomainModel.Aspects.Aspect<TData, TTemplateItem> templateAspectDataSource)
        {
            _bsAspect.DataSource = templateAspectDataSource;
        }

        /// <summary>
        /// Order matters: the presenter takes the container first, its CurrentObject then becomes
        /// this view's source, and only then is the view refreshed.
        /// </summary>
        public void SetObject(DomainModel.Library.DomainObject.DomainObject aspectContainer)
        {
            TemplatePresenter.SetAspectContainer(aspectContainer);
            SetSource(TemplatePresenter.CurrentObject);
            UpdateView();
        }

        public void SetProjectSettings(ProjectSettings settings)
        {
            UserControl.SetProjectSettings(settings);
        }

        /// <summary>
        /// Layout is suspended around the changes so that the hosted refresh and the enable toggles
        /// don't trigger a relayout at each step.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();
            SuspendLayout();
            ControlsHelper.SuspendLayoutChildren(Controls);
            // Throws unless SetTemplateAspectDataSource has run, because the Type given in the
            // constructor is not an IAspect.
            var followTemplate = ((IAspect)_bsAspect.DataSource).UsesTemplate;
 
            UserControl?.UpdateView();
            // Following a template disables saving and enables picking. For example, with
            // UsesTemplate true and three templates, the combo and check box are on and the save
            // button is off; with zero templates the check box is off.
            btnSaveAsNewTemplate.Enabled = !followTemplate;
            cmbTemplate.Enabled = followTemplate;
            chkFollowTemplate.Enabled = cmbTemplate.Items.Count > 0;

            ControlsHelper.ResumeLayoutChildren(Controls);
            ResumeLayout();
        }

        /// <summary>
        /// DomainCopy keeps the template separate from the object being edited. The new white item
        /// is added to the combo's own collection, the aspect is switched to follow it, and the
        /// combo is rebound before it selects its last entry.
        /// </summary>
        private void SaveAsNewTemplate(string name)
        {
            var templateAspect = _bsAspect.GetAs<Aspect<TData, TTemplateItem>>();
            var data = templateAspect.ActualData;
            var templates = cmbTemplate.DataSource.GetAs<IAssociationCollection<TTemplateItem>>();

            var item = new TTemplateItem
            {
                Colour = System.Drawing.Color.White,
                Data = (TData)data.DomainCopy(),
                Name = name
            };
            templates.Add(item);


            templateAspect.TemplateData = item;
            templateAspect.UsesTemplate = true;
            // Set directly because the combo now holds at least one template.
            chkFollowTemplate.Enabled = true;
            cmbTemplate.DataBind();
            cmbTemplate.SelectedIndex = cmbTemplate.Items.Count - 1;
        }

        /// <summary>
        /// Cancelling the dialog stops here, and so does an empty aspect type name or an empty
        /// template name.
        /// </summary>
        private void BtnSaveAsNewTemplateOnClick(object sender, EventArgs e)
        {
            var nameDialogForm = new NameDialogForm();
            var result = nameDialogForm.ShowDialog();
            if (result == DialogResult.Cancel)
                return;
            var dataAspectType = _bsAspect.DataSource.GetType().FullName;
            var templateName = nameDialogForm.TemplateName;
            if (string.IsNullOrEmpty(dataAspectType) || string.IsNullOrEmpty(templateName))
                return;

            SaveAsNewTemplate(templateName);
        }

        /// <summary>
        /// Runs before the state changes, and acts only while the box is unchecked, so only when it
        /// is about to be checked. An aspect that already follows a template passes through. With
        /// no templates the change is cancelled. With no selection the first template is picked, so
        /// the aspect has something to follow.
        /// </summary>
        private void ChkFollowTemplateOnBeforeCheckStateChanged(object sender,
                                                                System.ComponentModel.CancelEventArgs e)
        {
            if (!chkFollowTemplate.Checked)
            {
                if (((IAspect)_bsAspect.DataSource).UsesTemplate)
                    return;
                if (cmbTemplate.Items.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }
                if (cmbTemplate.Value == null)
                {
                    cmbTemplate.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Called at the end of both constructors; DeInit reverses it through
        /// UnsubscribeFromExternalEvents.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            btnSaveAsNewTemplate.Click += BtnSaveAsNewTemplateOnClick;
            chkFollowTemplate.BeforeCheckStateChanged += ChkFollowTemplateOnBeforeCheckStateChanged;
        }

        private void UnsubscribeFromExternalEvents()
        {
            btnSaveAsNewTemplate.Click -= BtnSaveAsNewTemplateOnClick;
            chkFollowTemplate.BeforeCheckStateChanged -= ChkFollowTemplateOnBeforeCheckStateChanged;
        }
    }
}
