/*
 * Adds one grid column per group definition to band 0 of a supplied UltraGrid. Each data row's
 * cell in that column holds a wrapper that the presenter creates or returns for the row's
 * IPartOfGroups list object and the definition. The _groupColumns map ties each definition to its
 * column: AddGroupDefinition creates the column and its cell editor and fills rows already
 * present, while the InitializeRow handler fills every mapped column for rows initialized later.
 * RemoveGroupDefinition drops the column and disposes its editor and controls, and derived classes
 * supply the presenter through CreatePresenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
	public abstract class GroupDefinitionsForDataContainersComponent<TContainer> : ComponentBase, IGroupDefinitionsForDataContainersView
		where TContainer : IPartOfGroups
	{
		private readonly UltraGrid _grid;
		private bool _disposed;
		private IContainer components;

		/// <summary>
		/// CreatePresenter is virtual and runs here before any derived constructor body, so an
		/// override should rely only on its parameters. In design mode no presenter is assigned.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "CreatePresenter does not use possibly uninitialized members of the derived class")]
		protected GroupDefinitionsForDataContainersComponent(UltraGrid grid, IAssociationCollection<TContainer> dataContainers, UndoRedoArea undoRedoArea)
		{
			_grid = grid ?? throw new ArgumentNullException(nameof(grid));
			InitializeComponent();

			// Removed again in Dispose(true), so the grid stops calling into a disposed component.
			grid.InitializeRow += GridOnInitializeRow;

			if (!OperationInfoBase.IsInDesignMode)
			{
				var groupDefinitionFilter = ServiceLocator.Container.Resolve<IGroupDefinitionFilter>();
				base.Presenter = CreatePresenter(dataContainers, undoRedoArea, groupDefinitionFilter);
			}
		}

		// ReSharper disable once UnusedMemberInSuper.Global
		internal GroupDefinitionsForDataContainersComponent()
		{
		}

		/// <summary>
		/// Keyed by definition instance; each value is the band-0 column made for it. Both
		/// row-filling paths read this map, so a definition must be stored here before its column
		/// is filled.
		/// </summary>
		private readonly Dictionary<GroupDefinitionBase, UltraGridColumn> _groupColumns = new Dictionary<GroupDefinitionBase, UltraGridColumn>();

		private void GridOnInitializeRow(object sender, InitializeRowEventArgs e)
		{
			// A re-initialized row already got its wrappers on its first initialization, so only
			// first-time rows are filled.
			if (e.ReInitialize)
			{
				return;
			}

			var row = e.Row;

			// Group-by rows and child-band rows have no IPartOfGroups list object; only data rows
			// of band 0 get wrappers.
			if (row.IsGroupByRow || row.Band.Index != 0)
			{
				return;
			}

			// Direct cast: a band-0 data row whose list object is not IPartOfGroups throws
			// InvalidCastException here.
			var dataContainer = (IPartOfGroups) row.ListObject;

			foreach (var groupColumn in _groupColumns)
			{
				row.Cells[groupColumn.Value].Value = Presenter.CreateOrGetWrapper(dataContainer, groupColumn.Key);
			}

			row.Update();
		}

		[SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is disposed, but code analysis does not recognize the new ?. syntax.")]
		protected override void Dispose(bool disposing)
		{
			// The flag makes a second Dispose skip the unsubscribe and container disposal, while
			// base.Dispose still runs on every call.
			if (!_disposed)
			{
				if (disposing)
				{
					_grid.InitializeRow -= GridOnInitializeRow;
					components?.Dispose();
				}

				_disposed = true;
			}

			base.Dispose(disposing);
		}

		protected abstract Presenter<IGroupDefinitionsForDataContainersView> CreatePresenter(IAssociationCollection<TContainer> dataContainers, UndoRedoArea undoRedoArea,
		                                                                                     IGroupDefinitionFilter groupDefinitionFilter);

		protected GroupDefinitionsForDataContainersPresenter<TContainer> Presenter => (GroupDefinitionsForDataContainersPresenter<TContainer>) base.Presenter;

		public IEnumerable<GroupDefinitionBase> GroupDefinitions => Presenter.GroupDefinitionsInView;

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "STL: the created controls are added to a grid and are disposed when the grid is disposed or when RemoveAspectType is called.")]
		public void AddGroupDefinition(GroupDefinitionBase groupDefinition)
		{
			// _grid is also null when the internal parameterless constructor was used, since only
			// the other constructor sets it.
			if (groupDefinition == null || _grid == null)
			{
				return;
			}

			// The key is the definition's TypeId in upper case, so an existing band-0 column with
			// that key is reused rather than duplicated; width -1 leaves the column width
			// unchanged.
			var groupColumn = AddUnboundColumn(_grid.DisplayLayout.Bands[0], groupDefinition.TypeId.ToString().ToUpperInvariant(), typeof(AppliedGroupWrapper), groupDefinition.Caption, -1);
			// Stored before FillGroupColumn, which looks the column up in this map.
			_groupColumns[groupDefinition] = groupColumn;

			// The control created with true becomes the editing control for the cell being edited
			// and the one created with false draws the other cells; both exchange the cell value
			// through their AppliedGroupWrapper property.
			var editingControl = new AppliedGroupUserControl(true)
			{
				GroupDefinition = groupDefinition,
				Dock = DockStyle.Fill
			};

			var renderingControl = new AppliedGroupUserControl(false)
			{
				GroupDefinition = groupDefinition,
				Dock = DockStyle.Fill
			};

			var groupCellEditor = new UltraControlContainerEditor
			{
				EnterEditModeMouseBehavior = EnterEditModeMouseBehavior.EnterEditModeAndClick,
				EditingControl = editingControl,
				EditingControlPropertyName = nameof(AppliedGroupUserControl.AppliedGroupWrapper),
				ApplyOwnerAppearanceToEditingControl = false,
				RenderingControl = renderingControl,
				RenderingControlPropertyName = nameof(AppliedGroupUserControl.AppliedGroupWrapper),
				ApplyOwnerAppearanceToRenderingControl = false
			};
			groupColumn.EditorComponent = groupCellEditor;
			// Fills rows that were initialized before this column was mapped.
			FillGroupColumn(_grid.Rows, groupDefinition);
		}

		private static UltraGridColumn AddUnboundColumn(UltraGridBand band, string key, Type dataType, string caption, int width)
		{
			// Add the column if it previously does not exist.
			var column = band.Columns.Exists(key) ? band.Columns[key] : band.Columns.Add(key);

			// If the column is not bound, set its data type to the one required.
			if (!column.IsBound)
			{
				column.DataType = dataType;
			}

			// Set the header caption.
			column.Header.Caption = caption;

			// Set the width
			if (width > 0)
			{
				column.Width = width;
			}

			// Disable filtering.
			column.AllowRowFiltering = DefaultableBoolean.False;

			return column;
		}

		public void RemoveGroupDefinition(GroupDefinitionBase groupDefinition)
		{
			// A definition never added, or already removed, is ignored, so a second call does
			// nothing.
			if (groupDefinition == null || _grid == null || !_groupColumns.ContainsKey(groupDefinition))
			{
				return;
			}

			// The editor and its two controls are read before the column is removed so they can
			// still be disposed afterwards.
			var groupColumn = _groupColumns[groupDefinition];
			var groupCellEditor = (UltraControlContainerEditor) groupColumn.EditorComponent;
			var editingControl = groupCellEditor.EditingControl;
			var renderingControl = groupCellEditor.RenderingControl;

			_groupColumns.Remove(groupDefinition);
			_grid.DisplayLayout.Bands[0].Columns.Remove(groupColumn);
			groupCellEditor.Dispose();
			editingControl.Dispose();
			renderingControl.Dispose();
		}

		/// <summary>
		/// Recurses through group-by rows, whose data rows sit in their first child band, possibly
		/// several levels down: grouping by two columns gives group-by, group-by, then data rows.
		/// Rows of other bands are skipped.
		/// </summary>
		private void FillGroupColumn(IEnumerable<UltraGridRow> rows, GroupDefinitionBase groupDefinition)
		{
			var groupColumn = _groupColumns[groupDefinition];
			foreach (var row in rows)
			{
				if (row.IsGroupByRow)
				{
					FillGroupColumn(row.ChildBands[0].Rows, groupDefinition);
				}
				else if (row.Band.Index == 0)
				{
					var dataContainer = (IPartOfGroups) row.ListObject;
					row.Cells[groupColumn].Value = Presenter.CreateOrGetWrapper(dataContainer, groupDefinition);
					row.Update();
				}
			}

			// Ensure that all header names are present.
			groupColumn.PerformAutoResize();
		}

		private void InitializeComponent()
		{
			components = new Container();
		}
	}
}
