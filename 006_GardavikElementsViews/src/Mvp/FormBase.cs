/*
 * Windows Forms base for MVP views. When the form loads, the Presenter assigned by a derived class
 * gets InitView, so it must be set before loading. Dispose releases the designer container only on
 * its first call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Properties;

namespace Gardavik.Elements.Views.Mvp
{
    public abstract class FormBase : Form, IView
    {
        #region Fields

        private bool _disposed;
        // Required designer variable.
        private IContainer components;

        #endregion

        #region Constructor

        protected FormBase()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods

        protected PresenterBase Presenter { get; set; }
        protected override void OnLoad(EventArgs e)
        {
            // The base call comes first, so Load event handlers have finished before the presenter
            // initializes the view. There is no initialized flag here: InitView runs on every
            // OnLoad call.
            base.OnLoad(e);

            if (Presenter != null)
            {
                Presenter.InitView();
            }
        }
        #endregion

        /// <summary>
        /// Guarded by a flag, so repeated calls skip both the container disposal and the base call.
        /// When disposing is false, only the flag and base call run.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                _disposed = true;
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            this.SuspendLayout();
              // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MvpFormBase";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
