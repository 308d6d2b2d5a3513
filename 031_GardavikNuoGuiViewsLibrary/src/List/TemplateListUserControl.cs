/*
 * A list control for template objects that passes the grid's layout and row initialisation on
 * through its own events. It shows either the Name or the NameWithDefault column, and it resets
 * the unbound columns whenever the object type changes. The default-option flag lives only in the
 * visible column list, so ClearUnboundColumns reads the flag before it wipes that list and
 * restores it afterwards. GetSelectedObjects falls back to the active row when nothing is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.Library.List
{
    public partial class TemplateListUserControl : ListUserControl
    {
        public event InitializeRowEventHandler InitializeRow;
        public event InitializeLayoutEventHandler InitializeLayout;

        private Type _objectType;

        /// <summary>
        /// Gets or sets the type of template object.
        /// </summary>
        /// <value>The type of the object.</value>
        public Type ObjectType
        {
            get { return _objectType; }
            set
            {
                // Only a real change clears the columns. Assigning the same type, including the
                // constructor's null on a fresh control, does nothing.
                if (_objectType != value)
                {
                    _objectType = value;
                    ClearUnboundColumns();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance has default option.
        /// </summary>
        /// <value><c>true</c> if this instance has default option; otherwise, <c>false</c>.</value>
        public bool HasDefaultOption
        {
            // There is no separate field here: the flag is true exactly when NameWithDefault is
            // among the visible columns.
            private get { return VisibleColumns.Contains("NameWithDefault"); }
            set { SetDefaultOption(value); }
        }

        /// <summary>
        /// Gets or sets the help keyword of this control.
        /// </summary>
        /// <value>Help keyword.</value>
        public string HelpKeyword
        {
            set { helpProvider1.SetHelpKeyword(this, value); }
        }

        public TemplateListUserControl()
        {
            InitializeComponent();
            // In the designer, no handlers are wired and no columns, buttons or help settings are
            // applied.
            if (!OperationInfoBase.IsInDesignMode)
            {
                List.InitializeLayout += ListInitializeLayout;
                List.InitializeRow += ListInitializeRow;
                List.ContextMenuStrip = null;
                // This reapplies the flag read from VisibleColumns, so whatever that list already
                // holds decides whether Name or NameWithDefault is added.
                SetDefaultOption();
                #region Button visibility
                ShowImportButton = false;
                ShowOpenButton = false;
                ShowRenameButton = false;
                #endregion
                ObjectType = null;
                helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            }
        }

        private void ListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            InvokeInitializeLayout(e);
        }

        private void ListInitializeRow(object sender, InitializeRowEventArgs e)
        {
            InvokeInitializeRow(e);
        }

        private void InvokeInitializeLayout(InitializeLayoutEventArgs e)
        {
            // ReSharper disable once UseNullPropagation
            if (InitializeLayout != null)
            {
                // The event is re-raised with this control as the sender instead of the grid, so
                // subscribers receive the template list itself.
                InitializeLayout(this, e);
            }
        }

        private void InvokeInitializeRow(InitializeRowEventArgs e)
        {
            // ReSharper disable once UseNullPropagation
            if (InitializeRow != null)
            {
                InitializeRow(this, e);
            }
        }

        private void SetDefaultOption()
        {
            SetDefaultOption(HasDefaultOption);
        }

        private void SetDefaultOption(bool hasDefault)
        {
            if (hasDefault)
            {
                RemoveVisibleColumn("Name");
                AddVisibleColumn("NameWithDefault");
            }
            else
            {
                RemoveVisibleColumn("NameWithDefault");
                AddVisibleColumn("Name");
            }
        }

        private void ClearUnboundColumns()
        {
            // The flag must be read before clearing, because VisibleColumns.Clear removes
            // NameWithDefault and HasDefaultOption would then report false.
            bool hasDefault = HasDefaultOption;
            List.DisplayLayout.Bands[0].Columns.ClearUnbound();
            VisibleColumns.Clear();
            // Clearing unbound columns will also reset the hasDefault flag
            // Set the default option again
            SetDefaultOption(hasDefault);
        }

        public List<object> GetSelectedObjects()
        {
            // When no row is selected, the active row is added to the grid's selection, so calling
            // this method also changes what the user sees as selected.
            if (List.Selected.Rows.Count == 0 && List.ActiveRow != null)
            {
                List.Selected.Rows.Add(List.ActiveRow);
            }
            // Rows without a bound object are skipped. An empty list comes back when nothing is
            // selected and no row is active.
            return List.Selected.Rows
                    .Cast<UltraGridRow>()
                    .Where(row => row.ListObject != null)
                    .Select(row => row.ListObject)
                    .ToList();
        }
    }

}
