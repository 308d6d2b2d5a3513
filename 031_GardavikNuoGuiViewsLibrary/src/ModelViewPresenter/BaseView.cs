using System;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Views.Library.ModelViewPresenter
{
    /// <summary>
    /// The base view for all elements views (not the composite leafs) in the de-composition tree.
    /// It features properties for getting to the underlying presenter, as well as virtual methods for hooking onto
    /// the Windows Forms events, as a way of integrating Windows Forms events in the MVP pattern.
    /// </summary>
    public class BaseView : UserControl, IBaseView
    {
        /// <summary>
        /// Null when the designer constructor is used; OnLoad and Dispose both tolerate a missing
        /// presenter.
        /// </summary>
        protected BasePresenter Presenter { get; set; }

        #region Constructors

        /// <summary>
        /// The empty constructor is here for the designer's benefit.
        /// </summary>
        protected BaseView()
        {
        }

        /// <summary>
        /// The constructor stores the input mode and the binding source of the view.
        /// </summary>
        /// <param name="viewInputMode"></param>
        protected BaseView(ComponentInputModeType viewInputMode, BindingSource bindingSource)
        {
            ViewInputMode     = viewInputMode;
            ViewBindingSource = bindingSource;
        }

        /// <summary>
        /// These properties are the means to adorning a BaseView with a BindingSource.
        /// </summary>
        public BindingSource ViewBindingSource { get; set; }

        #endregion

        /// <summary>
        /// Inputmode of the (main) view
        /// </summary>
        public ComponentInputModeType ViewInputMode { get; set; }

        #region Virtual Methods on Control

        /// <summary>
        /// The presenter is initialised before the bindings are set, so bindings can use state the
        /// presenter prepares.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Presenter?.Init();
            SetBindings();
        }

        /// <summary>
        /// DeInit runs only on explicit disposal, not from a finalizer, because the presenter is a
        /// managed object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Presenter?.DeInit();

            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Visible only when the name is relevant both for the given modules and in general.
        /// </summary>
        public bool IsVisible(DomainObject domain, string name, CalculationModuleType modules)
        {
            return domain.GetRelevancy(name, modules, ExposedDataType.Unknown) && domain.GetRelevancy(name);
        }

        /// <summary>
        /// Color.Empty means the default colour; the highlight colour marks names relevant to the
        /// given modules.
        /// </summary>
        public Color TextColor(DomainObject domain, string name, CalculationModuleType modules)
        {
            if (!domain.GetRelevancy(name, modules, ExposedDataType.Unknown))
                return Color.Empty;

            return UserSettings.ModulesHighlightColor;
        }
        
        #region Binding

        protected virtual void SetBindings()
        {
        }

        #endregion

        public virtual void UpdateControls()
        {
        }

        /// <summary>
        /// Resolved on every access rather than cached, so each read picks up the instance
        /// currently registered.
        /// </summary>
        protected UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();
    }
}
