/*
 * Base class for non-visual view components. Derived classes assign a Presenter, and the first
 * call to Initialize calls the presenter's InitView and records it, so later calls do nothing.
 * Initialize throws once the component is disposed, and Dispose tears down the designer container
 * only on its first call.
 */
using System;
using System.ComponentModel;
using Gardavik.Elements.Presenters;

namespace Gardavik.Elements.Views.Mvp
{
    public abstract class ComponentBase : Component, IView
    {
        #region Fields

        private bool _disposed;
        // Required designer variable.
        private IContainer components;

        #endregion

        /// <summary>
        /// The name the designer gives the component.
        /// </summary>
        public string Name { get; set; }

        #region Constructor

        protected ComponentBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the component to the container ties its disposal to the container's.
        /// </summary>
        protected ComponentBase(IContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region IView members

        public virtual void Initialize()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            // IsInitialized is set even when no presenter is assigned, so a presenter assigned
            // afterwards never gets InitView through this method.
            if (!IsInitialized)
            {
                if (Presenter != null)
                {
                    Presenter.InitView();
                }

                IsInitialized = true;
            }
        }
        #endregion

        #region Methods

        protected bool IsInitialized { get; private set; }

        protected PresenterBase Presenter { get; set; }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls, including the base call, into no-ops. When
            // disposing is false, the container is left alone and only the flag and base call run.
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

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
