/*
 * Stores a formatted report. It first checks that the definition is a
 * FormattedReportWithTextResultsDefinition, then opens a ReportGeneratorView for the calculation
 * process and progress, and lets that view's presenter build the report. The view lives only for
 * the length of the CreateReport call and is disposed right after it.
 */
using System;
using TXTextControl;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    public class FormattedReportProducer : IFormattedReportProducer
    {
        public virtual void StoreReport(FormattedReportDefinitionBase reportDefinition,
                                        CalculationProgress calculationProgress,
                                        CalculationProcessBase calculationProcess)
        {
            var typedReportDefinition = reportDefinition as Gardavik.Elements.PluginHost.HostPluginModule.FormattedReportWithTextResultsDefinition;
            if (typedReportDefinition == null)
            {
                // Any other definition type is rejected here, before a view is created.
                throw new ArgumentException("The report definition must be of type FormattedReportWithTextResultsDefinition.");
            }

            using (var view = CreateReportGeneratorView(calculationProcess, calculationProgress))
            {
                view.Presenter.CreateReport(typedReportDefinition, calculationProcess);
            }
        }

        /// <summary>
        /// This is a virtual factory, so a subclass can supply its own view. StoreReport disposes
        /// whatever this method returns.
        /// </summary>
        internal virtual ReportGeneratorView CreateReportGeneratorView(CalculationProcessBase calculationProcess, CalculationProgress calculationProgress)
        {
            return new ReportGeneratorView(calculationProcess, calculationProgress);
        }
    }
}
