/*
 * Embeds a 3D CAD panel in view-only mode and connects it to the surrounding geometry view. The
 * constructor builds the designer container first and then the panel, whose presenter is put into
 * a restricted cell-selection mode. Cell selections made in the panel come back through the
 * presenter's CellSelectionChanged event and are raised again as CellsSelected. Callers push cell
 * colours, room selections and a legend provider into the panel through the public methods.
 * Subclasses supply only the colour lookup.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Views.GuiOgreCAD;

namespace Gardavik.Elements.Views.Plugin
{
    public abstract class GeometryControl : UserControl, IGeometryView
    {
        /// <summary>
        /// Created once by InitializeOgreCadPanel and added to Controls, so the control tree owns
        /// it from then on.
        /// </summary>
        private OgreCadPanel _ocPanel;
        /// <summary>
        /// Set only when the new panel already had a presenter; Dispose uses it to detach the
        /// selection handler.
        /// </summary>
        private OgreCAD.OgreCADPresenter _ogreCadPresenter;
        private bool _disposed;

        public event EventHandler<CellListEventArgs> CellsSelected;

        protected GeometryControl()
        {
            InitializeComponent();
            InitializeOgreCadPanel();
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components")]
        protected override void Dispose(bool disposing)
        {
            // The flag makes the unsubscribe and container disposal run at most once, while the
            // base Dispose is still called on every call.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_ogreCadPresenter != null)
                    {
                        // Detaching removes the presenter's reference to this control, so a
                        // presenter that outlives the control will not call back into it.
                        _ogreCadPresenter.CellSelectionChanged -= CellSelectionChanged;
                    }
                    components?.Dispose();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        public void SetCellColors(Dictionary<GeometryPart, Color> geometryPartColors)
        {
            if (geometryPartColors == null)
            {
                return;
            }

            // A panel without a presenter silently ignores the colours; the colours are applied to
            // the panel's content window, addressed by its handle.
            _ocPanel.Presenter?
                .SetResultType(_ocPanel.OgreContentPanel.Handle,
                               geometryPartColors,
                               17);
        }

        /// <summary>
        /// Maps a colour scheme and an optional value to a display colour.
        /// </summary>
        public abstract Color GetColor(ColorScheme colorScheme, double? value);

        public void SetSelectedRooms(IList<Room> rooms)
        {
            if (_ocPanel == null
                || rooms == null)
            {
                return;
            }

            // The whole selection is replaced: each room contributes its Cell, so an empty list
            // clears the selection.
            if (_ocPanel.Presenter != null)
            {
                _ocPanel.Presenter.SelectedCells
                    = rooms.Select(room => room.Cell).ToList();
            }
        }

        private void CellSelectionChanged(OgreCAD.CellSelectionEventArgs e)
        {
            // Rewraps the presenter's cell list in this view's own event argument type.
            CellsSelected?.Invoke(this, new CellListEventArgs(e.Cells));
        }

        public void SetLegendProvider(ILegendProvider provider)
        {
            if (_ocPanel != null)
            {
                _ocPanel.LegendProvider = provider;
            }
        }

        private void InitializeOgreCadPanel()
        {
            // Returns early when the panel is already a child control, so a repeated call cannot
            // add a second panel.
            if (Controls.Contains(_ocPanel))
            {
                return;
            }

            _ocPanel = new OgreCadPanel();
            _ocPanel.Init();
            // Only viewing toolbars are shown, keyboard shortcuts are turned off, and the
            // save-impression and save-floor-plan buttons stay visible.
            _ocPanel.SetViewOnlyToolbars();
            _ocPanel.AllowShortcutKeys = false;
            _ocPanel.ShowSaveImpressionButton = true;
            _ocPanel.ShowSaveFloorPlansButton = true;
            if (_ocPanel.Presenter != null)
            {
                _ogreCadPresenter = _ocPanel.Presenter;
                // Selection mode, restricted to room cells and picked directly from geometry, is
                // the only interaction this view sets up.
                _ogreCadPresenter.InteractionMode = OgreCAD.OgreCADPresenter.InteractionModeType.SelectMode;
                _ogreCadPresenter.SelectMode = OgreCAD.OgreCADPresenter.SelectModeFlags.SelectModeFlag
                                               | OgreCAD.OgreCADPresenter.SelectModeFlags.FromGeometryDirectModeFlag
                                               | OgreCAD.OgreCADPresenter.SelectModeFlags.RestrictToRoomCellModeFlag;
                _ogreCadPresenter.CellSelectionChanged += CellSelectionChanged;
            }

            Controls.Add(_ocPanel);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
