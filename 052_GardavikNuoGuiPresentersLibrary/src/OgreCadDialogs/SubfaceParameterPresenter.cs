/*
 * Follows the same pattern for SubfaceParameters: null selects a static default shared by all such
 * presenters, DefaultMode is true when the held object is that default, InitView pushes the values
 * once, and AskUser copies them back only when the user confirms.
 */
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public class SubfaceParameterPresenter : Presenter<ISubfaceParameterDialog>
    {
        // Set default values. This makes it possible to compare objects with user settings (DefaultValues)
        private static readonly SubfaceParameters DefaultParameters = SubfaceParameters.CreateDefault();

        private bool _isViewInitialized;
        private readonly SubfaceParameters _parameters;

        public SubfaceParameterPresenter(ISubfaceParameterDialog view, SubfaceParameters parameters) : base(view)
        {
            _parameters = parameters ?? DefaultParameters;
            DefaultMode = ReferenceEquals(_parameters, DefaultParameters);
        }

        /// <summary>
        /// Returns the held object, which is the shared default when null was passed.
        /// </summary>
        public SubfaceParameters GetParameters() => _parameters;

        public bool DefaultMode { get; }

        /// <summary>
        /// A second call throws, so the view receives the initial values exactly once per
        /// presenter.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_isViewInitialized)
                throw new InvalidOperationException("Object already initialized.");

            View.SetParameters(_parameters);

            _isViewInitialized = true;
        }

        public bool AskUser()
        {
            var ok = View.AskUser();

            if (ok)
                View.GetParameters(_parameters);

            return ok;
        }
    }
}
