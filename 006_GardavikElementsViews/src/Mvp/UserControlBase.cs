/*
 * User-control base for MVP views that mirrors FormBase. A Presenter assigned by the derived class
 * gets InitView when the control loads, and Dispose releases the designer container only on its
 * first call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.Elements.Presenters;

namespace Gardavik.Elements.Views.Mvp
{
    public abstract class UserControlBase : UserControl
    {
        #region Fields

        private bool _disposed;
        // Required designer variable.
        private IContainer components;
        #endregion

        #region Constructor

        protected UserControlBase()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties

        protected PresenterBase Presenter { get; set; }
        protected override void OnLoad(EventArgs e)
        {
            // Load event handlers run before InitView because the base call comes first. A
            // Presenter still null at this point is never initialized by this class.
            base.OnLoad(e);

            if (Presenter != null)
            {
                Presenter.InitView();
            }
        }
        #endregion

        /// <summary>
        /// Repeated calls do nothing because of the flag. When disposing is false, the container is
        /// left alone and only the base call runs.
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlBase));
            this.SuspendLayout();
              // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MvpUserControlBase";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
