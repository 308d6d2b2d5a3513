/*
 * Base view for clusters, with a toolbar above a fill panel. SetClusterItemTree rebuilds the
 * panel's content in a fixed order: dispose the old controls, clear the shared activation
 * dictionary, build the new tree, then give every registered control its payload.
 * ClusterControlHelper receives that dictionary so the controls it creates can register their
 * payloads. Toolbar clicks are raised as Copy, Delete, ExportToExcel and Edit events. Excel export
 * collects worksheets from every descendant module control. Derived classes must set the
 * presenter, which resolves cluster content to framework items and supplies IsOutputRelated.
 */
using System.Linq;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Resources = Gardavik.Elements.Views.Plugin.Properties.Resources;

namespace Gardavik.Elements.Views.Plugin
{
  public abstract class ClusterControlBase : UserControlBase, IClusterView, IModuleChildControl
  {
    /// <summary>
    /// Holds the fill panel's client-area collection, captured after InitializeComponent. Content
    /// goes here, separate from this control's own Controls, which also contain the toolbar dock
    /// areas.
    /// </summary>
    private readonly Control.ControlCollection _topLevelControls;

    public abstract ActivationType ActivationType { get; }

    public abstract IFrameworkItem FrameworkItem { get; }

    /// <summary>
    /// Contains the configurator of the cluster.
    /// </summary>
    private readonly ClusterConfiguratorDialog _clusterConfiguratorDialog;

    /// <summary>
    /// Contains the content controls of the cluster.
    /// </summary>
    private readonly Dictionary<IModuleChildControl, PluginHost.ActivationPayload> _activations;

    private IContainer components;
    private UltraToolbarsManager ultraToolbarsManager;
    private UltraPanel MvpUserControlBase_Fill_Panel;
    private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Left;
    private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Bottom;
    private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Top;
    private ImageList imageList;

    /// <summary>
    /// InitializeComponent must run first because it creates the fill panel. The dialog is added to
    /// components so that Dispose releases it.
    /// </summary>
    protected ClusterControlBase()
    {
      InitializeComponent();

      _topLevelControls = MvpUserControlBase_Fill_Panel.ClientArea.Controls;

      _clusterConfiguratorDialog = new ClusterConfiguratorDialog();
      components.Add(_clusterConfiguratorDialog);

      _activations = new Dictionary<IModuleChildControl, PluginHost.ActivationPayload>();
    }
        
