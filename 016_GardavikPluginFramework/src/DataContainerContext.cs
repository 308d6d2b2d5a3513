using System;
using System.Collections.Generic;
using System.Linq;

namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// A <see cref="DataContainerContext"/> containing all the information that is necessary
    /// to be able to e.g. compute a calculation option and to report progress during the calculation
    /// to the GARDAVIK_elements user (progress bar of GARDAVIK_elements display).
    /// </summary>
    public class DataContainerContext
    {
        /// <summary>
        /// Each context owns its list; cloning copies it, so appending never alters an existing
        /// context's path.
        /// </summary>
        private readonly List<DataContainerBase> _path;

        /// <summary>
        /// Creates a new default instance.
        /// </summary>
        /// <param name="calculationProcess">Calculation process, e.g. for progress reporting.</param>
        public DataContainerContext(CalculationProcessBase calculationProcess)
            : this(new List<DataContainerBase>(), calculationProcess)
        {
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="path">Calculation path.</param>
        /// <param name="calculationProcess">Calculation process.</param>
        internal DataContainerContext(List<DataContainerBase> path, CalculationProcessBase calculationProcess)
        {
            // The given list is taken without copying, so callers must not modify it afterwards.
            _path = path;
            CalculationProcess = calculationProcess;
        }

        /// <summary>
        /// Calculation process, e.g. for progress reporting.
        /// </summary>
        public CalculationProcessBase CalculationProcess { get; }

        /// <summary>
        /// Current calculation path, including all ancestor data containers up until to the top.
        /// </summary>
        public IReadOnlyCollection<DataContainerBase> Path => _path;

        /// <summary>
        /// Creates a clone of the current instance with an appended data container to the path.
        /// </summary>
        /// <param name="dataContainer">The data container to append to the path.</param>
        /// <returns>The cloned instance.</returns>
        public DataContainerContext CloneWithExtendedPath(DataContainerBase dataContainer)
        {
            if (dataContainer == null)
            {
                throw new ArgumentNullException(nameof(dataContainer));
            }

            // Copy first so this instance and any sibling clones keep their own paths.
            var path = _path.ToList();
            path.Add(dataContainer);
            return new DataContainerContext(path, CalculationProcess);
        }

        /// <summary>
        /// Gets the last data container within the current path, if it can be casted to <typeparamref name="TContainer"/>.
        /// </summary>
        /// <typeparam name="TContainer">The requested data container type.</typeparam>
        /// <returns>
        /// The last data container within the current path if it can be casted to <typeparamref name="TContainer"/>,
        /// otherwise <c>null</c>.
        /// </returns>
        public TContainer GetLastDataContainer<TContainer>()
            where TContainer : DataContainerBase
        {
            // Returns null both for an empty path and when the last container is of another type;
            // earlier containers are not searched.
            return _path.LastOrDefault() as TContainer;
        }
    }
}
