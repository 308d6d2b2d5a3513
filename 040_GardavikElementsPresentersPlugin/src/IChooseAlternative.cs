using Gardavik.NuoGui.DomainModel.Components.PluginFramework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Asks the user for a replacement before an object that still has containers is deleted.
    /// </summary>
    public interface IChooseAlternative<TObject, TContainer> where TObject : IObjectWithContainers<TContainer>
    {
        /// <summary>
        /// Asks the user to choose an alternative object (even if the deleteObject member has none)
        /// if the user choice is NOT ok then isValid = false, else true and the alernative object is given.
        /// the user must consent to both questions (before deleting!)
        /// </summary>
        /// <param name="infoText"></param>
        /// <param name="objectToDelete"></param>
        /// <param name="alternativeObjects"></param>
        /// <param name="alternativeObject"></param>
        /// <returns></returns>
        bool TryChooseAlternative(string infoText, TObject objectToDelete, TObject[] alternativeObjects, out TObject alternativeObject);
    }
}
