using System.Threading;
using System.Threading.Tasks;
using NHibernate.Event;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;

namespace Gardavik.NuoGui.DataAccess.SessionManager
{
    /// <summary>
    /// Handles the <see cref="ActiveComponentSetting"/> during load events.
    /// </summary>
    internal class DomainModelLoadEventListener : IPreLoadEventListener, IPostLoadEventListener
    {
        private readonly ActiveComponentSetting _activeComponentSetting;

        /// <summary>
        /// Instantiates a new instance of this class.
        /// </summary>
        /// <param name="activeComponentSetting">The active component setting.</param>
        internal DomainModelLoadEventListener(ActiveComponentSetting activeComponentSetting)
        {
            _activeComponentSetting = activeComponentSetting;
        }

        /// <summary>
        /// Handles the preload event asynchronously.
        /// </summary>
        /// <param name="event">The current event.</param>
        /// <param name="cancellationToken">The cancellation token signaling there's no more need for this action.</param>
        /// <returns>A <see cref="Task"/> representing an action to be done.</returns>
        public Task OnPreLoadAsync(PreLoadEvent @event, CancellationToken cancellationToken)
        {
            // Every PreLoad begins a non-responsive mode that the matching PostLoad ends; the two
            // must stay paired.
            _activeComponentSetting.BeginNonResponsiveModus();
            return Task.FromResult(true);
        }

        /// <summary>
        /// Handles the preload event.
        /// </summary>
        /// <param name="event">The current event.</param>
        public void OnPreLoad(PreLoadEvent @event)
        {
            _activeComponentSetting.BeginNonResponsiveModus();
        }

        /// <summary>
        /// Handles the postload event.
        /// </summary>
        /// <param name="event">The current event.</param>
        public void OnPostLoad(PostLoadEvent @event)
        {
            // Ends the mode begun in OnPreLoad for the same entity.
            _activeComponentSetting.EndNonResponsiveModus();
        }
    }
}
