/*
 * Lays out a grid of calculation cells with one row per calculation definition and one column per
 * variant, and keeps two lists whose positions give each definition's row and each variant's
 * column. Row 0 holds variant names, column 0 holds calculation captions, and row 1 is a start-all
 * row inserted on demand. So a definition at list position p sits in row p + 2, and a variant at
 * position q sits in column q + 1. The Add methods create any missing row, column or start-all row
 * and place a new cell control. The Remove methods dispose a cell and then drop any row or column
 * left without cell controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.CalculationControlPanel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel
{
    public partial class CalculationControlPanelUserControl : UserControlBase,
        ICalculationControlPanelView
    {
        /// <summary>
        /// The variant whose header is shown bold; set only by SetCurrentVariant.
        /// </summary>
        private Variant _currentVariant;

        /// <summary>
        /// Row of the start-all controls, just below the header row; AddRowControlView and
        /// RemoveRowControlView also use this value as column index 1.
        /// </summary>
        private const int StartAllCalculationsRowIndex = 1;

        /// <summary>
        /// Definitions in row order; a definition's row is derived from its position here, so
        /// entries must be added and removed together with grid rows.
        /// </summary>
        private readonly List<CalculationDefinitionBase> _calculationList =
            new List<CalculationDefinitionBase>();

        /// <summary>
        /// Variants in column order; position q maps to column q + 1, so entries must change
        /// together with grid columns.
        /// </summary>
        private readonly List<Variant> _variantList =
            new List<Variant>();

        public CalculationControlPanelUserControl()
        {
            InitializeComponent();

            tableLayoutPanelCalculations.MinimumSize =
                new Size(100, 0);

            InitializeLegendLayout();

            // Services are resolved and the presenter is created only outside the designer, so at
            // design time the control has no presenter.
            if (!OperationInfoBase.IsInDesignMode)
            {
                LicenseProvider licenseProvider =
                    ServiceLocator
                        .Container
                        .Resolve<LicenseProvider>();

                CalculationDefinitionFilter calculationDefinitionFilter =
                    ServiceLocator
                        .Container
                        .Resolve<CalculationDefinitionFilter>();

                EventAggregator eventAggregator =
                    ServiceLocator
                        .Container
                        .Resolve<EventAggregator>();

                IProjectManager projectManager =
                    ServiceLocator
                        .Container
                        .Resolve<IProjectManager>();

                ModuleCalculationHandler moduleCalculationHandler =
                    ServiceLocator
                        .Container
                        .Resolve<ModuleCalculationHandler>();

                IImageProducerFactory imageProducerFactory =
                    ServiceLocator
                        .Container
                        .Resolve<IImageProducerFactory>();

                // The presenter gets this control as its view, along with the resolved services,
                // the filtered definitions and the current project version.
                base.Presenter =
                    new CalculationControlPanelPresenter(
                        this,
                        licenseProvider,
                        calculationDefinitionFilter.Definitions,
                        eventAggregator,
                        projectManager.CurrentProjectVersion,
                        moduleCalculationHandler,
                        imageProducerFactory);
            }

            Text = Resources.CalculationControlPanelUserControl_Title;
        }

        private void InitializeLegendLayout()
        {
            // The legend starts hidden, and nothing in this class shows it again.
            ultraPanelLegend.Visible = false;

            // Each legend label takes the matching state color defined on CalculationControlBase,
            // the base of the cell controls.
            ultraLabelLegendUndefined.Appearance.ForeColor =
                CalculationControlBase.UndefinedColor;

            ultraLabelLegendStarted.Appearance.ForeColor =
                CalculationControlBase.StartedColor;

            ultraLabelLegendSuccess.Appearance.ForeColor =
                CalculationControlBase.SuccessColor;

            ultraLabelLegendError.Appearance.ForeColor =
                CalculationControlBase.ErrorColor;
        }

        /// <summary>
        /// Hides the base Presenter with a typed cast of whatever the base holds, which the
        /// constructor sets only outside design mode.
        /// </summary>
        public new CalculationControlPanelPresenter Presenter
        {
            get { return (CalculationControlPanelPresenter)base.Presenter; }
        }

        /// <summary>
        /// Moves the bold header from the previous current variant to the given one. A variant
        /// without a column gets no bold header but still becomes current.
        /// </summary>
        public void SetCurrentVariant(Variant variant)
        {
            if (_currentVariant != null)
            {
                SetColumnEnabled(_currentVariant, false);
                _currentVariant = null;
            }

            SetColumnEnabled(variant, true);
            _currentVariant = variant;
        }

        /// <summary>
        /// Adds a variant's start-all control, first creating the start-all row and the variant's
        /// column if either is missing. For example, the first variant gets row 1 inserted and
        /// column 1 appended, and its control goes to column 1, row 1. Layout is suspended around
        /// these steps, so the grid lays out once at the end.
        /// </summary>
        public ICalculationControlView AddColumnControlView(
            Variant variant)
        {
            tableLayoutPanelCalculations.SuspendLayout();

            if (StartAllCalculationsRowIsEmpty())
            {
                AddStartAllCalculationsRow();
            }

            int variantColumnIndex;
            if (!TryGetVariantColumnIndex(variant, out variantColumnIndex))
            {
                variantColumnIndex = AddVariantColumn(variant);
            }

            // Add calculation control
            StartAllCalculationsControlUserControl startAllCalculationsControl =
                AddStartAllCalculationsControl(variantColumnIndex);

            tableLayoutPanelCalculations.ResumeLayout();

            return startAllCalculationsControl;
        }

        /// <summary>
        /// Adds a start-all control for one definition in column 1 of that definition's row,
        /// creating the row if needed. This method does not insert the start-all row, and the
        /// derived row p + 2 matches the grid only once that row is present.
        /// </summary>
        public ICalculationControlView AddRowControlView(
            CalculationDefinitionBase calculationDefinition)
        {
            tableLayoutPanelCalculations.SuspendLayout();

            int calculationRowIndex;
            if (!TryGetCalculationRowIndex(
                calculationDefinition, out calculationRowIndex))
            {
                calculationRowIndex = AddCalculationRow(
                    calculationDefinition);
            }

            // Add calculation control
            StartAllCalculationsControlUserControl startAllCalculationsControl =
                AddStartAllCalculationsControl(
                    StartAllCalculationsRowIndex,
                    calculationRowIndex);

            tableLayoutPanelCalculations.ResumeLayout();

            return startAllCalculationsControl;
        }

        /// <summary>
        /// Always appends a new column captioned as the master column, then puts a start-all
        /// control at column 1, row 1. The new Variant instance is held only in _variantList.
        /// </summary>
        public ICalculationControlView AddMasterView()
        {
            tableLayoutPanelCalculations.SuspendLayout();

            if (StartAllCalculationsRowIsEmpty())
            {
                AddStartAllCalculationsRow();
            }
            AddVariantColumn(new Variant(Resources.CalculationControlPanelUserControl_MasterColumnCaption));

            // Add calculation control
            StartAllCalculationsControlUserControl startAllCalculationsControl =
                AddStartAllCalculationsControl(1, 1);

            tableLayoutPanelCalculations.ResumeLayout();

            return startAllCalculationsControl;
        }

        /// <summary>
        /// Places one cell where a definition's row and a variant's column cross, adding the row or
        /// column if missing. Example: with definitions [A, B] and variants [V1], a call for (B,
        /// V2) finds B in row 3, appends V2 as column 2, and puts the new cell at column 2, row 3.
        /// </summary>
        public ICalculationControlView AddCalculationControlView(
            CalculationDefinitionBase calculationDefinition,
            Variant variant)
        {
            tableLayoutPanelCalculations.SuspendLayout();

            int calculationRowIndex;
            if (!TryGetCalculationRowIndex(calculationDefinition, out calculationRowIndex))
            {
                calculationRowIndex = AddCalculationRow(calculationDefinition);
            }

            int variantColumnIndex;
            if (!TryGetVariantColumnIndex(variant, out variantColumnIndex))
            {
                variantColumnIndex = AddVariantColumn(variant);
            }

            // Add calculation control
            CalculationControlUserControl calculationControl =
                AddCalculationControl(variantColumnIndex, calculationRowIndex);

            tableLayoutPanelCalculations.ResumeLayout();

            return calculationControl;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an unknown definition or variant before removing
        /// anything. Otherwise it removes the cell, then removes its row and its column if no cell
        /// controls remain in them.
        /// </summary>
        public void RemoveCalculationControlView(
            CalculationDefinitionBase calculationDefinition,
            Variant variant)
        {
            int calculationRowIndex;
            if (!TryGetCalculationRowIndex(
                calculationDefinition, out calculationRowIndex))
            {
                throw new ArgumentOutOfRangeException("calculationDefinition");
            }

            int variantColumnIndex;
            if (!TryGetVariantColumnIndex(variant,
                out variantColumnIndex))
            {
                throw new ArgumentOutOfRangeException("variant");
            }

            RemoveCalculationControl(variantColumnIndex, calculationRowIndex);

            // Only ICalculationControlView instances count here, so the caption label in column 0
            // does not keep the row alive.
            if (CalculationRowIsEmpty(calculationRowIndex))
            {
                RemoveCalculationRow(calculationDefinition, calculationRowIndex);
            }

            if (VariantColumnIsEmpty(variantColumnIndex))
            {
                RemoveVariantColumn(variant, variantColumnIndex);
            }
        }

        /// <summary>
        /// Removes a variant's start-all control from row 1, then its column if that column is now
        /// empty. The start-all row is removed once no start-all control is left in it.
        /// </summary>
        public void RemoveColumnControlView(Variant variant)
        {
            int variantColumnIndex;
            if (!TryGetVariantColumnIndex(variant,
                out variantColumnIndex))
            {
                throw new ArgumentOutOfRangeException("variant");
            }

            RemoveCalculationControl(variantColumnIndex, StartAllCalculationsRowIndex);

            if (VariantColumnIsEmpty(variantColumnIndex))
            {
                RemoveVariantColumn(variant, variantColumnIndex);
            }

            if (StartAllCalculationsRowIsEmpty())
            {
                RemoveStartAllCalculationsRow();
            }
        }

        public void RemoveRowControlView(CalculationDefinitionBase calculationDefinition)
        {
            int calculationRowIndex;
            if (!TryGetCalculationRowIndex(calculationDefinition,
                out calculationRowIndex))
            {
                throw new ArgumentOutOfRangeException("calculationDefinition");
            }

            // Arguments are column first, then row; the constant stands for column 1, where
            // AddRowControlView placed the control.
            RemoveCalculationControl(StartAllCalculationsRowIndex, calculationRowIndex);

            if (CalculationRowIsEmpty(calculationRowIndex))
            {
                RemoveCalculationRow(calculationDefinition, calculationRowIndex);
            }
        }

        private bool CalculationRowIsEmpty(int rowIndex)
        {
            return !tableLayoutPanelCalculations.GetControlsInRow(rowIndex)
                .OfType<ICalculationControlView>()
                .Any();
        }

        /// <summary>
        /// Checks only for a StartAllCalculationsControlUserControl in row 1. Before the start-all
        /// row is inserted, row 1 belongs to the first calculation, or is unused.
        /// </summary>
        private bool StartAllCalculationsRowIsEmpty()
        {
            return !tableLayoutPanelCalculations.GetControlsInRow(StartAllCalculationsRowIndex)
                .OfType<StartAllCalculationsControlUserControl>().Any();
        }

        /// <summary>
        /// Removing the list entry lowers the derived row of every later definition by one. The
        /// grid rows below must move up the same way, or later lookups would point at the wrong
        /// row.
        /// </summary>
        private void RemoveCalculationRow(CalculationDefinitionBase calculationDefinition, int rowIndex)
        {
            tableLayoutPanelCalculations.RemoveRow(rowIndex);
            _calculationList.Remove(calculationDefinition);
        }

        private void RemoveStartAllCalculationsRow()
        {
            tableLayoutPanelCalculations.RemoveRow(StartAllCalculationsRowIndex);
        }

        private bool VariantColumnIsEmpty(int columnIndex)
        {
            return !tableLayoutPanelCalculations.GetControlsInColumn(columnIndex)
                .OfType<ICalculationControlView>()
                .Any();
        }

        private void RemoveVariantColumn(Variant variant, int columnIndex)
        {
            tableLayoutPanelCalculations.RemoveColumn(columnIndex);
            _variantList.Remove(variant);
        }

        /// <summary>
        /// Appends the definition to _calculationList and adds an auto-sized row with its
        /// left-anchored caption in column 0. Returns the grid index that callers use for the new
        /// cell.
        /// </summary>
        private int AddCalculationRow(CalculationDefinitionBase calculationDefinition)
        {
            _calculationList.Add(calculationDefinition);

            int rowIndex = tableLayoutPanelCalculations.AppendRow(
                SizeType.AutoSize);

            var calculationLabel = new Infragistics.Win.Misc.UltraLabel
            {
                AutoSize = true,
                Text = calculationDefinition.Caption,
                Anchor = AnchorStyles.Left,
            };

            tableLayoutPanelCalculations.Controls.Add(calculationLabel, 0, rowIndex);

            return rowIndex;
        }

        /// <summary>
        /// Inserts the start-all row at index 1: it appends a row, moves every control at row 1 or
        /// lower down by one, then puts the caption at column 0, row 1. Example: calculation rows
        /// at 1 and 2 move to 2 and 3, which matches the p + 2 rule.
        /// </summary>
        private void AddStartAllCalculationsRow()
        {
            tableLayoutPanelCalculations.AppendRow(SizeType.AutoSize);

            // Move everything from this row on one row down
            foreach (Control control in tableLayoutPanelCalculations.Controls)
            {
                int previousRowIndex = tableLayoutPanelCalculations.GetRow(control);
                if (previousRowIndex >= StartAllCalculationsRowIndex)
                {
                    tableLayoutPanelCalculations.SetRow(control, previousRowIndex + 1);
                }
            }

            // Add Start All Calculations label
            var startAllCalculationsLabel = new Infragistics.Win.Misc.UltraLabel
            {
                AutoSize = true,
                Text = Resources.StartAllCalculationsControlUserControl_Title,
                Anchor = AnchorStyles.Left,
            };

            tableLayoutPanelCalculations.Controls.Add(
                startAllCalculationsLabel, 0, StartAllCalculationsRowIndex);
        }

        /// <summary>
        /// Appends the variant to _variantList and adds an auto-sized column with the variant's
        /// name, centred, in row 0.
        /// </summary>
        private int AddVariantColumn(Variant variant)
        {
            _variantList.Add(variant);

            int columnIndex = tableLayoutPanelCalculations.AppendColumn(
                SizeType.AutoSize);

            var variantLabel = new Infragistics.Win.Misc.UltraLabel
            {
                AutoSize = true,
                Text = variant.Name,
                Anchor = AnchorStyles.None,
            };

            tableLayoutPanelCalculations.Controls.Add(variantLabel,
                columnIndex, 0);

            return columnIndex;
        }

        /// <summary>
        /// New cells begin disabled and in the never-started state, as set by the
        /// CalculationControlUserControl constructor.
        /// </summary>
        private CalculationControlUserControl AddCalculationControl(int columnIndex, int rowIndex)
        {
            var calculationControlUserControl = new CalculationControlUserControl();
            tableLayoutPanelCalculations.Controls.Add(
                calculationControlUserControl, columnIndex, rowIndex);
            return calculationControlUserControl;
        }

        private StartAllCalculationsControlUserControl AddStartAllCalculationsControl(int columnIndex)
        {
            StartAllCalculationsControlUserControl startAllCalculationsUserControl =
                new StartAllCalculationsControlUserControl();
            tableLayoutPanelCalculations.Controls.Add(
                startAllCalculationsUserControl, columnIndex, StartAllCalculationsRowIndex);
            return startAllCalculationsUserControl;
        }

        private StartAllCalculationsControlUserControl AddStartAllCalculationsControl(int columnIndex, int rowIndex)
        {
            StartAllCalculationsControlUserControl startAllCalculationsUserControl =
                new StartAllCalculationsControlUserControl();
            tableLayoutPanelCalculations.Controls.Add(
                startAllCalculationsUserControl, columnIndex, rowIndex);
            return startAllCalculationsUserControl;
        }

        /// <summary>
        /// Disposes the control explicitly, because once it is removed from the grid it is no
        /// longer disposed along with its parent.
        /// </summary>
        private void RemoveCalculationControl(int columnIndex, int rowIndex)
        {
            Control control =
                tableLayoutPanelCalculations.GetControlFromPosition(
                    columnIndex, rowIndex);
            tableLayoutPanelCalculations.Controls.Remove(control);
            control.Dispose();
        }

        /// <summary>
        /// Does nothing for a variant without a column. Otherwise the cast holds because row 0 of a
        /// variant column holds the label from AddVariantColumn.
        /// </summary>
        private void SetColumnEnabled(Variant variant, bool isEnabled)
        {
            if (TryGetVariantColumnIndex(variant, out int columnIndex))
            {
                Infragistics.Win.Misc.UltraLabel control =
                    (Infragistics.Win.Misc.UltraLabel)
                        tableLayoutPanelCalculations.GetControlFromPosition(
                            columnIndex, 0);
                control.Appearance.FontData.Bold = isEnabled
                    ? Infragistics.Win.DefaultableBoolean.True
                    : Infragistics.Win.DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// IndexOf gives -1 for an unknown definition, so the index is 1 and the result false.
        /// Position 0 gives row 2, just below the start-all row.
        /// </summary>
        private bool TryGetCalculationRowIndex(
            CalculationDefinitionBase calculationDefinition, out int index)
        {
            index = _calculationList.IndexOf(calculationDefinition) + 2;
            return index > 1;
        }

        /// <summary>
        /// An unknown variant gives 0 and false; position 0 gives column 1, which leaves column 0
        /// for captions.
        /// </summary>
        private bool TryGetVariantColumnIndex(
            Variant variant, out int index)
        {
            index = _variantList.IndexOf(variant) + 1;
            return index > 0;
        }
    }
}
