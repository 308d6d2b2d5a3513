/*
 * Presents the current project's details and manages the order of its multimedia objects by
 * decimal position numbers. InitView hands the project to the view and subscribes to the undo/redo
 * area's CommandDone event, so the view re-sorts multimedia objects after every commit, undo or
 * redo. Dispose removes that subscription. RepositionMultimediaObjects works inside an undo/redo
 * scope: it renumbers objects whose positions collide, and leaves the order alone when the sources
 * already sit directly before the destination. Otherwise it gives the sources fractional positions
 * between the destination and the object before it.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Elements.Presenters;

#endregion

namespace Gardavik.NuoGui.Presenters.GuiComponents.ProjectView
{
	public class ProjectDetailsViewPresenter : Presenter<IProjectDetailsView>
	{
		private readonly IProjectManager _projectManager;
		private readonly UndoRedoArea _undoRedoArea;
		private bool _isViewInitialized;
		private bool _disposed;

		public ProjectDetailsViewPresenter(IProjectDetailsView view, IProjectManager projectManager,
			UndoRedoArea undoRedoArea)
			: base(view)
		{
			_projectManager = projectManager;
			_undoRedoArea = undoRedoArea;
		}

		public override void InitView()
		{
			ValidateNonDisposedState();

			if (_isViewInitialized)
			{
				throw new InvalidOperationException("This object is already initialized.");
			}

			_isViewInitialized = true;
			View.SetProject(Project);

			SubscribeToExternalEvents();
		}

		protected override void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// Unsubscribes whether or not disposing is true; the _disposed flag keeps this to
				// the first call.
				UnsubscribeFromExternalEvents();
				_disposed = true;
			}

			base.Dispose(disposing);
		}

		private void SubscribeToExternalEvents()
		{
			_undoRedoArea.CommandDone += UndoRedoAreaOnCommandDone;
		}

		private void UnsubscribeFromExternalEvents()
		{
			_undoRedoArea.CommandDone -= UndoRedoAreaOnCommandDone;
		}

		private void UndoRedoAreaOnCommandDone(object sender, CommandDoneEventArgs e)
		{
			switch (e.CommandType)
			{
				case CommandType.Commit:
				case CommandType.Undo:
				case CommandType.Redo:
					View.RefreshMultimediaObjectsSort();
					break;
				// Any other command type throws, so a new CommandType value must be added to this
				// switch.
				default:
					throw new InvalidOperationException(
						string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.CommandType));
			}
		}

		private Project Project
		{
			get { return _projectManager.CurrentProjectVersion.Project; }
		}

		private ProjectData Data
		{
			get { return Project.ProjectData; }
		}

		public void AddMultimediaObject(Image image, string name, ImageOrigin imageOrigin)
		{
			Data.AddMultimediaObject(image, name, null, imageOrigin, null);
		}

		//Ordering is like this:
		//position 0 -> many objects -> position 10 -> position 20  -> object1  -> object2 -> position 30 -> position 40 etc.
		//So in the example above the grid will order them like this: name10, name20, xxx.png1, xxx.png2, name30, name40  etc.
		public void RepositionMultimediaObjects([NotNull] MultimediaObject destination, IEnumerable<MultimediaObject> sources)
		{
			if (destination == null)
				throw new ArgumentNullException("destination");

			if (sources == null)
				return;

			// The input is materialized once, so the checks and the sort below don't enumerate it
			// again.
			var orderedSources = sources as MultimediaObject[] ?? sources.ToArray();
			var containsNoSources = !orderedSources.Any();

			// Nothing selected, or dropping objects onto one of themselves, changes nothing.
			if (containsNoSources || orderedSources.Contains(destination))
				return;

			using (_undoRedoArea.Start(Resources.UndoRedoCommand_RepositionMultimediaObjects))
			{
				var orderedMultimediaObjects = Data.GetOrderedProjectMedia().ToArray();

				// Renumbering gives every object a distinct number before the sources are sorted
				// by it, so the adjacency check and the gap search see an unambiguous order.
				if (HasDuplicatePositionNumbers(orderedMultimediaObjects))
					RepairPositionNumbers(orderedMultimediaObjects);

				var orderedSourcesPrepared = GetOrderedMultimediaObjects(orderedSources);
				// Returning here skips Commit; the using block still disposes the scope.
				if (SourcesAreAdjacentInFrontOfDestination(destination, orderedSourcesPrepared, orderedMultimediaObjects))
					return;

				PositionSourcesInFrontOfDestination(destination, orderedSourcesPrepared, orderedMultimediaObjects);
				_undoRedoArea.Commit();
			}
		}

		private static MultimediaObject[] GetOrderedMultimediaObjects(IEnumerable<MultimediaObject> multimediaObjects)
		{
			return multimediaObjects
				.OrderBy(x => x.PositionNumber)
				.ToArray();
		}

		private static bool HasDuplicatePositionNumbers(IEnumerable<MultimediaObject> multimediaObjects)
		{
			return multimediaObjects
				.GroupBy(x => x.PositionNumber)
				.Any(g => g.Count() > 1);
		}

		/// <summary>
		/// Numbers follow the current order; for example, positions 10, 10, 20 become 1, 2, 3.
		/// </summary>
		private static void RepairPositionNumbers(IEnumerable<MultimediaObject> orderedMultimediaObjects)
		{
			var index = 1;
			foreach (var mo in orderedMultimediaObjects)
			{
				mo.PositionNumber = index++;
			}
		}

		private static bool SourcesAreAdjacentInFrontOfDestination(MultimediaObject destination,
			IEnumerable<MultimediaObject> orderedSources, MultimediaObject[] orderedMultimediaObjects)
		{
			var orderedSourcesPlusDestination = orderedSources.Append(destination).ToArray();

			// Slides a window the length of sources plus destination over the ordered list. If the
			// list is shorter than the window, the loop never runs and the result is false.
			for (var startIndex = 0; startIndex <= orderedMultimediaObjects.Length - orderedSourcesPlusDestination.Length;
				startIndex++)
			{
				if (ContainsSearchArray(orderedMultimediaObjects, startIndex, orderedSourcesPlusDestination))
					return true;
			}

			return false;
		}

		private static bool ContainsSearchArray(MultimediaObject[] orderedMultimediaObjects, int index,
			MultimediaObject[] searchArray)
		{
			for (var paddingIndex = 0; paddingIndex < searchArray.Length; paddingIndex++)
			{
				// Any mismatch inside the window rejects this start index.
				if (orderedMultimediaObjects[index + paddingIndex] != searchArray[paddingIndex])
					return false;
			}

			return true;
		}

		private static void PositionSourcesInFrontOfDestination(MultimediaObject destination,
			MultimediaObject[] orderedSources, IEnumerable<MultimediaObject> orderedMultimediaObjects)
		{
			var destinationPositionNumber = destination.PositionNumber;

			decimal previousPositionNumber;
			if (!TryGetPreviousPositionNumber(orderedMultimediaObjects, destinationPositionNumber, out previousPositionNumber))
			{
				// With no object before the destination, the gap is taken as the one unit below
				// it; for example, destination 1 gives a gap from 0 to 1.
				previousPositionNumber = destinationPositionNumber - decimal.One;
			}

			MoveSourcesInFrontOfDestination(previousPositionNumber, destinationPositionNumber, orderedSources);
		}

		private static bool TryGetPreviousPositionNumber(IEnumerable<MultimediaObject> orderedMultimediaObjects,
			decimal destinationPositionNumber,
			out decimal previousPositionNumber)
		{
			var foundPreviousPositionNumber = false;
			var position = 0.0m;

			foreach (var mo in orderedMultimediaObjects)
			{
				// Because the list is ordered, the last number seen below the destination is the
				// one directly before it, and the first object at or above the destination ends
				// the scan.
				if (mo.PositionNumber >= destinationPositionNumber)
					break;

				position = mo.PositionNumber;
				foundPreviousPositionNumber = true;
			}

			previousPositionNumber = position;
			return foundPreviousPositionNumber;
		}

		private static void MoveSourcesInFrontOfDestination(decimal previousPositionNumber, decimal destinationPositionNumber,
			MultimediaObject[] orderedSources)
		{
			// Splits the gap into one more step than there are sources, so no source lands on
			// either bound. Example: previous 10, destination 20 and two sources give a step of
			// 10/3, placing the sources at about 13.33 and 16.67 in their sorted order.
			var step = (destinationPositionNumber - previousPositionNumber) / (orderedSources.Length + 1);
			var currentPositionNumber = previousPositionNumber;

			foreach (var source in orderedSources)
			{
				currentPositionNumber += step;
				source.PositionNumber = currentPositionNumber;
			}
		}
	}
}