    [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed",
    MessageId = "components", Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
    protected override void Dispose(bool disposing)
    {
      // Disposing components also releases the toolbars manager and the image list, which were
      // created with that container, as well as the configurator dialog.
      if (disposing)
      {
        components?.Dispose();
      }

      base.Dispose(disposing);
    }

    public abstract void SetPayload(PluginHost.IActivationPayload payload);

    protected ClusterPresenterBase Presenter { get { return (ClusterPresenterBase)base.Presenter; } set { base.Presenter = value; } }

    /// <summary>
    /// Does nothing once disposed. A null item leaves the panel empty after the old content is
    /// removed. Payloads are applied only after the whole new tree exists.
    /// </summary>
    public void SetClusterItemTree(ClusterItemBase clusterItem)
    {
      if (!IsDisposed)
      {
        foreach (Control control in _topLevelControls)
        {
          control.Dispose();
        }

        _topLevelControls.Clear();
        _activations.Clear();
        CreateControls(clusterItem);
        InitControls();
      }
    }

    /// <summary>
    /// Each control registered during CreateControls receives the payload stored for it.
    /// </summary>
    private void InitControls()
    {
      foreach (var control in _activations)
      {
        control.Key.SetPayload(control.Value);
      }
    }

    public IClusterConfiguratorView ConfiguratorDialog { get { return _clusterConfiguratorDialog; } }

    /// <summary>
    /// Shows the dialog modally, owned by this view. Returns true only for an OK result.
    /// </summary>
    public bool ShowConfiguratorDialog()
    {
      return _clusterConfiguratorDialog.ShowDialog(this) == DialogResult.OK;
    }

    public event System.EventHandler<System.EventArgs> CopyRequested;

    public event System.EventHandler<System.EventArgs> DeleteRequested;

    public event System.EventHandler<System.EventArgs> ExportToExcelRequested;

    public event System.EventHandler<System.EventArgs> EditRequested;

    /// <summary>
    /// The key must match a tool key added in InitializeComponent. The Delete tool starts disabled.
    /// </summary>
    public void EnableDelete(bool enabled)
    {
      ultraToolbarsManager.Tools["Delete"].SharedProps.Enabled = enabled;
    }

    public void EnableEdit(bool enabled)
    {
      ultraToolbarsManager.Tools["Edit"].SharedProps.Enabled = enabled;
    }

    /// <summary>
    /// filePath is assigned whether or not the user confirms, so callers must check the return
    /// value first.
    /// </summary>
    public bool TryGetExcelFilePath(out string filePath)
    {
      using (var fileDialog = new SaveFileDialog())
      {
        fileDialog.Filter = Resources.XlsExportFiles;
        fileDialog.Title = Resources.ExportXlsFile;
        fileDialog.RestoreDirectory = true;
        var result = fileDialog.ShowDialog() == DialogResult.OK;
        filePath = fileDialog.FileName;
        return result;
      }
    }

    /// <summary>
    /// Throws for a null stream. A null item returns false and writes nothing. Each descendant
    /// module control may add worksheets, and their results are ORed together. For example, false
    /// and true gives true. The result then also requires at least one worksheet, so a true
    /// reported with zero sheets becomes false. The stream is written only when the final result is
    /// true.
    /// </summary>
    public bool FillExcel(System.IO.Stream stream, ClusterItemBase clusterItem)
    {
      if (stream == null) { throw new System.ArgumentNullException("stream"); }

      bool result = false;
      if (clusterItem != null)
      {
        var workbook = new Infragistics.Documents.Excel.Workbook();
        foreach (IModuleChildControl control in GetContentControls())
        {
          result |= control.AddToExcel(workbook);
        }
        result &= workbook.Worksheets.Any();
        if (result)
        {
          workbook.Save(stream);
        }
      }
      return result;
    }

    /// <summary>
    /// Uses right-to-left reading and alignment when this control's RightToLeft is Yes. Returns
    /// true only for Yes.
    /// </summary>
    public bool GetPermissionToOpenExcel()
    {
      return MessageBox.Show(this,
        Resources.DialogOpenSavedFileQuestion,
        Resources.ExportXlsFile,
        MessageBoxButtons.YesNo,
        MessageBoxIcon.Question,
        MessageBoxDefaultButton.Button1,
        RightToLeft == RightToLeft.Yes ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0) == DialogResult.Yes;
    }

    /// <summary>
    /// Null produces no control. Otherwise one top-level control is added, and the helper fills
    /// _activations.
    /// </summary>
    private void CreateControls(ClusterItemBase clusterItem)
    {
      if (clusterItem != null)
      {
        var control = ClusterControlHelper.CreateControl(this, clusterItem, _activations);
        _topLevelControls.Add(control);
      }
    }

    /// <summary>
    /// Requires the presenter to be set.
    /// </summary>
    public virtual bool IsOutputRelated { get { return Presenter.IsOutputRelated; } }

    /// <summary>
    /// A nested cluster adds no sheet itself. Its content controls are still reached by the
    /// recursive walk in GetContentControls.
    /// </summary>
    public bool AddToExcel(Infragistics.Documents.Excel.Workbook workbook)
    {
      return false;
    }

    /// <summary>
    /// Used by ClusterContentControl.Init. Requires the presenter to be set.
    /// </summary>
    internal bool TryGetFrameworkItem(ClusterContent clusterContent, out IFrameworkItem frameworkItem)
    {
      return Presenter.TryGetFrameworkItem(clusterContent, out frameworkItem);
    }

    /// <summary>
    /// Keys without a matching case, such as the label tool, are ignored.
    /// </summary>
    private void UltraToolbarsManagerOnToolClick(object sender, ToolClickEventArgs e)
    {
      var toolKey = e.Tool.Key;
      switch (toolKey)
      {
        case "Copy":
          OnCopyRequested();
          break;
        case "Delete":
          OnDeleteRequested();
          break;
        case "ExportToExcel":
          OnExportToExcelRequested();
          break;
        case "Edit":
          OnEditRequested();
          break;
      }
    }

    protected virtual void OnCopyRequested()
    {
      CopyRequested?.Invoke(this, new System.EventArgs());
    }

    protected virtual void OnDeleteRequested()
    {
      DeleteRequested?.Invoke(this, new System.EventArgs());
    }

    protected virtual void OnExportToExcelRequested()
    {
      ExportToExcelRequested?.Invoke(this, new System.EventArgs());
    }

    protected virtual void OnEditRequested()
    {
      EditRequested?.Invoke(this, new System.EventArgs());
    }

    private IEnumerable<IModuleChildControl> GetContentControls()
    {
      return GetControls(this).OfType<IModuleChildControl>();
    }

    /// <summary>
    /// Depth-first, parent before children. The result covers all descendants, toolbar dock areas
    /// included, but not the starting control itself.
    /// </summary>
    private static IEnumerable<Control> GetControls(Control control)
    {
      var controls = new List<Control>();
      foreach (Control childControl in control.Controls)
      {
        controls.Add(childControl);
        controls.AddRange(GetControls(childControl));
      }
      return controls;
    }

    /// <summary>
    /// The toolbar holds per-toolbar instances of each tool, while the manager holds the shared
    /// tools. Shared tools take large images by index 0 to 3, matching the image list order. The
    /// spring label fills the leftover toolbar space.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      var resources = new ComponentResourceManager(typeof(ClusterControlBase));
      var ultraToolbar1 = new UltraToolbar("StandardToolBar");
      var labelTool1 = new LabelTool("dummyForRightAlign");
      var buttonTool1 = new ButtonTool("Copy");
      var buttonTool3 = new ButtonTool("Delete");
      var buttonTool5 = new ButtonTool("ExportToExcel");
      var buttonTool7 = new ButtonTool("Edit");
      var buttonTool2 = new ButtonTool("Copy");
      var appearance1 = new Infragistics.Win.Appearance();
      var labelTool2 = new LabelTool("dummyForRightAlign");
      var buttonTool4 = new ButtonTool("Delete");
      var appearance2 = new Infragistics.Win.Appearance();
      var buttonTool6 = new ButtonTool("ExportToExcel");
      var appearance3 = new Infragistics.Win.Appearance();
      var buttonTool8 = new ButtonTool("Edit");
      var appearance4 = new Infragistics.Win.Appearance();
      MvpUserControlBase_Fill_Panel = new UltraPanel();
      ultraToolbarsManager = new UltraToolbarsManager(components);
      imageList = new ImageList(components);
      _MvpUserControlBase_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
      _MvpUserControlBase_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
      _MvpUserControlBase_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
      _MvpUserControlBase_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
      MvpUserControlBase_Fill_Panel.SuspendLayout();
      ((ISupportInitialize)ultraToolbarsManager).BeginInit();
      SuspendLayout();
      // 
      // MvpUserControlBase_Fill_Panel
      // 
      resources.ApplyResources(MvpUserControlBase_Fill_Panel, "MvpUserControlBase_Fill_Panel");
      resources.ApplyResources(MvpUserControlBase_Fill_Panel.ClientArea, "MvpUserControlBase_Fill_Panel.ClientArea");
      MvpUserControlBase_Fill_Panel.Cursor = Cursors.Default;
      MvpUserControlBase_Fill_Panel.Name = "MvpUserControlBase_Fill_Panel";
      // 
      // ultraToolbarsManager
      // 
      ultraToolbarsManager.DesignerFlags = 1;
      ultraToolbarsManager.DockWithinContainer = this;
      ultraToolbarsManager.ImageListLarge = imageList;
      ultraToolbarsManager.ImageSizeLarge = new Size(24, 24);
      ultraToolbarsManager.RightAlignedMenus = DefaultableBoolean.False;
      ultraToolbarsManager.ShowFullMenusDelay = 500;
      ultraToolbar1.DockedColumn = 0;
      ultraToolbar1.DockedRow = 0;
      ultraToolbar1.FloatingSize = new Size(141, 34);
      resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
      ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] { labelTool1, buttonTool1, buttonTool3, buttonTool5, buttonTool7 });
      ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1 });
      ultraToolbarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
      ultraToolbarsManager.ToolbarSettings.FillEntireRow = DefaultableBoolean.True;
      appearance1.Image = 0;
      resources.ApplyResources(appearance1, "appearance1");
      buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
      resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
      buttonTool2.ForceApplyResources = "SharedPropsInternal";
      labelTool2.SharedPropsInternal.Spring = true;
      appearance2.Image = 1;
      resources.ApplyResources(appearance2, "appearance2");
      buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
      resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
      buttonTool4.SharedPropsInternal.Enabled = false;
      buttonTool4.ForceApplyResources = "SharedPropsInternal";
      appearance3.Image = 2;
      resources.ApplyResources(appearance3, "appearance3");
      buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
      resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
      buttonTool6.ForceApplyResources = "SharedPropsInternal";
      appearance4.Image = 3;
      resources.ApplyResources(appearance4, "appearance4");
      buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
      resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
      buttonTool8.ForceApplyResources = "SharedPropsInternal";
      ultraToolbarsManager.Tools.AddRange(new ToolBase[] { buttonTool2, labelTool2, buttonTool4, buttonTool6, buttonTool8 });
      ultraToolbarsManager.UseLargeImagesOnToolbar = true;
      ultraToolbarsManager.ToolClick += new ToolClickEventHandler(UltraToolbarsManagerOnToolClick);
      // 
      // imageList
      // 
      imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
      imageList.TransparentColor = Color.Transparent;
      imageList.Images.SetKeyName(0, "Copy.ico");
      imageList.Images.SetKeyName(1, "Delete (3).ico");
      imageList.Images.SetKeyName(2, "table.ico");
      imageList.Images.SetKeyName(3, "Edit.ico");
      // 
      // _MvpUserControlBase_Toolbars_Dock_Area_Left
      // 
      resources.ApplyResources(_MvpUserControlBase_Toolbars_Dock_Area_Left, "_MvpUserControlBase_Toolbars_Dock_Area_Left");
      _MvpUserControlBase_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
      _MvpUserControlBase_Toolbars_Dock_Area_Left.BackColor = SystemColors.Control;
      _MvpUserControlBase_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
      _MvpUserControlBase_Toolbars_Dock_Area_Left.ForeColor = SystemColors.ControlText;
      _MvpUserControlBase_Toolbars_Dock_Area_Left.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Left";
      _MvpUserControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager;
      // 
      // _MvpUserControlBase_Toolbars_Dock_Area_Right
      // 
      resources.ApplyResources(_MvpUserControlBase_Toolbars_Dock_Area_Right, "_MvpUserControlBase_Toolbars_Dock_Area_Right");
      _MvpUserControlBase_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
      _MvpUserControlBase_Toolbars_Dock_Area_Right.BackColor = SystemColors.Control;
      _MvpUserControlBase_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
      _MvpUserControlBase_Toolbars_Dock_Area_Right.ForeColor = SystemColors.ControlText;
      _MvpUserControlBase_Toolbars_Dock_Area_Right.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Right";
      _MvpUserControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager;
      // 
      // _MvpUserControlBase_Toolbars_Dock_Area_Top
      // 
      resources.ApplyResources(_MvpUserControlBase_Toolbars_Dock_Area_Top, "_MvpUserControlBase_Toolbars_Dock_Area_Top");
      _MvpUserControlBase_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
      _MvpUserControlBase_Toolbars_Dock_Area_Top.BackColor = SystemColors.Control;
      _MvpUserControlBase_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
      _MvpUserControlBase_Toolbars_Dock_Area_Top.ForeColor = SystemColors.ControlText;
      _MvpUserControlBase_Toolbars_Dock_Area_Top.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Top";
      _MvpUserControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager;
      // 
      // _MvpUserControlBase_Toolbars_Dock_Area_Bottom
      // 
      resources.ApplyResources(_MvpUserControlBase_Toolbars_Dock_Area_Bottom, "_MvpUserControlBase_Toolbars_Dock_Area_Bottom");
      _MvpUserControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
      _MvpUserControlBase_Toolbars_Dock_Area_Bottom.BackColor = SystemColors.Control;
      _MvpUserControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
      _MvpUserControlBase_Toolbars_Dock_Area_Bottom.ForeColor = SystemColors.ControlText;
      _MvpUserControlBase_Toolbars_Dock_Area_Bottom.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Bottom";
      _MvpUserControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager;
      // 
      // ClusterControlBase
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(MvpUserControlBase_Fill_Panel);
      Controls.Add(_MvpUserControlBase_Toolbars_Dock_Area_Left);
      Controls.Add(_MvpUserControlBase_Toolbars_Dock_Area_Right);
      Controls.Add(_MvpUserControlBase_Toolbars_Dock_Area_Bottom);
      Controls.Add(_MvpUserControlBase_Toolbars_Dock_Area_Top);
      Name = "ClusterControlBase";
      MvpUserControlBase_Fill_Panel.ResumeLayout(false);
      ((ISupportInitialize)ultraToolbarsManager).EndInit();
      ResumeLayout(false);
    }
  }
}
