/*
 * Shows aspect or operation rows in a grid. Two unbound columns are added next to the bound data:
 * an image column with a default marker for rows whose IsDefaultTemplate is set, and a colour
 * swatch painted from each row's Colour value. The Name and colour columns share the free width by
 * a relative Name width, which is read from user settings when the layout is built and written
 * back on dispose. The input mode decides whether the marker column shows and which settings
 * object is used. Rows are re-initialized after every command reported by the undo/redo area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.AspectsOperations;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library.List;


namespace Gardavik.NuoGui.Views.GuiComponents.AspectsOperations {
    public class AspectsGridListUserControl : GridListTControl<object>, IAspectsGridListView {

        #region Member Variables

        /// <summary>
        /// Table mode hides the set-default column; Template mode selects the main settings instead
        /// of the central library settings.
        /// </summary>
        private readonly ComponentInputModeType _componentInputModeType;

        private const string UnboundSetDefaultKey = "UnboundSetDefault";
        private const string UnboundColorKey = "UnboundColor";

        private const int SetDefaultKeyWidth = 25;
        /// <summary>
        /// Fraction of the relevant width given to Name when no positive value is stored.
        /// </summary>
        private const double DefaultRelativeNameColumnWidth = 0.8;

        private readonly UserSettings _userSettings;
        private readonly UndoRedoArea _undoRedoArea;

        #endregion

        #region Constructors

        public AspectsGridListUserControl(ComponentInputModeType componentInputModeType) {
            _componentInputModeType = componentInputModeType;
            InitializeComponent();
            MultipleRowSelection = true;

            // In design mode no services are resolved, so both fields stay null; Dispose checks
            // for that.
            if (OperationInfoBase.IsInDesignMode) {
                return;
            }
            _userSettings = ServiceLocator.Container.Resolve<UserSettings>();
            _undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
            // Removed again in Dispose so the shared area does not keep calling a disposed
            // control.
            _undoRedoArea.CommandDone += UndoRedoManagerCommandDone;
        }

        #endregion

        #region Methods

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (_userSettings != null) {
                    // Saved before base disposal, while the grid columns still report their
                    // widths.
                    SaveUserSettings();
                }
                if (_undoRedoArea != null) {
                    _undoRedoArea.CommandDone -= UndoRedoManagerCommandDone;
                }
                _defaultBitmap.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region GridEvents

        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e) {
            // Unbound columns are added first so the caption, visibility and width calls below can
            // find them by key.
            AddUnboundSetDefaultColumn(e.Layout.Bands[0].Columns);
            AddUnboundColorColumn(e.Layout.Bands[0].Columns);

            SetHeaderCaption(new Dictionary<string, string> {
                { UnboundSetDefaultKey, string.Empty },
                { "Name", PublicResources.Name },
                { UnboundColorKey, string.Empty }
            });

            bool setDefaultKeyIsVisible = _componentInputModeType != ComponentInputModeType.Table;

            if (setDefaultKeyIsVisible) {
                SetColumnsVisible(new List<string> {
                    UnboundSetDefaultKey,
                    "Name",
                    UnboundColorKey
                });
            } else {
                SetColumnsVisible(new List<string> {
                    "Name",
                    UnboundColorKey
                });
            }

            // Example: visible columns sum to 300 with the marker column shown, so the relevant
            // width is 275. At 0.8, Name gets 220 and colour gets the remaining 55.
            if (!TryRestoreUserSettings(out double relativeNameColumnWidth)) {
                relativeNameColumnWidth = DefaultRelativeNameColumnWidth;
            }
            int nameColumnWidth = GetNameColumnWidth(relativeNameColumnWidth, setDefaultKeyIsVisible);
            int colorColumnWidth = GetColorColumnWidth(nameColumnWidth, setDefaultKeyIsVisible);

            SetColumnsWidth(new Dictionary<string, int> {
                { UnboundSetDefaultKey, SetDefaultKeyWidth },
                { "Name", nameColumnWidth },
                { UnboundColorKey, colorColumnWidth }
            });

            SetColumnsScalable(new List<string>
            {
                "Name",
                UnboundColorKey
            });

            SetColumnsSortIndicators(new Dictionary<string, SortIndicator> {
                { "Name", SortIndicator.Ascending }
            });
        }

        private int GetNameColumnWidth(double relativeNameColumnWidth, bool setDefaultColumnIsVisible) {
            return (int)(GetRelevantColumnsWidth(setDefaultColumnIsVisible) * relativeNameColumnWidth);
        }

        private int GetColorColumnWidth(int nameColumnWidth, bool setDefaultColumnIsVisible) {
            // Clamped so a Name width above the relevant width gives an empty colour column, not a
            // negative one.
            int width = GetRelevantColumnsWidth(setDefaultColumnIsVisible) - nameColumnWidth;
            if (width < 0) {
                width = 0;
            }
            return width;
        }

        private int GetRelevantColumnsWidth(bool setDefaultColumnIsVisible) {
            // Only the fixed 25 pixel marker column is taken out, and only when it is visible.
            int width = GetVisibleColumnsWidth() - (setDefaultColumnIsVisible ? SetDefaultKeyWidth : 0);
            if (width < 0) {
                width = 0;
            }
            return width;
        }

        private int GetVisibleColumnsWidth() {
            // Sums the current widths of the non-hidden columns of the first band.
            return grdList.DisplayLayout.Bands[0].Columns
                .Cast<UltraGridColumn>()
                .Where(x => !x.Hidden)
                .Sum(x => x.Width);
        }

        private static void AddUnboundSetDefaultColumn(ColumnsCollection columns) {
            UltraGridColumn column = columns.Add(UnboundSetDefaultKey);
            column.DataType = typeof(Image);
            column.Style = ColumnStyle.Image;
        }

        private static void AddUnboundColorColumn(ColumnsCollection columns) {
            UltraGridColumn column = columns.Add(UnboundColorKey);
            column.Style = ColumnStyle.Edit;
            // The empty text leaves only the cell's background colour visible, and NoEdit keeps it
            // from being typed into.
            column.DefaultCellValue = string.Empty;
            column.CellActivation = Activation.NoEdit;
        }

        private void GrdListInitializeRow(object sender, InitializeRowEventArgs e) {
            // Group-by rows and child rows are skipped; only top-level data rows get the Colour
            // and IsDefaultTemplate handling.
            if (e.Row.IsGroupByRow || e.Row.HasParent()) {
                return;
            }
            // Normal, active and selected appearances all get the same flat colour, so the swatch
            // keeps its colour when the row is active or selected.
            e.Row.Cells[UnboundColorKey].Appearance.BackColor = (Color)e.Row.Cells["Colour"].Value;
            e.Row.Cells[UnboundColorKey].Appearance.BackGradientStyle = GradientStyle.None;
            e.Row.Cells[UnboundColorKey].ActiveAppearance.BackColor = (Color)e.Row.Cells["Colour"].Value;
            e.Row.Cells[UnboundColorKey].ActiveAppearance.BackGradientStyle = GradientStyle.None;
            e.Row.Cells[UnboundColorKey].SelectedAppearance.BackColor = (Color)e.Row.Cells["Colour"].Value;
            e.Row.Cells[UnboundColorKey].SelectedAppearance.BackGradientStyle = GradientStyle.None;

            // A null value leaves the image cell blank for rows that are not the default template.
            e.Row.Cells[UnboundSetDefaultKey].Value = (bool)e.Row.Cells["IsDefaultTemplate"].Value
                ? _defaultBitmap
                : null;
        }

        private void UndoRedoManagerCommandDone(object sender, CommandDoneEventArgs e) {
            // Re-running row initialization refreshes swatches and default markers after an
            // undo/redo command.
            ReInitializeRows();
        }

        #endregion

        #region UserSettings

        /// <summary>
        /// Returns true only for a positive stored fraction. Zero or negative values give false and
        /// an output of 0, and the caller then uses the default.
        /// </summary>
        private bool TryRestoreUserSettings(out double relativeNameColumnWidth) {
            ListSettingsBase listSettings = IsTemplateLibraryEdit
                ? _userSettings.UISettings.AspectsOperationsSettingsMain
                : _userSettings.UISettings.AspectsOperationsSettingsCentralLibrary;

            relativeNameColumnWidth = listSettings.RelativeNameColumnWidth;

            if (relativeNameColumnWidth > 0) {
                return true;
            }

            relativeNameColumnWidth = 0;
            return false;
        }

        private void SaveUserSettings() {
            ListSettingsBase listSettings = IsTemplateLibraryEdit
                ? _userSettings.UISettings.AspectsOperationsSettingsMain
                : _userSettings.UISettings.AspectsOperationsSettingsCentralLibrary;

            bool setDefaultKeyIsVisible = _componentInputModeType != ComponentInputModeType.Table;
            // Stores Name as a fraction of the relevant width, for example 220 / 275 = 0.8.
            // Restoring it therefore adapts to a different grid width.
            listSettings.RelativeNameColumnWidth = GetColumnWidth("Name") / (double)GetRelevantColumnsWidth(setDefaultKeyIsVisible);
        }

        private bool IsTemplateLibraryEdit {
            // Template mode maps to the main settings; every other mode maps to the central
            // library settings.
            get { return _componentInputModeType == ComponentInputModeType.Template; }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Copy of the resource icon used as the default marker; the control disposes it in
        /// Dispose.
        /// </summary>
        private readonly Bitmap _defaultBitmap = new Bitmap(Properties.Resources.Default.ToBitmap());
        private IContainer components;

        /// <summary>
        /// Sets up the grid and toolbar and attaches the layout and row handlers. The constructor
        /// sets MultipleRowSelection only after this call.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AspectsGridListUserControl));
            ((ISupportInitialize)grdList).BeginInit();
            ((ISupportInitialize)ultraToolbarsManager).BeginInit();
            SuspendLayout();
            // 
            // grdList
            // 
            grdList.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            grdList.DisplayLayout.MaxColScrollRegions = 1;
            grdList.DisplayLayout.MaxRowScrollRegions = 1;

            grdList.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            grdList.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            grdList.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            grdList.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            grdList.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            grdList.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            grdList.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

            grdList.Size = new Size(284, 227);
            grdList.InitializeLayout += new InitializeLayoutEventHandler(GrdListInitializeLayout);
            grdList.InitializeRow += new InitializeRowEventHandler(GrdListInitializeRow);
            // 
            // ultraToolbarsManager
            // 
            ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            ultraToolbarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            ultraToolbarsManager.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            ultraToolbarsManager.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
            // 
            // AspectsGridListUserControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "AspectsGridListUserControl";
            ((ISupportInitialize)grdList).EndInit();
            ((ISupportInitialize)ultraToolbarsManager).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
