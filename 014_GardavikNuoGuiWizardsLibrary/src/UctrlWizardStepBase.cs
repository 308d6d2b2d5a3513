/*
 * Serves as the base for wizard step controls, holding the shared WizardDataObject and the owning
 * WizardBaseForm and reporting the step's validity through FormOk and FormOkChanged. The
 * constructor installs an EmptyPresenter, and derived steps override LoadData and SaveData, whose
 * base versions throw NotImplementedException.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class UctrlWizardStepBase : UserControlBase, IWizardUserControl, IView
    {
        [Browsable(false)]
        public WizardDataObject WizardDataObject { get; set; }

        [Browsable(false)]
        public WizardBaseForm BaseForm { get; set; }

        public virtual bool ShowPreview
        {
            get
            {
                return true;
            }
        }

        private bool _formOk;
        [Browsable(false)]
        public bool FormOk
        {
            get { return this._formOk; }
            // FormOkChanged is raised only when the value actually changes, so setting the same
            // value repeatedly notifies no one.
            set
            {
                if (value != this._formOk)
                {
                    this._formOk = value;
                    this.FormOkChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public event EventHandler FormOkChanged;

        protected bool PreventPropertiesSet;

        public UctrlWizardStepBase()
        {
            InitializeComponent();
            // This gives the control a presenter from construction; a derived step assigning its
            // own presenter disposes this one through the setter below.
            this.Presenter = new EmptyPresenter(this);
        }

        /// <summary>
        /// Does nothing in InitView and serves only as the default presenter.
        /// </summary>
        public class EmptyPresenter : PresenterBase
        {
            public EmptyPresenter(IView view) : base(view)
            {
            }

            public override void InitView()
            {
            }
        }

        /// <summary>
        /// Every concrete step must override this, since calling the base version throws.
        /// </summary>
        public virtual void SaveData(bool previous)
        {
            throw new NotImplementedException();
        }

        public virtual void LoadData()
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Hides the base property so that assigning a presenter first disposes the one currently
        /// held.
        /// </summary>
        protected new PresenterBase Presenter
        {
            get
            {
                return base.Presenter;
            }
            set
            {
                base.Presenter?.Dispose();
                base.Presenter = value;
            }
        }
    }
}
