/*
 * Shows a shading parameter dialog and, on OK, has the view write its values into the held
 * ShadingParameters. Passing null selects one static default instance shared by every presenter
 * created that way, and DefaultMode reports whether the held object is that instance.
 */
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public class ShadingParameterPresenter : Presenter<IShadingParameterDialog>
    {
        // Set default values. This makes it possible to compare objects with user settings (DefaultValues)
        private static readonly ShadingParameters DefaultParameters = ShadingParameters.CreateDefault();

        private bool _isViewInitialized;
        private readonly ShadingParameters _parameters;

        public ShadingParameterPresenter(IShadingParameterDialog view, ShadingParameters parameters) : base(view)
        {
            _parameters = parameters ?? DefaultParameters;
            DefaultMode = ReferenceEquals(_parameters, DefaultParameters);
        }

        /// <summary>
        /// May return the shared default instance, so a caller that modifies it also changes what
        /// later presenters created with null show.
        /// </summary>
        public ShadingParameters GetParameters() => _parameters;

        public bool DefaultMode { get; }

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
