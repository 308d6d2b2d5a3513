/*
 * Holds the current results display settings and resets them whenever a project-closing event is
 * published on the event aggregator. The constructor subscribes the handler and Dispose
 * unsubscribes it, so the instance keeps reacting to closing events until it is disposed.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using ProjectClosingEvent = Gardavik.Elements.Operations.ProjectClosingEvent;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl
{
    public class DisplayControlSettings : IDisposable
    {
        private readonly EventAggregator _eventAggregator;
        private bool _disposed;
        private ResultsDisplaySettings _resultsDisplaySettings;

        public DisplayControlSettings(EventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;

            _resultsDisplaySettings = new ResultsDisplaySettings();

            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Read this property each time instead of caching the object: a project close swaps in a
        /// new instance, so a cached reference keeps the previous project's settings.
        /// </summary>
        public virtual ResultsDisplaySettings ResultsDisplaySettings => _resultsDisplaySettings;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// The closing project is not inspected; any close discards all settings by replacing the
        /// whole object.
        /// </summary>
        internal void HandleProjectClosingEvent(Project project)
        {
            _resultsDisplaySettings = new ResultsDisplaySettings();
        }

        private void SubscribeToExternalEvents()
        {
            _eventAggregator.GetEvent<ProjectClosingEvent>().Subscribe(HandleProjectClosingEvent);
        }

        private void UnsubscribeFromExternalEvents()
        {
            _eventAggregator.GetEvent<ProjectClosingEvent>().Unsubscribe(HandleProjectClosingEvent);
        }
    }
}
