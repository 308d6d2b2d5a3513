/*
 * Presents the generation view and owns one child presenter for its generator grid list. InitView,
 * allowed once per instance, creates and initializes that child on the view's
 * GeneratorGridListView, sharing the UndoRedoArea given to the constructor, and only then ends the
 * view's own initialization. Children are recorded in a list so that Dispose(true) disposes them
 * with this presenter; the _disposed flag makes that happen at most once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    using System;
    using Elements.Presenters;

    public class GenerationPresenter : Presenter<IGenerationView>
    {
        readonly UndoRedoArea _undoRedoArea;
        readonly IList<IDisposable> _disposableControls = new List<IDisposable>();
        bool _disposed;
        GeneratorGridListPresenter _generatorGridListPresenter;

        bool _isViewInitialized;

        public GenerationPresenter(IGenerationView view, UndoRedoArea undoRedoArea)
            : base(view)
        {
            _undoRedoArea = undoRedoArea;
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }
            CreateGeneratorGridListPresenter();

            View.EndInitView();
            _isViewInitialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Null entries are skipped; with disposing false, children are left untouched
                    // but the flag is still set.
                    foreach (IDisposable disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
                    {
                        disposableControl.Dispose();
                    }
                }

                _disposed = true;
            }

            // Reached on every call, including repeats after _disposed is set.
            base.Dispose(disposing);
        }

        void CreateGeneratorGridListPresenter()
        {
            _generatorGridListPresenter = CreateChild<GeneratorGridListPresenter>(View.GeneratorGridListView, _undoRedoArea);
            _generatorGridListPresenter.InitView();
            _disposableControls.Add(_generatorGridListPresenter);
        }
    }
}
