/*
 * Lets a grid list of named domain objects remember how wide its "Name" column is, relative to all
 * visible columns. SetColumnWidths gives "Name" a share of the total visible width and splits the
 * rest evenly across the other columns. The share comes from user settings, or 0.8 if none is
 * stored. On dispose, the current share is written back. The settings group used, main or central
 * library, depends on the input mode given to the constructor.
 */
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations
{
	public class LibraryItemsGridListUserControl<T> : GridListTControl<T> where T : NamedDomainObject
    {
        private readonly ComponentInputModeType _componentInputModeType;
        private readonly UserSettings _userSettings;

        private const string NameColumnKey = "Name";
        /// <summary>
        /// Share used when no stored value is above zero: of 500 visible pixels, "Name" gets 400.
        /// </summary>
        private const double DefaultRelativeNameColumnWidth = 0.8;

        public LibraryItemsGridListUserControl(ComponentInputModeType componentInputModeType)
        {
            _componentInputModeType = componentInputModeType;

            // In design mode user settings are not resolved, so _userSettings stays null.
            if (!OperationInfoBase.IsInDesignMode)
            {
                _userSettings = ServiceLocator.Container.Resolve<UserSettings>();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Saving only on a managed dispose means the share read here is the last layout
                // the user left.
                SaveUserSettings();
            }

            base.Dispose(disposing);
        }

        private int GetNameColumnWidth(double relativeNameColumnWidth)
        {
            // Truncates toward zero, e.g. 503 × 0.8 = 402.4 gives 402.
            return (int)(GetVisibleColumnsWidth() * relativeNameColumnWidth);
        }

        private int GetVisibleColumnsWidth()
        {
            // Only the first band is measured, and hidden columns do not count toward the total.
            return (from UltraGridColumn column in grdList.DisplayLayout.Bands[0].Columns where !column.Hidden select column.Width).Sum();
        }

        private bool TryRestoreUserSettings(out double relativeNameColumnWidth)
        {
            var resourceSettings = IsComponentEdit ? _userSettings.UISettings.ResourceSettingsMain : _userSettings.UISettings.ResourceSettingsCentralLibrary;
            relativeNameColumnWidth = resourceSettings.RelativeNameColumnWidth;

            // A stored value of zero or below counts as "not saved", so the caller falls back to
            // the default.
            if (relativeNameColumnWidth > 0)
            {
                return true;
            }

            relativeNameColumnWidth = 0;
            return false;
        }

        private void SaveUserSettings()
        {
            var resourceSettings = IsComponentEdit ? _userSettings.UISettings.ResourceSettingsMain : _userSettings.UISettings.ResourceSettingsCentralLibrary;

            var nameColumnWidth = GetColumnWidth(NameColumnKey);
            var visibleColumnsWidth = GetVisibleColumnsWidth();

            // When "Name" fills the whole visible width, e.g. it is the only visible column,
            // nothing is stored. This also skips the division when both widths are zero.
            if (nameColumnWidth == visibleColumnsWidth)
            {
                return;
            }

            // For example, 300 of 500 visible pixels stores 0.6.
            var relativeNameColumnWidth = (double)nameColumnWidth / visibleColumnsWidth;
            resourceSettings.RelativeNameColumnWidth = relativeNameColumnWidth;
        }

        private bool IsComponentEdit => _componentInputModeType == ComponentInputModeType.ComponentEdit;

        public void SetColumnWidths(IList<string> columnKeys)
        {
            // Needs "Name" plus at least one other key, since the remaining width is divided by
            // the count of other keys.
            if (!columnKeys.Contains(NameColumnKey) || columnKeys.Count <= 1)
            {
                return;
            }

            double relativeNameColumnWidth;

            var restoreSuccess = TryRestoreUserSettings(out relativeNameColumnWidth);
            
            if (!restoreSuccess)
            {
                relativeNameColumnWidth = DefaultRelativeNameColumnWidth;
            }

            var nameColumnWidth = GetNameColumnWidth(relativeNameColumnWidth);
            // Integer division: 500 total, 400 for "Name" and three keys in all gives (500 - 400)
            // / 2 = 50 each.
            var otherColumnsWidth = (GetVisibleColumnsWidth() - nameColumnWidth) / (columnKeys.Count - 1);

            var columnWidths = new Dictionary<string, int> { { NameColumnKey, nameColumnWidth } };

            // Duplicate keys in the list simply overwrite the same dictionary entry.
            foreach (var columnKey in columnKeys.Where(x => x != NameColumnKey))
            {
                columnWidths[columnKey] = otherColumnsWidth;
            }

            base.SetColumnsWidth(columnWidths);
        }
	}
}
