/*
 * Builds and maintains a grid of calculation controls for a project version: one cell presenter
 * for each visible calculation definition and variant pair. It also keeps a start-all presenter
 * per variant column, one per definition row, and a master presenter that spans every cell.
 * InitView fills the grid from the current definitions and variants, then subscribes to their
 * collection-changed events and to the current-variant event; Dispose unsubscribes. Each add,
 * remove or reset notification becomes incremental add and remove calls that keep cells, their
 * column, row and master back-references, and the views in step. Enablement is then recomputed
 * from counts.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.Plugin.Framework;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Gardavik.NuoGui.Presenters.GuiComponents.CalculationControlPanel
{
    public class CalculationControlPanelPresenter : Presenter<ICalculationControlPanelView>
    {
        /// <summary>
        /// Used only to notify the user when closing is refused because a calculation is still
        /// busy.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CalculationControlPanelPresenter));

        private readonly ProjectVersion _projectVersion;

        /// <summary>
        /// Holds one cell per visible (definition, variant) pair. Lookups by that pair use
        /// SingleOrDefault, which throws on duplicates, so a pair must never be added twice.
        /// </summary>
        private readonly List<CalculationControlPresenter> _calculationControlPresenters = new List<CalculationControlPresenter>();

        /// <summary>
        /// Start-all presenters keyed by variant, at most one per variant. They are created only
        /// while more than one calculation definition exists and are cleared when the count falls
        /// to one or fewer.
        /// </summary>
        private readonly List<StartAllCalculationsControlPresenter> _columnControlPresenters = new List<StartAllCalculationsControlPresenter>();

        /// <summary>
        /// Start-all presenters keyed by calculation definition, at most one per definition. They
        /// exist only while more than one variant exists.
        /// </summary>
        private readonly List<StartAllCalculationsControlPresenter> _rowControlPresenters = new List<StartAllCalculationsControlPresenter>();

        private readonly ModuleCalculationHandler _moduleCalculationHandler;

        private readonly IImageProducerFactory _imageProducerFactory;

        private readonly LicenseProvider _licenseProvider;

        /// <summary>
        /// Assigned in FillView, so it stays null until InitView runs; the unsubscribe path checks
        /// for that.
        /// </summary>
        private IAssociationCollection<Variant> _variants;

        /// <summary>
        /// Only stored and handed to the view; nothing else in this class reads it.
        /// </summary>
        private Variant _currentVariant;

        /// <summary>
        /// Makes Dispose unsubscribe at most once, even if it is called repeatedly.
        /// </summary>
        private bool _disposed;

        private readonly ReadOnlyObservableCollection<CalculationDefinitionBase> _calculationDefinitions;

        private readonly EventAggregator _eventAggregator;

        /// <summary>
        /// Optional factory overrides. When one is null, the matching property getter builds the
        /// real presenter from the constructor dependencies.
        /// </summary>
        private Func<ICalculationControlView, CalculationDefinitionBase, Variant, CalculationControlPresenter> _createCalculationControlPresenterMethod;

        private Func<ICalculationControlView, Variant, StartAllCalculationsControlPresenter> _createColumnControlPresenterMethod;

        private Func<ICalculationControlView, CalculationDefinitionBase, StartAllCalculationsControlPresenter> _createRowControlPresenterMethod;

        private Func<ICalculationControlView, StartAllCalculationsControlPresenter> _createMasterControlPresenterMethod;

        /// <summary>
        /// Lets code in the same assembly replace how cell presenters are built. The getter is
        /// private and falls back to a new CalculationControlPresenter wired with all injected
        /// dependencies when nothing was set.
        /// </summary>
        internal Func<ICalculationControlView, CalculationDefinitionBase, Variant, CalculationControlPresenter> CreateCalculationControlPresenterMethod
        {
            private get
            {
                return _createCalculationControlPresenterMethod ?? ((calculationControlView, calculationDefinition, variant) => new CalculationControlPresenter(calculationControlView, calculationDefinition, variant, _licenseProvider, _eventAggregator, _projectVersion, _moduleCalculationHandler, _imageProducerFactory));
            }
            set
            {
                _createCalculationControlPresenterMethod = value;
            }
        }

        /// <summary>
        /// The fallback uses the variant-only constructor overload, so the presenter it returns
        /// stands for one variant column.
        /// </summary>
        internal Func<ICalculationControlView, Variant, StartAllCalculationsControlPresenter> CreateColumnControlPresenterMethod
        {
            private get
            {
                return _createColumnControlPresenterMethod ?? ((startAllCalculationsControlView, variant) => new StartAllCalculationsControlPresenter(startAllCalculationsControlView, variant, _eventAggregator, _projectVersion, _imageProducerFactory));
            }
            set
            {
                _createColumnControlPresenterMethod = value;
            }
        }

        /// <summary>
        /// The fallback uses the definition-only constructor overload, so the presenter it returns
        /// stands for one calculation row.
        /// </summary>
        internal Func<ICalculationControlView, CalculationDefinitionBase, StartAllCalculationsControlPresenter> CreateRowControlPresenterPresenterMethod
        {
            private get
            {
                return _createRowControlPresenterMethod ?? ((startAllCalculationsControlView, calculationDefinitionBase) => new StartAllCalculationsControlPresenter(startAllCalculationsControlView, calculationDefinitionBase, _eventAggregator, _projectVersion, _imageProducerFactory));
            }
            set
            {
                _createRowControlPresenterMethod = value;
            }
        }

        /// <summary>
        /// The fallback uses the overload with neither variant nor definition, giving the presenter
        /// that spans the whole grid.
        /// </summary>
        internal Func<ICalculationControlView, StartAllCalculationsControlPresenter> CreateMasterControlPresenterMethod
        {
            private get
            {
                return _createMasterControlPresenterMethod ?? (startAllCalculationsControlView => new StartAllCalculationsControlPresenter(startAllCalculationsControlView, _eventAggregator, _projectVersion, _imageProducerFactory));
            }
            set
            {
                _createMasterControlPresenterMethod = value;
            }
        }

        /// <summary>
        /// Set only as the last step of InitView, so a failed fill leaves it false.
        /// </summary>
        private bool IsViewInitialized { get; set; }

        /// <summary>
        /// True when any cell reports busy. With no cells, Any returns false.
        /// </summary>
        public virtual bool IsCalculationRunning => _calculationControlPresenters.Any((CalculationControlPresenter ccp) => ccp.CalculationIsBusy);

        /// <summary>
        /// Created in FillView before any cell, so cells added later attach to it.
        /// EnableCalculationControls dereferences it without a null check, which means enablement
        /// must not run before InitView.
        /// </summary>
        protected virtual StartAllCalculationsControlPresenter MasterPresenter { get; set; }

        /// <summary>
        /// Only stores dependencies; nothing is read or subscribed here, so the collections may
        /// still change freely before InitView.
        /// </summary>
        public CalculationControlPanelPresenter(ICalculationControlPanelView view, LicenseProvider licenseProvider, ReadOnlyObservableCollection<CalculationDefinitionBase> calculationDefinitions, EventAggregator eventAggregator, ProjectVersion projectVersion, ModuleCalculationHandler moduleCalculationHandler, IImageProducerFactory imageProducerFactory)
            : base(view)
        {
            _licenseProvider = licenseProvider;
            _calculationDefinitions = calculationDefinitions;
            _eventAggregator = eventAggregator;
            _projectVersion = projectVersion;
            _moduleCalculationHandler = moduleCalculationHandler;
            _imageProducerFactory = imageProducerFactory;
        }

        /// <summary>
        /// Unsubscribing happens only on the managed path (disposing true) and only once, guarded
        /// by _disposed. The base Dispose is still called on every invocation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalInstanceEvents();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Throws on a second call, because a repeat would add a second master view and duplicate
        /// every cell, breaking the single-cell-per-pair rule.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();
            if (IsViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }
            // The grid is filled before subscribing, so a change raised during filling is not
            // handled twice. The flag is set last.
            FillView();
            SubscribeToExternalInstanceEvents();
            IsViewInitialized = true;
        }

        private void FillView()
        {
            // Must be assigned first, because AddCalculation reads _variants.Count to decide
            // whether row presenters are needed.
            _variants = _projectVersion.Variants;
            // The master is created before the cells, so each new cell is attached to it and gets
            // its MasterPresenter back-reference.
            AddMasterControlPresenterAndView();
            AddCalculationControls();
            // Clears and re-adds every cell, so the master ends up holding each cell exactly once
            // whatever was attached during filling.
            LinkMasterPresenterToControls();
            SetCurrentVariant(_projectVersion.CurrentVariant);
            // Runs last, after all cells and start-all presenters exist, so every presenter
            // receives its state.
            EnableCalculationControls();
        }

        private void SubscribeToExternalInstanceEvents()
        {
            // The casts are needed because ReadOnlyObservableCollection exposes CollectionChanged
            // only through INotifyCollectionChanged. For _variants, the cast throws
            // InvalidCastException if the collection does not implement that interface.
            _eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(HandleCurrentVariantChangedEvent);
            ((INotifyCollectionChanged)_calculationDefinitions).CollectionChanged += CalculationDefinitionsOnCollectionChanged;
            ((INotifyCollectionChanged)_variants).CollectionChanged += VariantsOnCollectionChanged;
        }

        private void UnsubscribeFromExternalInstanceEvents()
        {
            // Each step is null-guarded because Dispose can run before InitView, when _variants is
            // still null.
            _eventAggregator?.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(HandleCurrentVariantChangedEvent);
            if (_calculationDefinitions != null)
            {
                ((INotifyCollectionChanged)_calculationDefinitions).CollectionChanged -= CalculationDefinitionsOnCollectionChanged;
            }
            if (_variants != null)
            {
                ((INotifyCollectionChanged)_variants).CollectionChanged -= VariantsOnCollectionChanged;
            }
        }

        /// <summary>
        /// Each membership change updates the grid first and then recomputes enablement, because
        /// the enable rules depend on the new counts.
        /// </summary>
        private void CalculationDefinitionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddCalculations(e.NewItems.Cast<CalculationDefinitionBase>().ToArray());
                    EnableCalculationControls();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveCalculationDefinitions(e.OldItems.Cast<CalculationDefinitionBase>().ToArray());
                    EnableCalculationControls();
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ResetCalculations();
                    EnableCalculationControls();
                    break;
                // A move changes no membership, so no control is added or removed.
                case NotifyCollectionChangedAction.Move:
                    break;
                // Any other action, including Replace, throws rather than leaving the grid out of
                // step.
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        private void VariantsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    AddVariants(e.NewItems.Cast<Variant>().ToArray());
                    EnableCalculationControls();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveVariants(e.OldItems.Cast<Variant>().ToArray());
                    EnableCalculationControls();
                    break;
                case NotifyCollectionChangedAction.Reset:
                    ResetVariants();
                    EnableCalculationControls();
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, e.Action));
            }
        }

        /// <summary>
        /// The master is enabled only with at least two cells; for a single cell it would duplicate
        /// that cell's own button.
        /// </summary>
        private bool MasterControlShouldBeEnabled()
        {
            return _calculationControlPresenters.Count > 1;
        }

        /// <summary>
        /// Row presenters start every variant of one definition, so they are enabled only with two
        /// or more variants.
        /// </summary>
        private bool RowControlShouldBeEnabled()
        {
            return _variants.Count > 1;
        }

        /// <summary>
        /// This counts every definition, including invisible ones that have no cells.
        /// </summary>
        private bool ColumnControlShouldBeEnabled()
        {
            return _calculationDefinitions.Count > 1;
        }

        private static bool IsVisible(CalculationDefinitionBase calculationDefinition)
        {
            // Reads VisibleAttribute from the runtime type, including inherited attributes. A type
            // without the attribute counts as visible; only an explicit Visible of false hides it.
            VisibleAttribute visibleAttribute = IntrospectionExtensions.GetTypeInfo(((object)calculationDefinition).GetType()).GetCustomAttribute<VisibleAttribute>(inherit: true);
            return visibleAttribute == null || visibleAttribute.Visible;
        }

        /// <summary>
        /// Cells are always enabled. The start-all presenters follow the count rules, recomputed on
        /// each call.
        /// </summary>
        private void EnableCalculationControls()
        {
            foreach (CalculationControlPresenter calculationControlPresenter in _calculationControlPresenters)
            {
                calculationControlPresenter.ViewIsEnabled = true;
            }
            foreach (StartAllCalculationsControlPresenter columnControlPresenter in _columnControlPresenters)
            {
                columnControlPresenter.ViewIsEnabled = ColumnControlShouldBeEnabled();
            }
            foreach (StartAllCalculationsControlPresenter rowControlPresenter in _rowControlPresenters)
            {
                rowControlPresenter.ViewIsEnabled = RowControlShouldBeEnabled();
            }
            MasterPresenter.ViewIsEnabled = MasterControlShouldBeEnabled();
        }

        /// <summary>
        /// Each new definition gets cells for every current variant.
        /// </summary>
        private void AddCalculations(IEnumerable<CalculationDefinitionBase> calculations)
        {
            foreach (CalculationDefinitionBase calculation in calculations)
            {
                AddCalculation(calculation, _variants);
            }
        }

        private void AddCalculationControls()
        {
            foreach (CalculationDefinitionBase calculationDefinition in _calculationDefinitions)
            {
                AddCalculation(calculationDefinition, _variants);
            }
        }

        /// <summary>
        /// Invisible definitions get no cells, no row and no columns. For two definitions and three
        /// variants this yields six cells, three column presenters and two row presenters.
        /// </summary>
        private void AddCalculation(CalculationDefinitionBase calculationDefinition, IEnumerable<Variant> variants)
        {
            if (!IsVisible(calculationDefinition))
            {
                return;
            }
            foreach (Variant variant in variants)
            {
                AddCalculationControlPresenterAndView(calculationDefinition, variant);
                // The column presenter is ensured after the cell is created, so a newly created
                // column picks up this cell along with existing cells of that variant.
                if (_calculationDefinitions.Count > 1)
                {
                    TryAddColumnControlPresenter(variant);
                }
            }
            // The whole variant set is tested, not just the variants passed in. Example: with one
            // variant v1, adding v2 passes only [v2]; _variants.Count is now 2, so a row presenter
            // is created and links both (def, v1) and (def, v2).
            if (_variants.Count > 1)
            {
                TryAddRowControlPresenter(calculationDefinition);
            }
        }

        /// <summary>
        /// Iterates a copy, because each removal mutates _columnControlPresenters and would
        /// otherwise break the enumeration.
        /// </summary>
        private void ClearColumnControlPresenters()
        {
            foreach (StartAllCalculationsControlPresenter item in _columnControlPresenters.ToArray())
            {
                RemoveColumnControlPresenterAndView(item.Variant);
            }
        }

        /// <summary>
        /// Iterates a copy for the same reason: each removal mutates _rowControlPresenters.
        /// </summary>
        private void ClearRowControlPresenters()
        {
            foreach (StartAllCalculationsControlPresenter item in _rowControlPresenters.ToArray())
            {
                RemoveRowControlPresenterAndView(item.CalculationDefinition);
            }
        }

        private void RemoveCalculationDefinitions(IEnumerable<CalculationDefinitionBase> calculations)
        {
            foreach (CalculationDefinitionBase calculation in calculations)
            {
                RemoveCalculationDefinitionFromView(calculation);
            }
        }

        /// <summary>
        /// Invisible definitions never got controls, so there is nothing to remove for them.
        /// </summary>
        private void RemoveCalculationDefinitionFromView(CalculationDefinitionBase calculationDefinition)
        {
            if (IsVisible(calculationDefinition))
            {
                // The row is removed first, so the later per-cell removal finds no row presenter
                // to detach from.
                RemoveRowControlPresenterAndView(calculationDefinition);
                foreach (Variant variant in (IEnumerable<Variant>)_variants)
                {
                    RemoveCalculationControlPresenterAndView(calculationDefinition, variant);
                }
                // The definitions collection is read as it stands now. Example: going from two
                // definitions to one makes the count 1, so every column presenter is removed.
                if (_calculationDefinitions.Count <= 1)
                {
                    ClearColumnControlPresenters();
                }
            }
        }

        /// <summary>
        /// Definitions without a cell for the variant, such as invisible ones, are skipped by the
        /// null check in RemoveCalculationControlPresenterAndView.
        /// </summary>
        private void RemoveAllControlsOfVariantFromView(IEnumerable<Variant> variants)
        {
            foreach (Variant variant in variants)
            {
                RemoveColumnControlPresenterAndView(variant);
                foreach (CalculationDefinitionBase calculationDefinition in _calculationDefinitions)
                {
                    RemoveCalculationControlPresenterAndView(calculationDefinition, variant);
                }
            }
        }

        /// <summary>
        /// Ensures at most one column presenter per variant, which the SingleOrDefault lookup in
        /// AddCalculationControlPresenterAndView relies on.
        /// </summary>
        private void TryAddColumnControlPresenter(Variant variant)
        {
            if (!_columnControlPresenters.Any((StartAllCalculationsControlPresenter p) => p.Variant == variant))
            {
                AddColumnControlPresenterAndView(variant);
            }
        }

        /// <summary>
        /// Ensures at most one row presenter per definition, for the same lookup reason.
        /// </summary>
        private void TryAddRowControlPresenter(CalculationDefinitionBase calculationDefinition)
        {
            if (!_rowControlPresenters.Any((StartAllCalculationsControlPresenter p) => p.CalculationDefinition == calculationDefinition))
            {
                AddRowControlPresenterAndView(calculationDefinition);
            }
        }

        /// <summary>
        /// The view creates the cell view first. The presenter is then built through the factory,
        /// initialised and registered.
        /// </summary>
        private void AddCalculationControlPresenterAndView(CalculationDefinitionBase calculationDefinition, Variant variant)
        {
            ICalculationControlView calculationControlView = base.View.AddCalculationControlView(calculationDefinition, variant);
            CalculationControlPresenter calculationControlPresenter = CreateCalculationControlPresenterMethod(calculationControlView, calculationDefinition, variant);
            calculationControlPresenter.InitView();
            _calculationControlPresenters.Add(calculationControlPresenter);
            // Attaches the cell to an existing column, row and master, and records each as a
            // back-reference. A missing column or row leaves the back-reference null until one is
            // created later.
            StartAllCalculationsControlPresenter startAllCalculationsControlPresenter = _columnControlPresenters.SingleOrDefault((StartAllCalculationsControlPresenter p) => p.Variant == variant);
            if (startAllCalculationsControlPresenter != null)
            {
                startAllCalculationsControlPresenter.AddCalculationControlPresenter(calculationControlPresenter);
            }
            calculationControlPresenter.ColumnPresenter = startAllCalculationsControlPresenter;
            StartAllCalculationsControlPresenter startAllCalculationsControlPresenter2 = _rowControlPresenters.SingleOrDefault((StartAllCalculationsControlPresenter p) => p.CalculationDefinition == calculationDefinition);
            if (startAllCalculationsControlPresenter2 != null)
            {
                startAllCalculationsControlPresenter2.AddCalculationControlPresenter(calculationControlPresenter);
            }
            calculationControlPresenter.RowPresenter = startAllCalculationsControlPresenter2;
            MasterPresenter?.AddCalculationControlPresenter(calculationControlPresenter);
            calculationControlPresenter.MasterPresenter = MasterPresenter;
        }

        /// <summary>
        /// No-op when no cell exists for the pair. Otherwise the cell's view is removed, and the
        /// cell is detached from the list and from its column, row and master aggregates.
        /// </summary>
        private void RemoveCalculationControlPresenterAndView(CalculationDefinitionBase calculationDefinition, Variant variant)
        {
            CalculationControlPresenter calculationControlPresenter = GetCalculationControlPresenter(calculationDefinition, variant);
            if (calculationControlPresenter != null)
            {
                base.View.RemoveCalculationControlView(calculationDefinition, variant);
                _calculationControlPresenters.Remove(calculationControlPresenter);
                StartAllCalculationsControlPresenter columnControlPresenter = GetColumnControlPresenter(variant);
                StartAllCalculationsControlPresenter rowControlPresenter = GetRowControlPresenter(calculationDefinition);
                columnControlPresenter?.RemoveCalculationControlPresenter(calculationControlPresenter);
                rowControlPresenter?.RemoveCalculationControlPresenter(calculationControlPresenter);
                MasterPresenter?.RemoveCalculationControlPresenter(calculationControlPresenter);
            }
        }

        /// <summary>
        /// Existing cells of the definition are attached and back-referenced before the row
        /// presenter's InitView, then it is registered.
        /// </summary>
        private void AddRowControlPresenterAndView(CalculationDefinitionBase calculationDefinition)
        {
            ICalculationControlView rowView = base.View.AddRowControlView(calculationDefinition);
            StartAllCalculationsControlPresenter startAllCalculationsControlPresenter = CreateRowControlPresenterPresenterMethod(rowView, calculationDefinition);
            foreach (CalculationControlPresenter item in _calculationControlPresenters.Where((CalculationControlPresenter presenter) => presenter.CalculationDefinition == calculationDefinition))
            {
                startAllCalculationsControlPresenter.AddCalculationControlPresenter(item);
                item.RowPresenter = startAllCalculationsControlPresenter;
            }
            startAllCalculationsControlPresenter.InitView();
            _rowControlPresenters.Add(startAllCalculationsControlPresenter);
        }

        private void RemoveRowControlPresenterAndView(CalculationDefinitionBase calculationDefinition)
        {
            StartAllCalculationsControlPresenter rowPresenter = GetRowControlPresenter(calculationDefinition);
            if (rowPresenter != null)
            {
                // The casts to object make this a reference comparison, so only cells pointing at
                // this exact presenter are detached.
                foreach (CalculationControlPresenter item in _calculationControlPresenters.Where((CalculationControlPresenter presenter) => (object)presenter.RowPresenter == rowPresenter))
                {
                    item.RowPresenter = null;
                }
                base.View.RemoveRowControlView(calculationDefinition);
                _rowControlPresenters.Remove(rowPresenter);
            }
        }

        /// <summary>
        /// Mirrors the row case: cells of the variant are attached and back-referenced before
        /// InitView and registration.
        /// </summary>
        private void AddColumnControlPresenterAndView(Variant variant)
        {
            ICalculationControlView columnView = base.View.AddColumnControlView(variant);
            StartAllCalculationsControlPresenter startAllCalculationsControlPresenter = CreateColumnControlPresenterMethod(columnView, variant);
            foreach (CalculationControlPresenter item in _calculationControlPresenters.Where((CalculationControlPresenter presenter) => presenter.Variant == variant))
            {
                startAllCalculationsControlPresenter.AddCalculationControlPresenter(item);
                item.ColumnPresenter = startAllCalculationsControlPresenter;
            }
            startAllCalculationsControlPresenter.InitView();
            _columnControlPresenters.Add(startAllCalculationsControlPresenter);
        }

        private void RemoveColumnControlPresenterAndView(Variant variant)
        {
            StartAllCalculationsControlPresenter columnPresenter = GetColumnControlPresenter(variant);
            if (columnPresenter != null)
            {
                // Reference comparison again: only cells pointing at this exact column presenter
                // lose their back-reference.
                foreach (CalculationControlPresenter item in _calculationControlPresenters.Where((CalculationControlPresenter presenter) => (object)presenter.ColumnPresenter == columnPresenter))
                {
                    item.ColumnPresenter = null;
                }
                base.View.RemoveColumnControlView(variant);
                _columnControlPresenters.Remove(columnPresenter);
            }
        }

        /// <summary>
        /// MasterPresenter is assigned only after InitView has completed.
        /// </summary>
        private void AddMasterControlPresenterAndView()
        {
            ICalculationControlView masterView = base.View.AddMasterView();
            StartAllCalculationsControlPresenter masterPresenter = CreateMasterControlPresenterMethod.Invoke(masterView);
            masterPresenter.InitView();
            MasterPresenter = masterPresenter;
        }

        private void LinkMasterPresenterToControls()
        {
            // Rebuilds the master's list from the current cells. The reset paths call this to
            // resynchronise after their removals and additions.
            MasterPresenter.CalculationControlPresenters.Clear();
            foreach (CalculationControlPresenter calculationControlPresenter in _calculationControlPresenters)
            {
                MasterPresenter.AddCalculationControlPresenter(calculationControlPresenter);
            }
        }

        private CalculationControlPresenter GetCalculationControlPresenter(CalculationDefinitionBase calculationDefinition, Variant variant)
        {
            // Throws if two cells share the pair, and returns null when none exists.
            return _calculationControlPresenters.SingleOrDefault((CalculationControlPresenter p) => p.CalculationDefinition == calculationDefinition && p.Variant == variant);
        }

        private StartAllCalculationsControlPresenter GetColumnControlPresenter(Variant variant)
        {
            // Returns null when the variant has no column presenter, for example while only one
            // definition exists.
            return _columnControlPresenters.FirstOrDefault((StartAllCalculationsControlPresenter p) => p.Variant == variant);
        }

        /// <summary>
        /// Returns null when the definition has no row presenter, for example while only one
        /// variant exists.
        /// </summary>
        private StartAllCalculationsControlPresenter GetRowControlPresenter(CalculationDefinitionBase calculationDefinition)
        {
            return _rowControlPresenters.FirstOrDefault((StartAllCalculationsControlPresenter p) => p.CalculationDefinition == calculationDefinition);
        }

        /// <summary>
        /// Only the new variants are passed on, so existing cells are not duplicated.
        /// </summary>
        private void AddVariants(IList<Variant> variants)
        {
            foreach (CalculationDefinitionBase calculationDefinition in _calculationDefinitions)
            {
                AddCalculation(calculationDefinition, variants);
            }
        }

        private void RemoveVariants(IEnumerable<Variant> variants)
        {
            RemoveAllControlsOfVariantFromView(variants);
            // Once one variant or fewer remains, row presenters have nothing to group, so all of
            // them are removed.
            if (_variants.Count <= 1)
            {
                ClearRowControlPresenters();
            }
        }

        /// <summary>
        /// Enablement is recomputed after the new current variant is pushed to the view.
        /// </summary>
        private void HandleCurrentVariantChangedEvent(VariantChange variantChange)
        {
            SetCurrentVariant(variantChange.NewVariant);
            EnableCalculationControls();
        }

        private void SetCurrentVariant(Variant variant)
        {
            _currentVariant = variant;
            base.View.SetCurrentVariant(_currentVariant);
        }

        /// <summary>
        /// A reset carries no item lists, so the change is derived by comparing cell variants with
        /// the collection. Example: cells for {A, B} and collection {B, C} remove A and add C. The
        /// master list is then rebuilt.
        /// </summary>
        private void ResetVariants()
        {
            Variant[] array = (from x in _calculationControlPresenters.Select((CalculationControlPresenter x) => x.Variant).Distinct()
                               select x).ToArray();
            Variant[] variants = array.Except(_variants).ToArray();
            List<Variant> variants2 = _variants.Except(array).ToList();
            RemoveVariants(variants);
            AddVariants(variants2);
            LinkMasterPresenterToControls();
        }

        /// <summary>
        /// Same diff for definitions. Invisible definitions never have cells, so they land in the
        /// add list each time and AddCalculation skips them again.
        /// </summary>
        private void ResetCalculations()
        {
            CalculationDefinitionBase[] array = (from x in _calculationControlPresenters.Select((CalculationControlPresenter x) => x.CalculationDefinition).Distinct()
                                                 select x).ToArray();
            CalculationDefinitionBase[] source = array.Except(_calculationDefinitions).ToArray();
            List<CalculationDefinitionBase> calculations = _calculationDefinitions.Except(array).ToList();
            RemoveCalculationDefinitions(source);
            AddCalculations(calculations);
            LinkMasterPresenterToControls();
        }

        /// <summary>
        /// Refuses to close while any cell is busy, reporting ErrorKey.CalculationsCanNotBeStopped
        /// through the logger before returning false.
        /// </summary>
        public bool IsClosingViewAllowed()
        {
            if (!IsCalculationRunning)
            {
                return true;
            }
            Logger.NotifyUserFormat(ErrorKey.CalculationsCanNotBeStopped);
            return false;
        }
    }
}
