namespace Gardavik.Elements.Presenters.Plugin {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Gardavik.Elements.Diagnostics;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.Library.Collections;

    using static System.Globalization.CultureInfo;
    using static Gardavik.Elements.Presenters.Plugin.Properties.Resources;

    using Log = log4net.ILog;
    using LogManager = log4net.LogManager;

    /// <summary>
    /// Deletes objects if they are not referenced the data model. 
    /// </summary>
    /// <typeparam name="TObject">Type of the objects that will be deleted.</typeparam>
    /// <typeparam name="TContainer">Type of the containers current object is associated with.</typeparam>
    public class ObjectWithContainersDeleter<TObject, TContainer> where TObject : IObjectWithContainers<TContainer> {
        private static readonly Log Logger = LogManager.GetLogger(typeof(ObjectWithContainersDeleter<TObject, TContainer>));

        private readonly IChooseAlternative<TObject, TContainer> _chooseAlternative;
        private readonly IAssociationCollection<TObject> _allObjects;
        private readonly Func<TObject, bool> _objectFilter;
        private readonly string _objectTypeName;
        private readonly string _dataContainerTypeName;

        /// <param name="chooseAlternative">Helper to choose a replacement for data in a container.</param>
        /// <param name="allObjects">All objects from which to delete.</param>
        /// <param name="objectFilter">Function to determine whether an object is relevant.</param>
        /// <param name="objectTypeName">Description of objects, only used in info messages.</param>
        /// <param name="dataContainerTypeName">Description of data containers, only used in info messages.</param>
        public ObjectWithContainersDeleter(
            IChooseAlternative<TObject, TContainer> chooseAlternative,
            IAssociationCollection<TObject> allObjects,
            Func<TObject, bool> objectFilter,
            string objectTypeName,
            string dataContainerTypeName) {
            _chooseAlternative = chooseAlternative;
            _allObjects = allObjects;
            _objectFilter = objectFilter;
            _objectTypeName = objectTypeName;
            _dataContainerTypeName = dataContainerTypeName;
        }

        /// <summary>
        /// Deletes the specified objects, unless they still are ancestor to data containers.
        /// </summary>
        /// <param name="objectsToDelete">Objects from a data model that can be deleted.</param>
        public virtual void DeleteObjects(IEnumerable<TObject> objectsToDelete) {
            if (objectsToDelete == null) {
                throw new ArgumentNullException(nameof(objectsToDelete));
            }

            // Counts objects removed in the first pass and those removed after their containers
            // were moved to a chosen alternative.
            var deletedCount = 0;

            var objectsWithContainers = new List<TObject>();

            // Objects without data containers are removed at once; the rest wait until the user
            // picks a replacement.
            foreach (var objectToDelete in objectsToDelete) {
                if (!objectToDelete.GetDataContainers().Any()) {
                    _allObjects.Remove(objectToDelete);
                    deletedCount++;
                }
                else {
                    // Container using this object.
                    objectsWithContainers.Add(objectToDelete);
                }
            }

            var objectTypeName = _objectTypeName.ToLower(CurrentCulture);

            if (!objectsWithContainers.Any()) {
                Logger.NotifyUserFormat(ErrorKey.ObjectsSuccessfullyDeleted, objectTypeName, deletedCount, 0);
                return;
            }

            // Candidates are the filtered objects that are not themselves waiting to be deleted,
            // so data is never moved onto an object that is also being removed.
            var possibleAlternatives = _allObjects.Where(_objectFilter).Except(objectsWithContainers).ToArray();
            var dataContainerTypeName = _dataContainerTypeName.ToLower(CurrentCulture);

            if (possibleAlternatives.Any()) {
                // Iterates over a copy because successfully handled objects are removed from the
                // list inside the loop.
                foreach (var objectWithContainers in objectsWithContainers.ToArray()) {
                    var count = objectWithContainers.GetDataContainers().Count();

                    var message = string.Format(
                        CurrentCulture, ChooseAlternativeInfoText, objectTypeName, objectWithContainers.Name, dataContainerTypeName, count);

                    // Declining the choice leaves the object and its containers in place; it is
                    // then counted as not deleted.
                    if (_chooseAlternative.TryChooseAlternative(message, objectWithContainers, possibleAlternatives, out var alternativeObject)) {
                        // Containers must be moved before removal so that no data is left attached
                        // to a deleted object.
                        MoveDataContainers(objectWithContainers, alternativeObject);
                        _allObjects.Remove(objectWithContainers);
                        objectsWithContainers.Remove(objectWithContainers);
                        deletedCount++;
                    }
                }
            }
            else {
                // No alternatives to use.
                Logger.NotifyUserFormat(
                    ErrorKey.ObjectsDefinedInInTheSessionCannotBeDeleted, objectTypeName, objectsWithContainers.Count, dataContainerTypeName);
            }

            // The last count is the number of objects kept because they still hold containers.
            Logger.NotifyUserFormat(ErrorKey.ObjectsSuccessfullyDeleted, objectTypeName, deletedCount, objectsWithContainers.Count);
        }

        private static void MoveDataContainers(IObjectWithContainers<TContainer> objectToDelete, IObjectWithContainers<TContainer> alternativeObject) {
            // Takes a snapshot of the containers, since associating one with the alternative may
            // change the source's list while it is being walked.
            foreach (var dataContainer in objectToDelete.GetDataContainers().ToArray()) {
                alternativeObject.Associate(dataContainer);
            }
        }
    }
}
