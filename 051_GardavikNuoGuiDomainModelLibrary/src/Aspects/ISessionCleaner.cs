using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.Library.Aspects
{
    /// <summary>
    /// Interface to remove obsolete items and entire sessions.
    /// </summary>
    public interface ISessionCleaner
    {
        /// <summary>
        /// Remove obsolete items.
        /// </summary>
        /// <typeparam name="T">Type of item to remove.</typeparam>
        /// <param name="obsoleteItem">Item to remove.</param>
        void Delete<T>(T obsoleteItem) where T : DomainObject.DomainObject;
    }
}
