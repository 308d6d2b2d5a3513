/*
 * Drives the PV panel parameter dialog over one PvPanelParameters object and a library of panel
 * types. The constructor resolves the panel type from its id, decides between Create and Adjust
 * mode, and in Create mode falls back to the first library panel. The update handlers and
 * UseShedConfig clone the parameters, read the view's current values into the clone, change one
 * aspect and push the clone back, so the other values shown in the dialog survive the refresh.
 * Only AskUser, on OK, reads the view's values into the held parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public class PvPanelParameterPresenter : Presenter<IPvPanelParameterDialog>
    {
        // Set default values. This makes it possible to compare objects with user settings (DefaultValues)
        private static readonly PvPanelParameters DefaultSlopedParameters = PvPanelParameters.CreateDefault(PvPanelParameters.PlacementType.Slope);
        private static readonly PvPanelParameters DefaultHorizontalParameters = PvPanelParameters.CreateDefault(PvPanelParameters.PlacementType.Horizontal);

        private bool _isViewInitialized;
        private readonly PvPanelParameters _parameters;
        private readonly IEnumerable<PhotoVoltaicOnly> _pvLibrary;

        /// <summary>
        /// Returns the shared static instance itself with a freshly proposed name, not a copy;
        /// GetMode recognises Create mode by this exact reference, so a copy passed to the
        /// constructor opens in Adjust mode.
        /// </summary>
        public static PvPanelParameters GetDefaultParameters(PvPanelParameters.PlacementType placement)
        {
            var defaultParameters = placement == PvPanelParameters.PlacementType.Horizontal
                ? DefaultHorizontalParameters
                : DefaultSlopedParameters;

            defaultParameters.Name = PvPanelNameCreator.Create();

            return defaultParameters;
        }

        public PvPanelParameterPresenter(IPvPanelParameterDialog view, IEnumerable<PhotoVoltaicOnly> pvLibrary, PvPanelParameters parameters) : base(view)
        {
            _pvLibrary = pvLibrary;
            _parameters = parameters;

            // Yields null when no library panel carries this id, a case SetDefaultPanelType then
            // handles in Create mode.
            _parameters.Type = GetPanelType(_parameters.TypeId);
            Mode = GetMode();

            SetDefaultPanelType();
        }

        public override void InitView()
        {
            ValidateNonDisposedState();
            if (_isViewInitialized)
                throw new InvalidOperationException("Object already initialized.");

            View.SetPvPanels(_pvLibrary);
            View.SetParameters(_parameters);

            _isViewInitialized = true;
        }

        public Mode Mode { get; }

        public bool AskUser()
        {
            var ok = View.AskUser();

            if (ok)
                View.GetParameters(_parameters);

            return ok;
        }

        public void UpdatePanelType(PhotoVoltaicOnly panel)
        {
            var parameters = (PvPanelParameters)_parameters.Clone();
            View.GetParameters(parameters);

            // A null panel keeps whatever type the view already shows and only refreshes the
            // dialog.
            if (panel != null)
            {
                parameters.TypeId = panel.ObjectId;
                parameters.Type = panel;
            }

            View.SetParameters(parameters);
        }

        public void UpdateLayout(Layout layout)
        {
            var parameters = (PvPanelParameters)_parameters.Clone();
            View.GetParameters(parameters);
            parameters.Layout = layout;

            View.SetParameters(parameters);
        }

        private Mode GetMode()
        {
            if (!ReferenceEquals(_parameters, DefaultHorizontalParameters) &&
                !ReferenceEquals(_parameters, DefaultSlopedParameters))
            {
                return Mode.Adjust;
            }

            return Mode.Create;
        }

        private PhotoVoltaicOnly GetPanelType(Guid parametersTypeId)
        {
            return _pvLibrary.FirstOrDefault(p => p.ObjectId.Equals(parametersTypeId));
        }

        /// <summary>
        /// Only in Create mode without a resolved type: the first library panel becomes the type
        /// and its id is stored as well, so the pair stays consistent; an empty library leaves Type
        /// null and TypeId unchanged.
        /// </summary>
        private void SetDefaultPanelType()
        {
            if (Mode == Mode.Create && _parameters.Type == null)
            {
                _parameters.Type = _pvLibrary.FirstOrDefault();

                if (_parameters.Type != null)
                    _parameters.TypeId = _parameters.Type.ObjectId;
            }
        }

        /// <summary>
        /// Turning shed configuration off restores layout, orientation and slope to the values the
        /// held parameters were created with, taken from each wrapper's OriginalData rather than
        /// from the last values shown.
        /// </summary>
        public void UseShedConfig(bool isChecked)
        {
            var parameters = (PvPanelParameters) _parameters.Clone();
            View.GetParameters(parameters);
            parameters.UseShedConfig = isChecked;

            if (isChecked)
            {
                SetShedDefaults(parameters);
            }
            else
            {
                parameters.Layout = _parameters.GetLayoutParameter().OriginalData;
                parameters.Orientation = _parameters.GetOrientationParameter().OriginalData;
                parameters.Slope = _parameters.GetSlopeParameter().OriginalData;
            }

            View.SetParameters(parameters);
        }

        /// <summary>
        /// Returns early when shed configuration is off. With no panel type both Width and Length
        /// are 0, so the comparison is false and the layout stays Portrait; orientation becomes 90
        /// and slope 11.
        /// </summary>
        private void SetShedDefaults(PvPanelParameters parameters)
        {
            if (!parameters.UseShedConfig) return;

            // Width and Length here are read in Portrait layout, for example a panel 1.0 wide
            // and 1.6 long gives Landscape.
            parameters.Layout = Layout.Portrait;
            parameters.Layout = parameters.Width < parameters.Length ? Layout.Landscape : Layout.Portrait;
            parameters.Orientation = PvPanelParameters.DefaultValueOrientationShed;
            parameters.Slope = PvPanelParameters.DefaultValueSlopeShed;
        }
    }
}
