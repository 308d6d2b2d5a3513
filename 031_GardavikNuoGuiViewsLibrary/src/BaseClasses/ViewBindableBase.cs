/*
 * Keeps a view's controls in step with a BindingSource and refreshes them when the current item
 * moves, when the bound data source reports a model change, or when the undo/redo area finishes a
 * command. Init attaches the current-item and undo listeners and DeInit detaches them. Replacing
 * the binding source or its data source moves the matching subscriptions over to the new object.
 * Every handler refreshes through UpdateView, which switches to the UI thread when needed and runs
 * the virtual UpdateViewGuiThread there.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;

namespace Gardavik.NuoGui.Views.Library.BaseClasses
{
    public class ViewBindableBase : ViewBase, IViewBindableBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ViewBindableBase));
        private ListUserControl _mainListUserControl;
        private BindingSource _viewBindingSource;
        private System.ComponentModel.IContainer components;

        protected ViewBindableBase()
        {
            InitializeComponent();

            // The field is set directly rather than through the ViewBindingSource setter, so no
            // listeners are attached until Init runs.
            _viewBindingSource = new BindingSource();
        }

        #region IViewBindableBase Members

        /// <summary>
        ///     Gets or sets the main list user control of the view.
        /// </summary>
        /// <value>
        ///     The main list user control.
        /// </value>
        public ListUserControl MainListUserControl
        {
            protected get { return _mainListUserControl; }
            // The old control's events are unlinked before the field changes, so the handlers come
            // off the right object. Both hooks run even when the old or new value is null, so
            // overrides must cope with a null field.
            set
            {
                UnLinkEventsMainListUserControl();
                _mainListUserControl = value;
                LinkEventsMainListUserControl();
            }
        }

        /// <summary>
        ///     Gets the view binding source.
        /// </summary>
        /// <value>The binding source.</value>
        public BindingSource ViewBindingSource
        {
            get { return _viewBindingSource; }
            set
            {
                // RemoveListeners runs against the outgoing source and AddListeners(true) against
                // the incoming one, so the replaced source stops causing refreshes. The undo
                // subscription is dropped and re-added in the same step, and the new source also
                // gets the model-changed listener, which Init alone does not add.
                RemoveListeners();
                _viewBindingSource = value;
                AddListeners(true);
            }
        }

        /// <summary>
        ///     Clean up any resources being used. Inherited from <see cref="IDisposable" />, but addition of
        ///     SuppressMessage attribute (on components field).
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Gives subclasses the chance to detach from the list control before the view is
                // disposed.
                UnLinkEventsMainListUserControl();

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        public override void Init()
        {
            base.Init();
            // Passing false attaches only CurrentChanged and CommandDone; model-change listeners
            // come from SetSource or the ViewBindingSource setter.
            AddListeners(false);
        }

        public override void DeInit()
        {
            // Detached first, so these handlers cannot start an UpdateView while the base class
            // runs its DeInit.
            RemoveListeners();
            base.DeInit();
        }

        /// <summary>
        /// Each call adds one more subscription per event, so it must be paired with a
        /// RemoveListeners call. CommandDone is attached even when there is no binding source.
        /// </summary>
        private void AddListeners(bool includeModelChanged)
        {
            if (ViewBindingSource != null)
            {
                ViewBindingSource.CurrentChanged += ViewBindingSourceOnCurrentChanged;
                if (includeModelChanged)
                {
                    AddModelChangedListeners();
                }
            }

            UndoRedoArea.CommandDone += UndoRedoManagerOnCommandDone;
        }

        private void RemoveListeners()
        {
            if (ViewBindingSource != null)
            {
                RemoveModelChangedListeners();
                ViewBindingSource.CurrentChanged -= ViewBindingSourceOnCurrentChanged;
            }

            // UndoRedoArea is resolved again here, so this only detaches the handler if the
            // container returns the same instance that AddListeners subscribed to.
            UndoRedoArea.CommandDone -= UndoRedoManagerOnCommandDone;
        }

        protected virtual void LinkEventsMainListUserControl()
        {
        }

        protected virtual void UnLinkEventsMainListUserControl()
        {
        }
        #endregion

        protected void AddModelChangedListeners()
        {
            // Only data sources that implement INotifyModelChanged are watched; any other source
            // is skipped without notice. ViewBindingSource must be non-null here, because it is
            // read without a check.
            var objectWithChange = ViewBindingSource.DataSource as INotifyModelChanged;
            if (objectWithChange != null)
            {
                objectWithChange.ModelChanged += MainViewOnModelChanged;
            }
        }

        protected void RemoveModelChangedListeners()
        {
            var objectWithChange = ViewBindingSource.DataSource as INotifyModelChanged;
            if (objectWithChange != null)
            {
                objectWithChange.ModelChanged -= MainViewOnModelChanged;
            }
        }

        /// <summary>
        /// An empty DataMember binds the source straight to the given object rather than to one of
        /// its properties.
        /// </summary>
        public void SetSource(object dataSource)
        {
            SetSource(dataSource, string.Empty);
        }

        private void SetSource(object dataSource, string dataMember)
        {
            // Unsubscribing from the old data source before replacing it stops that object from
            // refreshing this view afterwards.
            RemoveModelChangedListeners();
            ViewBindingSource.DataSource = dataSource;
            ViewBindingSource.DataMember = dataMember;
            AddModelChangedListeners();
        }

        #region GUI Update

        /// <summary>
        /// Lets Invoke run UpdateViewGuiThread on the UI thread and hand back its bool result.
        /// </summary>
        private delegate bool MethodReturnBool();

        /// <summary>
        /// Returns false without touching any control when ControlsHelper rejects the binding
        /// source's current item. Otherwise UpdateControls runs between suspending and resuming
        /// layout of the child controls.
        /// </summary>
        protected virtual bool UpdateViewGuiThread()
        {
            if (!ControlsHelper.BindingSourceValidCurrent(ViewBindingSource))
            {
                return false;
            }

            ControlsHelper.SuspendLayoutChildren(this.Controls);
            UpdateControls();
            ControlsHelper.ResumeLayoutChildren(this.Controls);
            return true;
        }

        public virtual bool UpdateView()
        {
            var result = false;
            try
            {
                // Invoke blocks the calling thread until the UI thread has finished the update, so
                // the result is ready when it returns.
                if (InvokeRequired)
                {
                    result = (bool) Invoke(new MethodReturnBool(UpdateViewGuiThread));
                }
                else
                {
                    result = UpdateViewGuiThread();
                }
            }
            catch (DiagnosticException diagnosticException)
            {
                // Only DiagnosticException is caught and passed to the user, and the method then
                // returns false. Any other exception reaches the caller.
                Logger.NotifyUser(diagnosticException);
            }

            return result;
        }
        #endregion

        #region Event handling

        private void ViewBindingSourceOnCurrentChanged(object sender, EventArgs e)
        {
            UpdateView();
        }

        protected virtual void UndoRedoManagerOnCommandDone(object sender, CommandDoneEventArgs e)
        {
            // Every command type refreshes the view, undo and redo included, as the model-change
            // handler skips their changes.
            UpdateView();
        }

        /// <summary>
        /// Skipping undo and redo changes leaves their refresh to the CommandDone handler alone.
        /// </summary>
        private void MainViewOnModelChanged(object sender, ModelChangedEventArgs e)
        {
            if (!e.IsUndoRedoChange)
            {
                UpdateView();
            }
        }

        #endregion

        #region Service Locator

        protected static UndoRedoArea UndoRedoArea
        {
            // Resolved from the service container on every access, so each use asks the container
            // separately.
            get { return ServiceLocator.Container.Resolve<UndoRedoArea>(); }
        }

        #endregion

        /// <summary>
        /// Creates the components container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
