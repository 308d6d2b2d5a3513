using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Presenter for values grid
    /// </summary>
    public abstract class ValuesGridPresenter : Presenter<IValuesGridView>
    {
        private readonly List<IDataContainer> _containers = new List<IDataContainer>();
        private bool _disposed;

        /// <summary>
        /// Occurs when [values were selected].
        /// </summary>
        public virtual event EventHandler<RoomListEventArgs> ValuesSelected;

        /// <summary>
        /// Initializes a new instance of the <see cref="ValuesGridPresenter"/> class.
        /// </summary>
        /// <param name="view">The view.</param>
        protected ValuesGridPresenter(IValuesGridView view)
            : base(view)
        {
        }

        /// <summary>
        /// Initializes the view.
        /// </summary>
        public override void InitView()
        {
            // Unlike the KPI presenter, subscription happens in InitView, so selections from the
            // view are not forwarded before InitView is called.
            SubscribeToEventsOfExternalObjects();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Don't forget to unsubscribe to events when this object is going to Dispose,
            // otherwise it will never be garbage collected!!!!!
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromEventsOfExternalObjects();
                }

                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void SubscribeToEventsOfExternalObjects()
        {
            View.ValuesSelected += ViewOnValuesSelectedEventHandler;
        }

        private void UnsubscribeFromEventsOfExternalObjects()
        {
            if (View != null)
            {
                View.ValuesSelected -= ViewOnValuesSelectedEventHandler;
            }
        }

        private void ViewOnValuesSelectedEventHandler(object sender, ContainerListEventArgs e)
        {
            var eventHandler = ValuesSelected;
            // Selected containers are expanded to rooms and deduplicated, so selecting a group and
            // one of its rooms reports that room once.
            var containers = e.Containers.SelectMany(x => x.ToRooms()).Distinct().ToList();
            eventHandler?.Invoke(this, new RoomListEventArgs(containers));
        }

        /// <summary>
        /// Sets the data providers.
        /// </summary>
        /// <param name="dataContainerValues">Containers</param>
        /// <param name="couplingLevel">The coupling level.</param>
        /// <param name="caption">Caption</param>
        /// <param name="unitOfMeasurement">The unit of measurement.</param>
        /// <param name="dataFormatString">The data format string.</param>
        /// <param name="nullDisplayText">The null display text.</param>
        /// <exception cref="System.ArgumentNullException">dataContainerValues</exception>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string")]
        protected internal virtual void SetData(IDictionary<IDataContainer, double?> dataContainerValues, CouplingLevel couplingLevel, string caption, string unitOfMeasurement, string dataFormatString, string nullDisplayText)
        {
            if (dataContainerValues == null)
            {
                throw new ArgumentNullException(nameof(dataContainerValues));
            }

            // The stored keys are replaced on every call and later drive SelectValues, so they
            // must match what the view currently shows.
            _containers.Clear();
            _containers.AddRange(dataContainerValues.Keys);
            // The unit is inserted into a resource format in the current UI culture, unlike the
            // invariant formatting used for values.
            var unitOfMeasureDisplayValue = string.Format(CultureInfo.CurrentCulture, Resources.UnitOfMeasurementDisplayFormat, unitOfMeasurement);

            View.SetData(dataContainerValues, couplingLevel.ToContainerLevel().GetDisplayName(), caption, unitOfMeasureDisplayValue, dataFormatString, nullDisplayText);
        }

        /// <summary>
        /// Selects the values.
        /// </summary>
        /// <param name="selectedCells">The selected cells.</param>
        public void SelectValues(IList<Cell> selectedCells)
        {
            // A null selection clears the selection in the view. Otherwise, a container is
            // selected when any of its rooms lies in one of the selected cells.
            var selectedContainers = selectedCells == null
                    ? new List<IDataContainer>()
                    : _containers.Where(
                        x => x.ToRooms().Select(r => r.Cell).Intersect(selectedCells).Any()).ToList();

            View.SelectValues(selectedContainers);
        }
    }
}
