/*
 * Drives a daily results graph screen by passing changes between the view and a child
 * DailyGraphPresenter, which holds the display settings and the graph data. The constructor first
 * corrects the settings so that the selected room, distribution net and AHU exist in the current
 * or the comparison variant, then creates or takes the child presenter. InitView must run once
 * after construction: it sets export rights, builds the checkbox tree, subscribes to view, license
 * and variant events, and fills the controls only when the basic variant has results. After that,
 * each view edit is copied into the child presenter, and level or variant changes rebuild the
 * checkbox tree from the child's ExtendedLevel.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using VariantChange = Gardavik.Elements.Operations.VariantChange;
using ProjectChange = Gardavik.Elements.Operations.ProjectChange;
using CurrentVariantChangedEvent = Gardavik.Elements.Operations.CurrentVariantChangedEvent;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
using Gardavik.NuoGui.Views.Library.Results;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
  public class ResultsDailyGraphPresenter : Gardavik.Elements.Presenters.Presenter<IResultsDailyGraphView>
  {
    private readonly EventAggregator _eventAggregator;
    private readonly ProjectVersionGroupsFacade _groupsFacade;
    private readonly Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider _licenseProvider;
    private readonly PluginModuleInfoContainer _moduleInfoContainer;
    private readonly ProjectVersionDataFacade _dataFacade;
    /// <summary>
    /// The basic variant whose results are shown; replaced when the current variant changes, and
    /// read by every Get* query.
    /// </summary>
    private Variant _variant;
    private bool _disposed;
    /// <summary>
    /// Guards InitView so it runs only once; a second call throws.
    /// </summary>
    private bool _isViewInitialized;
    private readonly DailyGraphPresenter _dailyGraphPresenter;
    /// <summary>
    /// Null until InitView creates it, which is why Dispose uses a null-conditional call on it.
    /// </summary>
    internal Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView.CheckBoxTreeViewPresenter CheckBoxTreeViewPresenter;

    /// <summary>
    /// Passes a null child presenter so the internal constructor builds one from the view's
    /// DailyGraphView; the internal overload accepts a ready-made DailyGraphPresenter instead.
    /// </summary>
    public ResultsDailyGraphPresenter(
      IResultsDailyGraphView view,
      ProjectVersionDataFacade dataFacade,
      ProjectVersionGroupsFacade groupsFacade,
      EventAggregator eventAggregator,
      PluginModuleInfoContainer moduleInfoContainer,
      Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider licenseProvider,
      DailyGraphDisplaySettings dailyGraphDisplaySettings,
      Variant variant)
      : this(view, dataFacade, groupsFacade, eventAggregator, moduleInfoContainer, licenseProvider, dailyGraphDisplaySettings, variant, (DailyGraphPresenter) null)
    {
      this._eventAggregator = eventAggregator;
      this._moduleInfoContainer = moduleInfoContainer;
      this._licenseProvider = licenseProvider;
    }

    internal ResultsDailyGraphPresenter(
      IResultsDailyGraphView view,
      ProjectVersionDataFacade dataFacade,
      ProjectVersionGroupsFacade groupsFacade,
      EventAggregator eventAggregator,
      PluginModuleInfoContainer moduleInfoContainer,
      Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider licenseProvider,
      DailyGraphDisplaySettings dailyGraphDisplaySettings,
      Variant variant,
      DailyGraphPresenter dailyGraphPresenter)
      : base(view)
    {
      this._dataFacade = dataFacade;
      this._groupsFacade = groupsFacade;
      this._eventAggregator = eventAggregator;
      this._moduleInfoContainer = moduleInfoContainer;
      this._licenseProvider = licenseProvider;
      this._variant = variant;
      // Must run before the child presenter is created so it receives settings whose room, net and
      // AHU are present in the combined lists; View is already set by the base constructor, so the
      // comparison variant can be read here.
      this.CompleteSettings(dailyGraphDisplaySettings);
      this._dailyGraphPresenter = dailyGraphPresenter ?? this.CreateDailyGraphPresenter(dailyGraphDisplaySettings);
    }

    /// <summary>
    /// Mutates the passed settings in place, separately for room, distribution net and AHU: a value
    /// found in the combined list is kept, otherwise the first entry is used, or null when the list
    /// is empty. Example: Room R5 with rooms {R1, R2} becomes R1.
    /// </summary>
    private void CompleteSettings(DailyGraphDisplaySettings dailyGraphDisplaySettings)
    {
      // Materialized once so the Contains check and FirstOrDefault don't each query the data
      // facade again.
      Room[] rooms = this.GetRooms().ToArray<Room>();
      if (!((IEnumerable<Room>) rooms).Contains<Room>(dailyGraphDisplaySettings.Room))
        dailyGraphDisplaySettings.Room = ((IEnumerable<Room>) rooms).FirstOrDefault<Room>();
      Group[] distributionNets = this.GetDistributionNets().ToArray<Group>();
      if (!((IEnumerable<Group>) distributionNets).Contains<Group>(dailyGraphDisplaySettings.DistributionNet))
        dailyGraphDisplaySettings.DistributionNet = ((IEnumerable<Group>) distributionNets).FirstOrDefault<Group>();
      Group[] ahus = this.GetAhus().ToArray<Group>();
      // The early return keeps a valid AHU; only the AHU check is written this way, but the
      // outcome matches the two checks above.
      if (((IEnumerable<Group>) ahus).Contains<Group>(dailyGraphDisplaySettings.Ahu))
        return;
      dailyGraphDisplaySettings.Ahu = ((IEnumerable<Group>) ahus).FirstOrDefault<Group>();
    }

    /// <summary>
    /// The child receives the view's graph control, the facades, the settings, both variants and
    /// this presenter; the graph control's Presenter is set so the control talks to the same
    /// instance.
    /// </summary>
    private DailyGraphPresenter CreateDailyGraphPresenter(
      DailyGraphDisplaySettings dailyGraphDisplaySettings)
    {
      DailyGraphPresenter dailyGraphPresenter = this.CreateChild<DailyGraphPresenter>((object) this.View.DailyGraphView, (object) this._dataFacade, (object) this._groupsFacade, (object) this._moduleInfoContainer, (object) this._licenseProvider, (object) dailyGraphDisplaySettings, (object) this._variant, (object) this.View.ComparisonVariant, (object) this);
      this.View.DailyGraphView.Presenter = dailyGraphPresenter;
      return dailyGraphPresenter;
    }

    /// <summary>
    /// Collects rooms that have detailed room results in either the basic or the comparison
    /// variant, without duplicates, ordered by room number and then by name using
    /// AlphanumericStringComparer. The query is lazy, so each enumeration reads the facade and the
    /// view's comparison variant again.
    /// </summary>
    private IEnumerable<Room> GetRooms()
    {
      AlphanumericStringComparer comparer = new AlphanumericStringComparer();
      return this._dataFacade.GetRooms<DetailedRoomResults>(this._variant).Union<Room>(this._dataFacade.GetRooms<DetailedRoomResults>(this.View.ComparisonVariant)).Distinct<Room>().OrderBy<Room, string>((Func<Room, string>) (x => x.RoomNumber), (IComparer<string>) comparer).ThenBy<Room, string>((Func<Room, string>) (x => ((NamedDomainObject) x).Name), (IComparer<string>) comparer);
    }

    /// <summary>
    /// Unlike GetRooms, no sorting is applied: nets keep the facade's order, basic variant entries
    /// first.
    /// </summary>
    private IEnumerable<Group> GetDistributionNets() => this._dataFacade.GetGroups<DetailedDistributionNetResults>(this._variant).Union<Group>(this._dataFacade.GetGroups<DetailedDistributionNetResults>(this.View.ComparisonVariant)).Distinct<Group>();

    private IEnumerable<Group> GetAhus() => this._dataFacade.GetGroups<DetailedAhuResults>(this._variant).Union<Group>(this._dataFacade.GetGroups<DetailedAhuResults>(this.View.ComparisonVariant)).Distinct<Group>();

    /// <summary>
    /// Order matters: the tree presenter must exist before SetCheckBoxTreeViewNodes uses it, and
    /// InitViewControls must run before InitDisplayControlSettings because the latter may copy the
    /// calendar date the former sets.
    /// </summary>
    public override void InitView()
    {
      this.ValidateNonDisposedState();
      if (this._isViewInitialized)
        throw new InvalidOperationException("This object is already initialized.");
      this.SetExportAllowance();
      this.CreateCheckBoxTreeViewPresenter();
      this.SetCheckBoxTreeViewNodes();
      this.SubscribeToExternalEvents();
      // Without basic variant results the lists and selections are left unfilled, and
      // SetViewAppearance receives false so the view can switch its appearance; EndInitView is
      // still called in both cases.
      bool hasBasicVariantResults = this._dailyGraphPresenter.HasBasicVariantResults();
      if (hasBasicVariantResults)
      {
        this.InitViewControls();
        this.InitDisplayControlSettings();
      }
      this.View.EndInitView();
      this.View.SetViewAppearance(hasBasicVariantResults);
      this._isViewInitialized = true;
    }

    /// <summary>
    /// Event handlers are detached only on an explicit dispose; the base Dispose runs on every
    /// call, including repeated ones.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        if (disposing)
        {
          this.UnsubscribeFromExternalEvents();
          this.CheckBoxTreeViewPresenter?.Dispose();
        }
        this._disposed = true;
      }
      base.Dispose(disposing);
    }

    private void CreateCheckBoxTreeViewPresenter()
    {
      this.CheckBoxTreeViewPresenter = this.CreateChild<Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView.CheckBoxTreeViewPresenter>((object) this.View.CheckBoxTreeView);
      this.CheckBoxTreeViewPresenter.InitView();
    }

    /// <summary>
    /// The result lists show only the keys of the data type dictionaries; the values, which hold
    /// parent types, are used for the tree. The calendar range is taken from the child's minimum
    /// and maximum dates, and a view date already set is kept.
    /// </summary>
    private void InitViewControls()
    {
      this.View.RoomList = this.GetRooms();
      this.View.DistributionNetList = this.GetDistributionNets();
      this.View.AhuList = this.GetAhus();
      this.View.RoomResultList = this._dailyGraphPresenter.GetDailyGraphDataTypesForRoom().Keys;
      this.View.DistributionNetResultList = this._dailyGraphPresenter.GetDailyGraphDataTypesForDistributionNet().Keys;
      this.View.AhuResultList = this._dailyGraphPresenter.GetDailyGraphDataTypesForAhu().Keys;
      DateTime minimumDate = this._dailyGraphPresenter.GetMinimumDate();
      if (!this.View.CalendarDate.HasValue)
        this.View.CalendarDate = new DateTime?(minimumDate);
      this.View.CalendarStartDate = minimumDate;
      this.View.CalendarEndDate = this._dailyGraphPresenter.GetMaximumDate();
    }

    private void InitDisplayControlSettings()
    {
      // ExtendedLevel combines the level and graphics setting in one value; it is split here and
      // rebuilt by ConstructExtendedLevel when either control changes.
      ValueTuple<ResultsDailyGraphLevelType, GraphicsSettingType> valueTuple = DailyGraphDisplaySettings.DeconstructExtendedLevel(this._dailyGraphPresenter.ExtendedLevel);
      this.View.Level = valueTuple.Item1;
      this.View.GraphicsSetting = valueTuple.Item2;
      this.View.Room = this._dailyGraphPresenter.Room;
      this.View.DistributionNet = this._dailyGraphPresenter.DistributionNet;
      this.View.Ahu = this._dailyGraphPresenter.Ahu;
      // A stored date wins and is pushed to the view; with none stored, the view's date, which
      // InitViewControls set to the minimum date if it was empty, is written back to the child so
      // both agree.
      if (this._dailyGraphPresenter.CalendarDate.HasValue)
        this.View.CalendarDate = new DateTime?(this._dailyGraphPresenter.CalendarDate.Value);
      else
        this._dailyGraphPresenter.CalendarDate = this.View.CalendarDate;
      this.View.Period = this._dailyGraphPresenter.Period;
      // None means no stored choice, so the outside temperature is shown by default. The same applies to nets
      // and AHUs below.
      this.View.RoomResultSelected = this._dailyGraphPresenter.RoomResultSelected != ResultsDailyGraphDataType.None ? this._dailyGraphPresenter.RoomResultSelected : ResultsDailyGraphDataType.OutsideTemperature;
      this.View.DistributionNetResultSelected = this._dailyGraphPresenter.DistributionNetResultSelected != ResultsDailyGraphDataType.None ? this._dailyGraphPresenter.DistributionNetResultSelected : ResultsDailyGraphDataType.OutsideTemperature;
      this.View.AhuResultSelected = this._dailyGraphPresenter.AhuResultSelected != ResultsDailyGraphDataType.None ? this._dailyGraphPresenter.AhuResultSelected : ResultsDailyGraphDataType.OutsideTemperature;
    }

    /// <summary>
    /// Licenses can change at run time, so export rights are recomputed whenever the licensed
    /// modules change.
    /// </summary>
    private void LicenseProviderOnLicensedModulesChanged(object sender, EventArgs e) => this.SetExportAllowance();

    /// <summary>
    /// Level and graphics setting both feed ExtendedLevel, so this handler and
    /// ViewGraphicsSettingChanged do the same work; the tree is rebuilt because its nodes depend on
    /// the level.
    /// </summary>
    private void ViewLevelChanged(object sender, EventArgs e)
    {
      this._dailyGraphPresenter.ExtendedLevel = DailyGraphDisplaySettings.ConstructExtendedLevel(this.View.Level, this.View.GraphicsSetting);
      this.SetCheckBoxTreeViewNodes();
    }

    private void ViewRoomChanged(object sender, EventArgs e) => this._dailyGraphPresenter.Room = this.View.Room;

    private void ViewDistributionNetChanged(object sender, EventArgs e) => this._dailyGraphPresenter.DistributionNet = this.View.DistributionNet;

    private void ViewAhuChanged(object sender, EventArgs e) => this._dailyGraphPresenter.Ahu = this.View.Ahu;

    private void ViewCalendarChanged(object sender, EventArgs e) => this._dailyGraphPresenter.CalendarDate = this.View.CalendarDate;

    private void ViewPeriodChanged(object sender, EventArgs e) => this._dailyGraphPresenter.Period = this.View.Period;

    private void ViewGraphicsSettingChanged(object sender, EventArgs e)
    {
      this._dailyGraphPresenter.ExtendedLevel = DailyGraphDisplaySettings.ConstructExtendedLevel(this.View.Level, this.View.GraphicsSetting);
      this.SetCheckBoxTreeViewNodes();
    }

    private void ViewRoomResultSelectedChanged(object sender, EventArgs e) => this._dailyGraphPresenter.RoomResultSelected = this.View.RoomResultSelected;

    private void ViewDistributionNetResultSelectedChanged(object sender, EventArgs e) => this._dailyGraphPresenter.DistributionNetResultSelected = this.View.DistributionNetResultSelected;

    private void ViewAhuResultSelectedChanged(object sender, EventArgs e) => this._dailyGraphPresenter.AhuResultSelected = this.View.AhuResultSelected;

    /// <summary>
    /// Only the comparison data is reloaded here; room, net and AHU lists are refreshed separately
    /// through UpdateDistributionNetData and UpdateAhuData.
    /// </summary>
    private void ViewComparisonVariantChanged(object sender, EventArgs e) => this._dailyGraphPresenter.ChangeComparisonVariantGraphData(this.View.ComparisonVariant);

    /// <summary>
    /// Replaces the basic variant, corrects the child's current settings against the new lists,
    /// then reloads the data. The tree is rebuilt in every case, while controls are refilled only
    /// when the new variant has results; EndInitView is not called again.
    /// </summary>
    private void CurrentVariantChangedEventHandler(VariantChange variantChange)
    {
      this._variant = variantChange.NewVariant;
      this.CompleteSettings(this._dailyGraphPresenter.DisplaySettings);
      bool hasBasicVariantResults = this._dailyGraphPresenter.ChangeBasicVariantGraphData(this._variant);
      this.SetCheckBoxTreeViewNodes();
      if (hasBasicVariantResults)
      {
        this.InitViewControls();
        this.InitDisplayControlSettings();
      }
      this.View.SetViewAppearance(hasBasicVariantResults);
    }

    /// <summary>
    /// Every subscription here has a matching removal in UnsubscribeFromExternalEvents; a handler
    /// added here without its removal there would stay attached after Dispose.
    /// </summary>
    private void SubscribeToExternalEvents()
    {
      this._eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(new Action<VariantChange>(this.CurrentVariantChangedEventHandler));
      this._licenseProvider.LicensedModulesChanged += new EventHandler(this.LicenseProviderOnLicensedModulesChanged);
      this.View.LevelChanged += new EventHandler(this.ViewLevelChanged);
      this.View.RoomChanged += new EventHandler(this.ViewRoomChanged);
      this.View.DistributionNetChanged += new EventHandler(this.ViewDistributionNetChanged);
      this.View.AhuChanged += new EventHandler(this.ViewAhuChanged);
      this.View.CalendarChanged += new EventHandler(this.ViewCalendarChanged);
      this.View.PeriodChanged += new EventHandler(this.ViewPeriodChanged);
      this.View.GraphicsSettingChanged += new EventHandler(this.ViewGraphicsSettingChanged);
      this.View.RoomResultSelectedChanged += new EventHandler(this.ViewRoomResultSelectedChanged);
      this.View.DistributionNetResultSelectedChanged += new EventHandler(this.ViewDistributionNetResultSelectedChanged);
      this.View.AhuResultSelectedChanged += new EventHandler(this.ViewAhuResultSelectedChanged);
      this.View.ComparisonVariantChanged += new EventHandler(this.ViewComparisonVariantChanged);
    }

    private void UnsubscribeFromExternalEvents()
    {
      this._eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(new Action<VariantChange>(this.CurrentVariantChangedEventHandler));
      // A new EventHandler built from the same instance method compares equal to the one added, so
      // the -= lines remove the handlers added in SubscribeToExternalEvents.
      this._licenseProvider.LicensedModulesChanged -= new EventHandler(this.LicenseProviderOnLicensedModulesChanged);
      this.View.LevelChanged -= new EventHandler(this.ViewLevelChanged);
      this.View.RoomChanged -= new EventHandler(this.ViewRoomChanged);
      this.View.DistributionNetChanged -= new EventHandler(this.ViewDistributionNetChanged);
      this.View.AhuChanged -= new EventHandler(this.ViewAhuChanged);
      this.View.CalendarChanged -= new EventHandler(this.ViewCalendarChanged);
      this.View.PeriodChanged -= new EventHandler(this.ViewPeriodChanged);
      this.View.GraphicsSettingChanged -= new EventHandler(this.ViewGraphicsSettingChanged);
      this.View.RoomResultSelectedChanged -= new EventHandler(this.ViewRoomResultSelectedChanged);
      this.View.DistributionNetResultSelectedChanged -= new EventHandler(this.ViewDistributionNetResultSelectedChanged);
      this.View.AhuResultSelectedChanged -= new EventHandler(this.ViewAhuResultSelectedChanged);
      this.View.ComparisonVariantChanged -= new EventHandler(this.ViewComparisonVariantChanged);
    }

    /// <summary>
    /// Export rights come from the license check for the building simulation module's id, and the
    /// single result enables both saving the chart and saving the table.
    /// </summary>
    private void SetExportAllowance()
    {
      Guid pluginId;
      this._moduleInfoContainer.TryGetNativeModuleId(Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType.BuildingSimulation, out pluginId);
      bool flag = this._licenseProvider.CheckExportAllowance(pluginId);
      this.View.SaveChartIsAllowed = flag;
      this.View.SaveTableIsAllowed = flag;
    }

    /// <summary>
    /// All nodes are removed first, so the tree always reflects the current ExtendedLevel only.
    /// Standard levels and Building list data types, Compare levels list rooms, nets or AHUs as
    /// flat nodes, and any other level throws.
    /// </summary>
    private void SetCheckBoxTreeViewNodes()
    {
      this.CheckBoxTreeViewPresenter.RemoveAllNodes();
      switch (this._dailyGraphPresenter.ExtendedLevel)
      {
        case ExtendedDailyGraphLevel.RoomStandard:
          this.FillDataTypeCheckBoxTreeViewNodes(this._dailyGraphPresenter.GetDailyGraphDataTypesForRoom());
          break;
        case ExtendedDailyGraphLevel.RoomCompare:
          this.FillRoomCheckBoxTreeViewNodes();
          break;
        case ExtendedDailyGraphLevel.DistributionNetStandard:
          this.FillDataTypeCheckBoxTreeViewNodes(this._dailyGraphPresenter.GetDailyGraphDataTypesForDistributionNet());
          break;
        case ExtendedDailyGraphLevel.DistributionNetCompare:
          this.FillDistributionCheckBoxTreeViewNodes();
          break;
        case ExtendedDailyGraphLevel.AhuStandard:
          this.FillDataTypeCheckBoxTreeViewNodes(this._dailyGraphPresenter.GetDailyGraphDataTypesForAhu());
          break;
        case ExtendedDailyGraphLevel.AhuCompare:
          this.FillAhuCheckBoxTreeViewNodes();
          break;
        case ExtendedDailyGraphLevel.Building:
          this.FillDataTypeCheckBoxTreeViewNodes(this._dailyGraphPresenter.GetDailyGraphDataTypesForBuilding());
          // In the Building level the TotalCooling and TotalHeating nodes are opened, using the
          // enum names as node ids, the same ids given to data type nodes.
          this.CheckBoxTreeViewPresenter.ExpandNode(ResultsDailyGraphDataType.TotalCooling.ToString());
          this.CheckBoxTreeViewPresenter.ExpandNode(ResultsDailyGraphDataType.TotalHeating.ToString());
          break;
        default:
          throw new InvalidOperationException(string.Format((IFormatProvider) CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat, (object) this._dailyGraphPresenter.ExtendedLevel));
      }
    }

    /// <summary>
    /// The dictionary maps each data type to its parent data type, with None marking a top-level
    /// node; nodes are created in the dictionary's enumeration order.
    /// </summary>
    private void FillDataTypeCheckBoxTreeViewNodes(
      IDictionary<ResultsDailyGraphDataType, ResultsDailyGraphDataType> checkBoxDictionary)
    {
      foreach (KeyValuePair<ResultsDailyGraphDataType, ResultsDailyGraphDataType> keyValuePair in (IEnumerable<KeyValuePair<ResultsDailyGraphDataType, ResultsDailyGraphDataType>>) checkBoxDictionary)
        this.FillDataTypeCheckBoxTreeViewNode(keyValuePair.Key, keyValuePair.Value);
    }

    private void FillDataTypeCheckBoxTreeViewNode(
      ResultsDailyGraphDataType dailyGraphDataType,
      ResultsDailyGraphDataType parentDailyGraphDataType)
    {
      // The enum name is the node id so CheckBoxTreeViewDataTypeAction can parse it back. Example:
      // a pair whose parent is TotalHeating becomes a child node under the node with id
      // "TotalHeating".
      string id = dailyGraphDataType.ToString();
      string parentId = parentDailyGraphDataType != ResultsDailyGraphDataType.None ? parentDailyGraphDataType.ToString() : string.Empty;
      string displayName = dailyGraphDataType.GetDisplayName();
      // The check state and color come from the child presenter, so a rebuilt tree shows the data
      // types already enabled.
      bool selected = this._dailyGraphPresenter.IsDailyGraphDataTypeEnabled(dailyGraphDataType);
      Color dailyGraphDataTypeColor = this._dailyGraphPresenter.GetDailyGraphDataTypeColor(dailyGraphDataType);
      if (string.IsNullOrEmpty(parentId))
        this.CheckBoxTreeViewPresenter.CreateNode(id, displayName, selected, dailyGraphDataTypeColor, new Action<string, bool>(this.CheckBoxTreeViewDataTypeAction));
      else
        this.CheckBoxTreeViewPresenter.CreateChildNode(parentId, id, displayName, selected, dailyGraphDataTypeColor, new Action<string, bool>(this.CheckBoxTreeViewDataTypeAction));
    }

    /// <summary>
    /// TryGetRoomColor's result doubles as the check state: an enabled room shows its color and is
    /// checked, others are unchecked and black. The ObjectId string is the node id that
    /// CheckBoxTreeViewRoomAction matches.
    /// </summary>
    private void FillRoomCheckBoxTreeViewNodes()
    {
      foreach (Room room in this.GetRooms())
      {
        Color color;
        bool selected = this._dailyGraphPresenter.TryGetRoomColor(room, out color);
        if (!selected)
          color = Color.Black;
        this.CheckBoxTreeViewPresenter.CreateNode(room.ObjectId.ToString(), room.ToString(), selected, color, new Action<string, bool>(this.CheckBoxTreeViewRoomAction));
      }
    }

    /// <summary>
    /// Same scheme as the room nodes, using the distribution net color lookup and its own action
    /// handler.
    /// </summary>
    private void FillDistributionCheckBoxTreeViewNodes()
    {
      foreach (Group distributionNet in this.GetDistributionNets())
      {
        Color color;
        bool selected = this._dailyGraphPresenter.TryGetDistributionNetColor(distributionNet, out color);
        if (!selected)
          color = Color.Black;
        this.CheckBoxTreeViewPresenter.CreateNode(distributionNet.ObjectId.ToString(), distributionNet.ToString(), selected, color, new Action<string, bool>(this.CheckBoxTreeViewDistributionNetAction));
      }
    }

    /// <summary>
    /// Same scheme as the room nodes, using the AHU color lookup and its own action handler.
    /// </summary>
    private void FillAhuCheckBoxTreeViewNodes()
    {
      foreach (Group ahu in this.GetAhus())
      {
        Color color;
        bool selected = this._dailyGraphPresenter.TryGetAhuColor(ahu, out color);
        if (!selected)
          color = Color.Black;
        this.CheckBoxTreeViewPresenter.CreateNode(ahu.ObjectId.ToString(), ahu.ToString(), selected, color, new Action<string, bool>(this.CheckBoxTreeViewAhuAction));
      }
    }

    /// <summary>
    /// The key is expected to be an enum name as written by FillDataTypeCheckBoxTreeViewNode; a key
    /// that doesn't parse throws instead of being ignored.
    /// </summary>
    internal void CheckBoxTreeViewDataTypeAction(string key, bool checkBoxSelected)
    {
      ResultsDailyGraphDataType result;
      if (!Enum.TryParse<ResultsDailyGraphDataType>(key, out result))
        throw new InvalidOperationException("Data type key '" + key + "' not recognized as ResultsDailyGraphDataType");
      this._dailyGraphPresenter.EnableDailyGraphDataType(result, checkBoxSelected);
    }

    /// <summary>
    /// Finds the room by comparing ObjectId strings against the current combined list; a key no
    /// longer present is ignored. The color returned after enabling or disabling is applied to the
    /// node text.
    /// </summary>
    internal void CheckBoxTreeViewRoomAction(string key, bool checkBoxSelected)
    {
      Room room = this.GetRooms().FirstOrDefault<Room>((Func<Room, bool>) (x => x.ObjectId.ToString() == key));
      if (room == null)
        return;
      Color color = this._dailyGraphPresenter.SetEnableRoom(room, checkBoxSelected);
      this.CheckBoxTreeViewPresenter.SetTextColor(key, color);
    }

    /// <summary>
    /// Works like CheckBoxTreeViewRoomAction: an unknown key is ignored, and the returned color is
    /// applied to the node text.
    /// </summary>
    internal void CheckBoxTreeViewDistributionNetAction(string key, bool checkBoxSelected)
    {
      Group distributionNet = this.GetDistributionNets().FirstOrDefault<Group>((Func<Group, bool>) (x => x.ObjectId.ToString() == key));
      if (distributionNet == null)
        return;
      Color color = this._dailyGraphPresenter.SetEnableDistributionNet(distributionNet, checkBoxSelected);
      this.CheckBoxTreeViewPresenter.SetTextColor(key, color);
    }

    /// <summary>
    /// Works like CheckBoxTreeViewRoomAction: an unknown key is ignored, and the returned color is
    /// applied to the node text.
    /// </summary>
    internal void CheckBoxTreeViewAhuAction(string key, bool checkBoxSelected)
    {
      Group ahu = this.GetAhus().FirstOrDefault<Group>((Func<Group, bool>) (x => x.ObjectId.ToString() == key));
      if (ahu == null)
        return;
      Color color = this._dailyGraphPresenter.SetEnableAhu(ahu, checkBoxSelected);
      this.CheckBoxTreeViewPresenter.SetTextColor(key, color);
    }

    /// <summary>
    /// Refreshes the view's net list; the selection stays when still present, otherwise the first
    /// net, or null for an empty list, is set on the child and then copied to the view so both hold
    /// the same value.
    /// </summary>
    internal virtual void UpdateDistributionNetData()
    {
      Group[] array = this.GetDistributionNets().ToArray<Group>();
      this.View.DistributionNetList = (IEnumerable<Group>) array;
      if (((IEnumerable<Group>) array).Contains<Group>(this._dailyGraphPresenter.DistributionNet))
        return;
      this._dailyGraphPresenter.DistributionNet = ((IEnumerable<Group>) array).FirstOrDefault<Group>();
      this.View.DistributionNet = this._dailyGraphPresenter.DistributionNet;
    }

    /// <summary>
    /// Same steps as UpdateDistributionNetData for the AHU list and selection; an empty list leaves
    /// the AHU null in both the child and the view.
    /// </summary>
    internal virtual void UpdateAhuData()
    {
      Group[] array = this.GetAhus().ToArray<Group>();
      this.View.AhuList = (IEnumerable<Group>) array;
      if (((IEnumerable<Group>) array).Contains<Group>(this._dailyGraphPresenter.Ahu))
        return;
      this._dailyGraphPresenter.Ahu = ((IEnumerable<Group>) array).FirstOrDefault<Group>();
      this.View.Ahu = this._dailyGraphPresenter.Ahu;
    }
  }
}
