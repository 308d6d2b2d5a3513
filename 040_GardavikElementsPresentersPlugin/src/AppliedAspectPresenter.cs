using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Methods for use with an <see cref="AppliedAspectWrapper"/>.
    /// </summary>
    public class AppliedAspectPresenter : Presenter<IAppliedAspectView>
    {
        private readonly AspectTemplateContainer _aspectTemplateContainer;
        private readonly FrameworkItemFilter _frameworkItemFilter;
        private readonly DefinitionActivatedEvent _definitionActivatedEvent;
        private bool _disposed;
        private AspectDefinitionBase _aspectDefinition;
        private AppliedAspectWrapper _appliedAspectWrapper;

        /// <summary>
        /// Constructor.
        /// </summary>
        [DebuggerStepThrough]
        public AppliedAspectPresenter(IAppliedAspectView view, AspectTemplateContainer aspectTemplateContainer, DefinitionActivatedEvent definitionActivatedEvent, FrameworkItemFilter frameworkItemFilter)
            : base(view)
        {
            _aspectTemplateContainer = aspectTemplateContainer;
            _definitionActivatedEvent = definitionActivatedEvent;
            _frameworkItemFilter = frameworkItemFilter;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Dispose may be called more than once; the flag makes the unsubscribe run at most
            // once, while the base class is still told every time.
            if (!_disposed)
            {
                if (disposing)
                {
                    // Unhooks from the aspect so the aspect does not keep this presenter alive
                    // through its PropertyChanged handler after disposal.
                    if (Aspect != null)
                    {
                        Aspect.PropertyChanged -= AspectOnPropertyChanged;
                    }
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets the aspect wrapper that should be displayed by the view.
        /// </summary>
        /// <remarks>A value of this type must be supplied by the host.</remarks>
        public AppliedAspectWrapper AppliedAspectWrapper
        {
            get { return _appliedAspectWrapper; }
            set
            {
                ValidateNonDisposedState();

                //
                // Evaluate.
                //
                AppliedAspectBase aspect = value == null
                    ? null
                    : value.Aspect;

                // Only checked when both a definition and an aspect are known; a null wrapper or a
                // null definition always passes, so the definition may also be set after the
                // wrapper without this check.
                if (_aspectDefinition != null && aspect != null && aspect.DefinitionId != _aspectDefinition.TypeId)
                {
                    throw new ArgumentException(
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.AppliedAspectPresenter_AppliedAspect_TypeMismatchExceptionFormat,
                            _aspectDefinition.Caption));
                }

                //
                // Act.
                //
                if (Aspect != null)
                {
                    Aspect.PropertyChanged -= AspectOnPropertyChanged;
                }

                _appliedAspectWrapper = value;

                if (Aspect != null)
                {
                    Aspect.PropertyChanged += AspectOnPropertyChanged;
                }

                // Refreshes even when the value is null, so the view is cleared with a null
                // caption and no activatable template.
                View.SetLayout(TemplateCanBeActivated, Aspect?.ToString());
            }
        }

        private void AspectOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only these two properties change TemplateCanBeActivated, so other property changes
            // do not redraw the layout.
            if (propertyChangedEventArgs.PropertyName == nameof(Aspect.Template)
                || propertyChangedEventArgs.PropertyName == nameof(Aspect.IsOverridden))
            {
                View.SetLayout(TemplateCanBeActivated, Aspect?.ToString());
            }
        }

        private AppliedAspectBase Aspect
        {
            [DebuggerStepThrough]
            get { return _appliedAspectWrapper?.Aspect; }
        }

        /// <summary>
        /// Gets or sets the aspect definition that should be displayed by the view.
        /// When the property is set to a non-<c>null</c> value, its type must match
        /// the type of the aspect.
        /// </summary>
        public AspectDefinitionBase AspectDefinition
        {
            get { return _aspectDefinition; }
            set
            {
                // Re-setting the same definition skips the template lookup and view updates.
                if (value != _aspectDefinition)
                {
                    _aspectDefinition = value;
                    SetAspectTemplatesInView();
                    ShowActivateTemplateInView();
                }
            }
        }

        private void SetAspectTemplatesInView()
        {
            // Non-template definitions and a null definition both give the view null rather than
            // an empty list.
            var aspectTemplates = _aspectDefinition != null && _aspectDefinition.IsTemplate
                ? _aspectTemplateContainer.GetAspectTemplates(_aspectDefinition.TypeId)
                : null;

            View.SetAspectTemplates(aspectTemplates);
        }

        private void ShowActivateTemplateInView()
        {
            // The activate option is shown only inside an editing control and only for template
            // definitions.
            bool visible = View.IsEditingControl && AspectDefinition != null && AspectDefinition.IsTemplate;
            View.ShowActivateTemplate(visible);
        }

        /// <inheritdoc />
        public override void InitView()
        {
        }

        /// <summary>
        /// Get the colour that should be used for displaying the
        /// aspect or window that can be derived from the template.
        /// </summary>
        public Color? AppliedAspectTemplateColor
        {
            get { return Aspect?.Template == null ? (Color?)null : Aspect.Template.Colour; }
        }

        /// <summary>
        /// Determines if the aspect is overridden by evaluating whether it has a template.
        /// </summary>
        public void SetAspectIsOverridden()
        {
            // Without a template the aspect is marked overridden; with one the override is
            // cleared, which also changes TemplateCanBeActivated.
            if (Aspect != null)
            {
                Aspect.IsOverridden = Aspect.Template == null;
            }
        }

        /// <summary>
        /// Executes the call to show the template in its designated editing control.
        /// </summary>
        public void ActivateTemplate()
        {
            if (TemplateCanBeActivated)
            {
                // Single throws unless exactly one AspectTemplatesItem in the filter has the
                // definition's type id; AspectDefinition must be set before this is called.
                var payload =
                    new PluginHost.AspectTemplatesPayload(
                        _frameworkItemFilter.Items.OfType<AspectTemplatesItem>()
                            .Single(x => x.TypeId == AspectDefinition.TypeId),
                        Aspect.Template)
                    {
                        ForceNewView = true
                    };

                _definitionActivatedEvent.Publish(payload);
            }
        }

        /// <summary>
        /// True only for an aspect that has a template and still follows it, that is, is not
        /// overridden.
        /// </summary>
        private bool TemplateCanBeActivated
        {
            get { return Aspect != null && !Aspect.IsOverridden && Aspect.Template != null; }
        }
    }
}
