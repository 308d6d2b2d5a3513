/*
 * A WinForms panel that shows and edits one GeneratorPower item from a caller-supplied
 * BindingSource: power limit, efficiency type, several temperatures and efficiencies. The
 * constructor builds the controls and, outside design mode, fills the efficiency-type combo and
 * creates a GeneratorPowerPresenter with this view. EndInitView then builds four lookup tables
 * keyed by that BindingSource: bindings, per-property visibility, group box visibility and
 * highlighting. The base class applies them while layout is suspended. UpdateAll hides the whole
 * group box when there is no current item or its generator is a DHW heat exchanger.
 */
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;


namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
  /// <summary>
  /// Binding view for one generator's power settings; it works through BindingUserControl and is
  /// driven by the presenter it creates.
  /// </summary>
  public class GeneratorPowerUserControl : BindingUserControl, IGeneratorPowerView
  {
    #region Fields

    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Supplied by the caller and used as the key of every composed table; its Current item is cast
    /// to GeneratorPower in UpdateAll, so the list must hold GeneratorPower items.
    /// </summary>
    private readonly BindingSource _bsGeneratorPower;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// componentInputModeType goes straight to the base class; nothing in this constructor reads
    /// it.
    /// </summary>
    public GeneratorPowerUserControl(BindingSource bsGeneratorPower, ComponentInputModeType componentInputModeType)
      : base(componentInputModeType)
    {
      // Must run first, because FillComboBoxes and the presenter use controls that are only
      // created here.
      InitializeComponent();
      this._bsGeneratorPower = bsGeneratorPower;

      // In the designer there is no real data, so the enum combo and the presenter are skipped;
      // only the designer-built controls appear.
      if (!Elements.Common.OperationInfoBase.IsInDesignMode)
      {
        this.FillComboBoxes();
        Presenter = new GeneratorPowerPresenter(this);
      }
    }

    #endregion Constructors

    #region Public Methods

    /// <summary>
    /// The order matters: all four tables are composed before any Perform call reads them. Binding
    /// happens before UpdateAll, so visibility is decided on bound data. Highlighting comes last.
    /// Layout stays suspended throughout, so the many property changes cause one relayout instead
    /// of one per control.
    /// </summary>
    public void EndInitView()
    {
      ComposeBindingControlContainer();
      ComposeVisibilityComponentControlContainer();
      ComposeVisibilityGroupBoxControlContainer();
      ComposeHighlightComponentControlContainer();
      OverallSuspendLayout();
      PerformBindingControlContainer();
      UpdateAll();
      PerformHighlightComponentControlContainer();
      OverallResumeLayout();
    }

    #endregion Public Methods

    #region Methods

    /// <summary>
    /// Twelve entries, each pairing an editor and one of its properties with a property name on the
    /// current item. The checkbox uses PropertyNameChecked, and every other editor uses
    /// PropertyNameValue. Renaming a model property means changing its string here and in the two
    /// tables below.
    /// </summary>
    protected override void ComposeBindingControlContainer()
    {
      this.BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
                                         {
                        
                                             {
                                                 this._bsGeneratorPower, new List<BindingControlSet>
          {
            new BindingControlSet(this.cmbPowerIsUnlimited, PropertyNameValue, "PowerIsUnlimited"),
            new BindingControlSet(this.unePower, PropertyNameValue, "Power"),
            new BindingControlSet(this.cmbEfficiencyTypeBuildingSimulation, PropertyNameValue, "EfficiencyTypeBuildingSimulation"),
            new BindingControlSet(this.uneSupplyTemperature, PropertyNameValue, "SupplyTemperature"),
            new BindingControlSet(this.uneNominalSourceTemperature, PropertyNameValue, "NominalSourceTemperature"),            
            new BindingControlSet(this.uneNominalSupplyTemperature, PropertyNameValue, "NominalSupplyTemperature"),
            new BindingControlSet(this.uneReferenceSourceTemperature, PropertyNameValue, "ReferenceSourceTemperature"),
            new BindingControlSet(this.uneNominalEfficiency, PropertyNameValue, "NominalEfficiency"),
            
            new BindingControlSet(this.chkHasUserDefinedGenerationEfficiency, PropertyNameChecked, "HasUserDefinedEfficiency"),
            new BindingControlSet(this.uneUserDefinedGenerationEfficiency, PropertyNameValue, "UserDefinedEfficiency"),
            new BindingControlSet(this.uneUserDefinedDhwGenerationEfficiency, PropertyNameValue, "UserDefinedDhwEfficiency"),
            new BindingControlSet(this.uneUserDefinedBuildingCoolingEfficiency, PropertyNameValue, "UserDefinedBuildingCoolingEfficiency"),
          }
         }
      };
    }

    /// <summary>
    /// Each model property maps to the controls that show or hide together: usually label, editor
    /// and unit label. lblPower sits in the PowerIsUnlimited set, not the Power set, so it follows
    /// the combo's visibility; the Power set holds only the numeric editor and its unit.
    /// </summary>
    protected override void ComposeVisibilityComponentControlContainer()
    {
      this.VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
                                                    {
                        
                                                        {
                                                            this._bsGeneratorPower, new List<ComponentControlSet>
          {
            new ComponentControlSet("PowerIsUnlimited", new List<Control> { this.lblPower, this.cmbPowerIsUnlimited }),
            new ComponentControlSet("Power", new List<Control> { this.unePower, this.lblPowerUnit }),
            new ComponentControlSet("EfficiencyTypeBuildingSimulation", new List<Control> { this.lblEfficiencyTypeBuildingSimulation, this.cmbEfficiencyTypeBuildingSimulation }),
            new ComponentControlSet("SupplyTemperature", new List<Control> { this.lblSupplyTemperature, this.uneSupplyTemperature, this.lblSupplyTemperatureUnit }),
            new ComponentControlSet("NominalSourceTemperature", new List<Control> { this.lblNominalSourceTemperature, this.uneNominalSourceTemperature, this.lblNominalSourceTemperatureUnit }),
            new ComponentControlSet("NominalSupplyTemperature", new List<Control> { this.lblNominalSupplyTemperature, this.uneNominalSupplyTemperature, this.lblNominalSupplyTemperatureUnit }),
            new ComponentControlSet("ReferenceSourceTemperature", new List<Control> { this.lblReferenceSourceTemperature, this.uneReferenceSourceTemperature, this.lblReferenceSourceTemperatureUnit }),
            new ComponentControlSet("NominalEfficiency", new List<Control> { this.lblNominalEfficiency, this.uneNominalEfficiency, this.lblNominalEfficiencyUnit }),
            
            new ComponentControlSet("HasUserDefinedEfficiency", new List<Control> { this.chkHasUserDefinedGenerationEfficiency }),
            new ComponentControlSet("UserDefinedEfficiency", new List<Control> { this.lblUserDefinedGenerationEfficiency, this.uneUserDefinedGenerationEfficiency, this.lblUserDefinedGenerationEfficiencyUnit }),
            new ComponentControlSet("UserDefinedDhwEfficiency", new List<Control> { this.lblUserDefinedDhwGenerationEfficiency, this.uneUserDefinedDhwGenerationEfficiency, this.lblUserDefinedDhwGenerationEfficiencyUnit }),
            new ComponentControlSet("UserDefinedBuildingCoolingEfficiency", new List<Control> { this.lblUserDefinedBuildingCoolingEfficiency, this.uneUserDefinedBuildingCoolingEfficiency, this.lblUserDefinedBuildingCoolingEfficiencyUnit }),
          }
        }
      };
    }

    /// <summary>
    /// Only one group box is listed, so the group-box pass acts on egbGeneratorPower alone.
    /// </summary>
    protected override void ComposeVisibilityGroupBoxControlContainer()
    {
      VisibilityGroupBoxControlContainer = new List<Control>
      {
        this.egbGeneratorPower,
      };
    }

    /// <summary>
    /// Lists only labels, plus the checkbox, never the editors. There is no "Power" key;
    /// lblPowerUnit is highlighted together with lblPower under "PowerIsUnlimited".
    /// </summary>
    protected override void ComposeHighlightComponentControlContainer()
    {
      this.HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>()
                                                  {{this._bsGeneratorPower, new List<ComponentControlSet>()
          {
            new ComponentControlSet("PowerIsUnlimited", new List<Control> { this.lblPower, this.lblPowerUnit }),
            new ComponentControlSet("EfficiencyTypeBuildingSimulation", new List<Control> { this.lblEfficiencyTypeBuildingSimulation }),
            new ComponentControlSet("SupplyTemperature", new List<Control> { this.lblSupplyTemperature, this.lblSupplyTemperatureUnit }),            
            new ComponentControlSet("NominalSourceTemperature", new List<Control> { this.lblNominalSourceTemperature, this.lblNominalSourceTemperatureUnit }),
            new ComponentControlSet("NominalSupplyTemperature", new List<Control> { this.lblNominalSupplyTemperature, this.lblNominalSupplyTemperatureUnit }),
            new ComponentControlSet("ReferenceSourceTemperature", new List<Control> { this.lblReferenceSourceTemperature, this.lblReferenceSourceTemperatureUnit }),
            new ComponentControlSet("NominalEfficiency", new List<Control> { this.lblNominalEfficiency, this.lblNominalEfficiencyUnit }),
            
            new ComponentControlSet("HasUserDefinedEfficiency", new List<Control> { this.chkHasUserDefinedGenerationEfficiency }),
            new ComponentControlSet("UserDefinedEfficiency", new List<Control> { this.lblUserDefinedGenerationEfficiency, this.lblUserDefinedGenerationEfficiencyUnit }),
            new ComponentControlSet("UserDefinedDhwEfficiency", new List<Control> { this.lblUserDefinedDhwGenerationEfficiency, this.lblUserDefinedDhwGenerationEfficiencyUnit }),
            new ComponentControlSet("UserDefinedBuildingCoolingEfficiency", new List<Control> { this.lblUserDefinedBuildingCoolingEfficiency, this.lblUserDefinedBuildingCoolingEfficiencyUnit }),
          }
        }
        };
    }

    /// <summary>
    /// Example: a current item whose generator has IsDhwHeatExchanger true, or an empty list giving
    /// a null Current, skips both Perform passes and hides the group box. Any other item lets the
    /// per-property and group-box rules decide.
    /// </summary>
    public override void UpdateAll()
    {
      // Current is null when the BindingSource has no items; the cast of null does not throw.
      var currentGeneratorPower = (GeneratorPower)this._bsGeneratorPower.Current;
      // The && short-circuits, so Generator is read only for a non-null item. The comparison with
      // false is the same as !IsDhwHeatExchanger.
      if (currentGeneratorPower != null && currentGeneratorPower.Generator.IsDhwHeatExchanger == false)
      {
        PerformVisibilityComponentControlContainer();
        PerformVisibilityGroupBoxControlContainer();
      }
      else
      {
        // Setting Visible directly hides every field at once, whatever the per-property rules
        // would say.
        this.egbGeneratorPower.Visible = false;
      }
    }

    #region Helper Methods

    /// <summary>
    /// Fills the efficiency-type dropdown from the EfficiencyType enum through the shared helper;
    /// it must run before binding so the bound value can match an item.
    /// </summary>
    private void FillComboBoxes()
    {
      ControlsHelper.BindLocalizedEnum(cmbEfficiencyTypeBuildingSimulation, typeof(EfficiencyType));
    }
    

    #endregion Helper Methods

    #region Component Designer generated code

    /// <summary>
    /// Standard designer dispose: the container is disposed only on an explicit dispose and only if
    /// it exists, then the base class cleans up.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    ///<summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    ///</summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneratorPowerUserControl));
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      this.helpProvider1 = new System.Windows.Forms.HelpProvider();
      this.tblGeneratorPower = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
      this.lblNominalEfficiency = new Infragistics.Win.Misc.UltraLabel();
      this.unePower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.uneReferenceSourceTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.uneNominalSourceTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.uneSupplyTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.cmbPowerIsUnlimited = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.lblPowerUnit = new Infragistics.Win.Misc.UltraLabel();
      this.lblNominalSourceTemperature = new Infragistics.Win.Misc.UltraLabel();
      this.lblReferenceSourceTemperature = new Infragistics.Win.Misc.UltraLabel();
      this.lblSupplyTemperature = new Infragistics.Win.Misc.UltraLabel();
      this.lblPower = new Infragistics.Win.Misc.UltraLabel();
      this.lblSupplyTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
      this.lblNominalSourceTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
      this.lblReferenceSourceTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
      this.lblNominalSupplyTemperature = new Infragistics.Win.Misc.UltraLabel();
      this.uneNominalSupplyTemperature = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.uneNominalEfficiency = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.lblNominalSupplyTemperatureUnit = new Infragistics.Win.Misc.UltraLabel();
      this.lblNominalEfficiencyUnit = new Infragistics.Win.Misc.UltraLabel();
      this.lblEfficiencyTypeBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
      this.cmbEfficiencyTypeBuildingSimulation = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.chkHasUserDefinedGenerationEfficiency = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
      this.lblUserDefinedGenerationEfficiency = new Infragistics.Win.Misc.UltraLabel();
      this.uneUserDefinedGenerationEfficiency = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.lblUserDefinedGenerationEfficiencyUnit = new Infragistics.Win.Misc.UltraLabel();
      this.lblUserDefinedDhwGenerationEfficiency = new Infragistics.Win.Misc.UltraLabel();
      this.uneUserDefinedDhwGenerationEfficiency = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.lblUserDefinedDhwGenerationEfficiencyUnit = new Infragistics.Win.Misc.UltraLabel();
      this.lblUserDefinedBuildingCoolingEfficiency = new Infragistics.Win.Misc.UltraLabel();
      this.uneUserDefinedBuildingCoolingEfficiency = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
      this.lblUserDefinedBuildingCoolingEfficiencyUnit = new Infragistics.Win.Misc.UltraLabel();
      this.egbGeneratorPower = new Infragistics.Win.Misc.UltraExpandableGroupBox();
      this.egbpGeneratorPower = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.tblGeneratorPower.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.unePower)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneReferenceSourceTemperature)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneNominalSourceTemperature)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneSupplyTemperature)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbPowerIsUnlimited)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneNominalSupplyTemperature)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneNominalEfficiency)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbEfficiencyTypeBuildingSimulation)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedGenerationEfficiency)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedGenerationEfficiency)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedDhwGenerationEfficiency)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedBuildingCoolingEfficiency)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbGeneratorPower)).BeginInit();
      this.egbGeneratorPower.SuspendLayout();
      this.egbpGeneratorPower.SuspendLayout();
      this.SuspendLayout();
      // 
      // helpProvider1
      // 
      resources.ApplyResources(this.helpProvider1, "helpProvider1");
      // 
      // tblGeneratorPower
      // 
      resources.ApplyResources(this.tblGeneratorPower, "tblGeneratorPower");
      this.tblGeneratorPower.BackColor = System.Drawing.Color.Transparent;
      this.tblGeneratorPower.Controls.Add(this.lblNominalEfficiency, 0, 8);
      this.tblGeneratorPower.Controls.Add(this.unePower, 4, 0);
      this.tblGeneratorPower.Controls.Add(this.uneReferenceSourceTemperature, 2, 7);
      this.tblGeneratorPower.Controls.Add(this.uneNominalSourceTemperature, 2, 5);
      this.tblGeneratorPower.Controls.Add(this.uneSupplyTemperature, 2, 3);
      this.tblGeneratorPower.Controls.Add(this.cmbPowerIsUnlimited, 2, 0);
      this.tblGeneratorPower.Controls.Add(this.lblPowerUnit, 5, 0);
      this.tblGeneratorPower.Controls.Add(this.lblNominalSourceTemperature, 0, 5);
      this.tblGeneratorPower.Controls.Add(this.lblReferenceSourceTemperature, 0, 7);
      this.tblGeneratorPower.Controls.Add(this.lblSupplyTemperature, 0, 3);
      this.tblGeneratorPower.Controls.Add(this.lblPower, 0, 0);
      this.tblGeneratorPower.Controls.Add(this.lblSupplyTemperatureUnit, 3, 3);
      this.tblGeneratorPower.Controls.Add(this.lblNominalSourceTemperatureUnit, 3, 5);
      this.tblGeneratorPower.Controls.Add(this.lblReferenceSourceTemperatureUnit, 3, 7);
      this.tblGeneratorPower.Controls.Add(this.lblNominalSupplyTemperature, 0, 6);
      this.tblGeneratorPower.Controls.Add(this.uneNominalSupplyTemperature, 2, 6);
      this.tblGeneratorPower.Controls.Add(this.uneNominalEfficiency, 2, 8);
      this.tblGeneratorPower.Controls.Add(this.lblNominalSupplyTemperatureUnit, 3, 6);
      this.tblGeneratorPower.Controls.Add(this.lblNominalEfficiencyUnit, 3, 8);
      this.tblGeneratorPower.Controls.Add(this.lblEfficiencyTypeBuildingSimulation, 0, 1);
      this.tblGeneratorPower.Controls.Add(this.cmbEfficiencyTypeBuildingSimulation, 2, 1);
      this.tblGeneratorPower.Controls.Add(this.chkHasUserDefinedGenerationEfficiency, 0, 9);
      this.tblGeneratorPower.Controls.Add(this.lblUserDefinedGenerationEfficiency, 1, 10);
      this.tblGeneratorPower.Controls.Add(this.uneUserDefinedGenerationEfficiency, 2, 10);
      this.tblGeneratorPower.Controls.Add(this.lblUserDefinedGenerationEfficiencyUnit, 3, 10);
      this.tblGeneratorPower.Controls.Add(this.lblUserDefinedDhwGenerationEfficiency, 1, 11);
      this.tblGeneratorPower.Controls.Add(this.uneUserDefinedDhwGenerationEfficiency, 2, 11);
      this.tblGeneratorPower.Controls.Add(this.lblUserDefinedDhwGenerationEfficiencyUnit, 3, 11);
      this.tblGeneratorPower.Controls.Add(this.lblUserDefinedBuildingCoolingEfficiency, 1, 12);
      this.tblGeneratorPower.Controls.Add(this.uneUserDefinedBuildingCoolingEfficiency, 2, 12);
      this.tblGeneratorPower.Controls.Add(this.lblUserDefinedBuildingCoolingEfficiencyUnit, 3, 12);
      this.tblGeneratorPower.Name = "tblGeneratorPower";
      this.helpProvider1.SetShowHelp(this.tblGeneratorPower, ((bool)(resources.GetObject("tblGeneratorPower.ShowHelp"))));
      // 
      // lblNominalEfficiency
      // 
      resources.ApplyResources(this.lblNominalEfficiency, "lblNominalEfficiency");
      this.tblGeneratorPower.SetColumnSpan(this.lblNominalEfficiency, 2);
      this.lblNominalEfficiency.Name = "lblNominalEfficiency";
      this.helpProvider1.SetShowHelp(this.lblNominalEfficiency, ((bool)(resources.GetObject("lblNominalEfficiency.ShowHelp"))));
      // 
      // unePower
      // 
      this.helpProvider1.SetHelpKeyword(this.unePower, resources.GetString("unePower.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.unePower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePower.HelpNavigator"))));
      resources.ApplyResources(this.unePower, "unePower");
      this.unePower.MaskInput = "nnnn.n";
      this.unePower.MaxValue = 9999.9;
      this.unePower.MinValue = 0;
      this.unePower.Name = "unePower";
      this.unePower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.unePower.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.unePower, ((bool)(resources.GetObject("unePower.ShowHelp"))));
      // 
      // uneReferenceSourceTemperature
      // 
      this.helpProvider1.SetHelpKeyword(this.uneReferenceSourceTemperature, resources.GetString("uneReferenceSourceTemperature.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneReferenceSourceTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneReferenceSourceTemperature.HelpNavigator"))));
      resources.ApplyResources(this.uneReferenceSourceTemperature, "uneReferenceSourceTemperature");
      this.uneReferenceSourceTemperature.MaskInput = "nn.n";
      this.uneReferenceSourceTemperature.MaxValue = 50;
      this.uneReferenceSourceTemperature.MinValue = -40;
      this.uneReferenceSourceTemperature.Name = "uneReferenceSourceTemperature";
      this.uneReferenceSourceTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneReferenceSourceTemperature.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneReferenceSourceTemperature, ((bool)(resources.GetObject("uneReferenceSourceTemperature.ShowHelp"))));
      // 
      // uneNominalSourceTemperature
      // 
      this.helpProvider1.SetHelpKeyword(this.uneNominalSourceTemperature, resources.GetString("uneNominalSourceTemperature.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneNominalSourceTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneNominalSourceTemperature.HelpNavigator"))));
      resources.ApplyResources(this.uneNominalSourceTemperature, "uneNominalSourceTemperature");
      this.uneNominalSourceTemperature.MaskInput = "nnn.n";
      this.uneNominalSourceTemperature.MaxValue = 90;
      this.uneNominalSourceTemperature.MinValue = -40;
      this.uneNominalSourceTemperature.Name = "uneNominalSourceTemperature";
      this.uneNominalSourceTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneNominalSourceTemperature.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneNominalSourceTemperature, ((bool)(resources.GetObject("uneNominalSourceTemperature.ShowHelp"))));
      // 
      // uneSupplyTemperature
      // 
      this.helpProvider1.SetHelpKeyword(this.uneSupplyTemperature, resources.GetString("uneSupplyTemperature.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneSupplyTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSupplyTemperature.HelpNavigator"))));
      resources.ApplyResources(this.uneSupplyTemperature, "uneSupplyTemperature");
      this.uneSupplyTemperature.MaskInput = "nn.n";
      this.uneSupplyTemperature.MaxValue = 99;
      this.uneSupplyTemperature.MinValue = -40;
      this.uneSupplyTemperature.Name = "uneSupplyTemperature";
      this.uneSupplyTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneSupplyTemperature.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneSupplyTemperature, ((bool)(resources.GetObject("uneSupplyTemperature.ShowHelp"))));
      // 
      // cmbPowerIsUnlimited
      // 
      this.tblGeneratorPower.SetColumnSpan(this.cmbPowerIsUnlimited, 2);
      this.cmbPowerIsUnlimited.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbPowerIsUnlimited, resources.GetString("cmbPowerIsUnlimited.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.cmbPowerIsUnlimited, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPowerIsUnlimited.HelpNavigator"))));
      valueListItem1.DataValue = true;
      resources.ApplyResources(valueListItem1, "valueListItem1");
      valueListItem1.ForceApplyResources = "";
      valueListItem2.DataValue = false;
      resources.ApplyResources(valueListItem2, "valueListItem2");
      valueListItem2.ForceApplyResources = "";
      this.cmbPowerIsUnlimited.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
      resources.ApplyResources(this.cmbPowerIsUnlimited, "cmbPowerIsUnlimited");
      this.cmbPowerIsUnlimited.Name = "cmbPowerIsUnlimited";
      this.helpProvider1.SetShowHelp(this.cmbPowerIsUnlimited, ((bool)(resources.GetObject("cmbPowerIsUnlimited.ShowHelp"))));
      // 
      // lblPowerUnit
      // 
      resources.ApplyResources(this.lblPowerUnit, "lblPowerUnit");
      this.lblPowerUnit.Name = "lblPowerUnit";
      this.helpProvider1.SetShowHelp(this.lblPowerUnit, ((bool)(resources.GetObject("lblPowerUnit.ShowHelp"))));
      // 
      // lblNominalSourceTemperature
      // 
      resources.ApplyResources(this.lblNominalSourceTemperature, "lblNominalSourceTemperature");
      this.tblGeneratorPower.SetColumnSpan(this.lblNominalSourceTemperature, 2);
      this.lblNominalSourceTemperature.Name = "lblNominalSourceTemperature";
      this.helpProvider1.SetShowHelp(this.lblNominalSourceTemperature, ((bool)(resources.GetObject("lblNominalSourceTemperature.ShowHelp"))));
      // 
      // lblReferenceSourceTemperature
      // 
      resources.ApplyResources(this.lblReferenceSourceTemperature, "lblReferenceSourceTemperature");
      this.tblGeneratorPower.SetColumnSpan(this.lblReferenceSourceTemperature, 2);
      this.lblReferenceSourceTemperature.Name = "lblReferenceSourceTemperature";
      this.helpProvider1.SetShowHelp(this.lblReferenceSourceTemperature, ((bool)(resources.GetObject("lblReferenceSourceTemperature.ShowHelp"))));
      // 
      // lblSupplyTemperature
      // 
      resources.ApplyResources(this.lblSupplyTemperature, "lblSupplyTemperature");
      this.tblGeneratorPower.SetColumnSpan(this.lblSupplyTemperature, 2);
      this.lblSupplyTemperature.Name = "lblSupplyTemperature";
      this.helpProvider1.SetShowHelp(this.lblSupplyTemperature, ((bool)(resources.GetObject("lblSupplyTemperature.ShowHelp"))));
      // 
      // lblPower
      // 
      resources.ApplyResources(this.lblPower, "lblPower");
      this.tblGeneratorPower.SetColumnSpan(this.lblPower, 2);
      this.lblPower.Name = "lblPower";
      this.helpProvider1.SetShowHelp(this.lblPower, ((bool)(resources.GetObject("lblPower.ShowHelp"))));
      // 
      // lblSupplyTemperatureUnit
      // 
      resources.ApplyResources(this.lblSupplyTemperatureUnit, "lblSupplyTemperatureUnit");
      this.lblSupplyTemperatureUnit.Name = "lblSupplyTemperatureUnit";
      this.helpProvider1.SetShowHelp(this.lblSupplyTemperatureUnit, ((bool)(resources.GetObject("lblSupplyTemperatureUnit.ShowHelp"))));
      // 
      // lblNominalSourceTemperatureUnit
      // 
      resources.ApplyResources(this.lblNominalSourceTemperatureUnit, "lblNominalSourceTemperatureUnit");
      this.lblNominalSourceTemperatureUnit.Name = "lblNominalSourceTemperatureUnit";
      this.helpProvider1.SetShowHelp(this.lblNominalSourceTemperatureUnit, ((bool)(resources.GetObject("lblNominalSourceTemperatureUnit.ShowHelp"))));
      // 
      // lblReferenceSourceTemperatureUnit
      // 
      resources.ApplyResources(this.lblReferenceSourceTemperatureUnit, "lblReferenceSourceTemperatureUnit");
      this.lblReferenceSourceTemperatureUnit.Name = "lblReferenceSourceTemperatureUnit";
      this.helpProvider1.SetShowHelp(this.lblReferenceSourceTemperatureUnit, ((bool)(resources.GetObject("lblReferenceSourceTemperatureUnit.ShowHelp"))));
      // 
      // lblNominalSupplyTemperature
      // 
      resources.ApplyResources(this.lblNominalSupplyTemperature, "lblNominalSupplyTemperature");
      this.tblGeneratorPower.SetColumnSpan(this.lblNominalSupplyTemperature, 2);
      this.lblNominalSupplyTemperature.Name = "lblNominalSupplyTemperature";
      this.helpProvider1.SetShowHelp(this.lblNominalSupplyTemperature, ((bool)(resources.GetObject("lblNominalSupplyTemperature.ShowHelp"))));
      // 
      // uneNominalSupplyTemperature
      // 
      this.helpProvider1.SetHelpKeyword(this.uneNominalSupplyTemperature, resources.GetString("uneNominalSupplyTemperature.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneNominalSupplyTemperature, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneNominalSupplyTemperature.HelpNavigator"))));
      resources.ApplyResources(this.uneNominalSupplyTemperature, "uneNominalSupplyTemperature");
      this.uneNominalSupplyTemperature.MaskInput = "nn.n";
      this.uneNominalSupplyTemperature.MaxValue = 90;
      this.uneNominalSupplyTemperature.MinValue = -40;
      this.uneNominalSupplyTemperature.Name = "uneNominalSupplyTemperature";
      this.uneNominalSupplyTemperature.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneNominalSupplyTemperature.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneNominalSupplyTemperature, ((bool)(resources.GetObject("uneNominalSupplyTemperature.ShowHelp"))));
      // 
      // uneNominalEfficiency
      // 
      this.helpProvider1.SetHelpKeyword(this.uneNominalEfficiency, resources.GetString("uneNominalEfficiency.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneNominalEfficiency, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneNominalEfficiency.HelpNavigator"))));
      resources.ApplyResources(this.uneNominalEfficiency, "uneNominalEfficiency");
      this.uneNominalEfficiency.MaskInput = "nn.nnn";
      this.uneNominalEfficiency.MaxValue = 99.999;
      this.uneNominalEfficiency.MinValue = -40;
      this.uneNominalEfficiency.Name = "uneNominalEfficiency";
      this.uneNominalEfficiency.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneNominalEfficiency.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneNominalEfficiency, ((bool)(resources.GetObject("uneNominalEfficiency.ShowHelp"))));
      // 
      // lblNominalSupplyTemperatureUnit
      // 
      resources.ApplyResources(this.lblNominalSupplyTemperatureUnit, "lblNominalSupplyTemperatureUnit");
      this.lblNominalSupplyTemperatureUnit.Name = "lblNominalSupplyTemperatureUnit";
      this.helpProvider1.SetShowHelp(this.lblNominalSupplyTemperatureUnit, ((bool)(resources.GetObject("lblNominalSupplyTemperatureUnit.ShowHelp"))));
      // 
      // lblNominalEfficiencyUnit
      // 
      resources.ApplyResources(this.lblNominalEfficiencyUnit, "lblNominalEfficiencyUnit");
      this.lblNominalEfficiencyUnit.Name = "lblNominalEfficiencyUnit";
      this.helpProvider1.SetShowHelp(this.lblNominalEfficiencyUnit, ((bool)(resources.GetObject("lblNominalEfficiencyUnit.ShowHelp"))));
      // 
      // lblEfficiencyTypeBuildingSimulation
      // 
      resources.ApplyResources(this.lblEfficiencyTypeBuildingSimulation, "lblEfficiencyTypeBuildingSimulation");
      this.tblGeneratorPower.SetColumnSpan(this.lblEfficiencyTypeBuildingSimulation, 2);
      this.lblEfficiencyTypeBuildingSimulation.Name = "lblEfficiencyTypeBuildingSimulation";
      this.helpProvider1.SetShowHelp(this.lblEfficiencyTypeBuildingSimulation, ((bool)(resources.GetObject("lblEfficiencyTypeBuildingSimulation.ShowHelp"))));
      // 
      // cmbEfficiencyTypeBuildingSimulation
      // 
      this.tblGeneratorPower.SetColumnSpan(this.cmbEfficiencyTypeBuildingSimulation, 3);
      this.cmbEfficiencyTypeBuildingSimulation.DropDownListWidth = -1;
      this.cmbEfficiencyTypeBuildingSimulation.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
      this.helpProvider1.SetHelpKeyword(this.cmbEfficiencyTypeBuildingSimulation, resources.GetString("cmbEfficiencyTypeBuildingSimulation.HelpKeyword"));
      resources.ApplyResources(this.cmbEfficiencyTypeBuildingSimulation, "cmbEfficiencyTypeBuildingSimulation");
      this.cmbEfficiencyTypeBuildingSimulation.MaxDropDownItems = 12;
      this.cmbEfficiencyTypeBuildingSimulation.Name = "cmbEfficiencyTypeBuildingSimulation";
      this.helpProvider1.SetShowHelp(this.cmbEfficiencyTypeBuildingSimulation, ((bool)(resources.GetObject("cmbEfficiencyTypeBuildingSimulation.ShowHelp"))));
      // 
      // chkHasUserDefinedGenerationEfficiency
      // 
      resources.ApplyResources(this.chkHasUserDefinedGenerationEfficiency, "chkHasUserDefinedGenerationEfficiency");
      this.tblGeneratorPower.SetColumnSpan(this.chkHasUserDefinedGenerationEfficiency, 2);
      this.helpProvider1.SetHelpKeyword(this.chkHasUserDefinedGenerationEfficiency, resources.GetString("chkHasUserDefinedGenerationEfficiency.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.chkHasUserDefinedGenerationEfficiency, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasUserDefinedGenerationEfficiency.HelpNavigator"))));
      this.chkHasUserDefinedGenerationEfficiency.Name = "chkHasUserDefinedGenerationEfficiency";
      this.helpProvider1.SetShowHelp(this.chkHasUserDefinedGenerationEfficiency, ((bool)(resources.GetObject("chkHasUserDefinedGenerationEfficiency.ShowHelp"))));
      // 
      // lblUserDefinedGenerationEfficiency
      // 
      resources.ApplyResources(this.lblUserDefinedGenerationEfficiency, "lblUserDefinedGenerationEfficiency");
      this.lblUserDefinedGenerationEfficiency.Name = "lblUserDefinedGenerationEfficiency";
      this.helpProvider1.SetShowHelp(this.lblUserDefinedGenerationEfficiency, ((bool)(resources.GetObject("lblUserDefinedGenerationEfficiency.ShowHelp"))));
      // 
      // uneUserDefinedGenerationEfficiency
      // 
      this.helpProvider1.SetHelpKeyword(this.uneUserDefinedGenerationEfficiency, resources.GetString("uneUserDefinedGenerationEfficiency.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneUserDefinedGenerationEfficiency, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedGenerationEfficiency.HelpNavigator"))));
      resources.ApplyResources(this.uneUserDefinedGenerationEfficiency, "uneUserDefinedGenerationEfficiency");
      this.uneUserDefinedGenerationEfficiency.MaskInput = "nn.nnn";
      this.uneUserDefinedGenerationEfficiency.MaxValue = 99.999;
      this.uneUserDefinedGenerationEfficiency.MinValue = 0;
      this.uneUserDefinedGenerationEfficiency.Name = "uneUserDefinedGenerationEfficiency";
      this.uneUserDefinedGenerationEfficiency.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneUserDefinedGenerationEfficiency.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneUserDefinedGenerationEfficiency, ((bool)(resources.GetObject("uneUserDefinedGenerationEfficiency.ShowHelp"))));
      // 
      // lblUserDefinedGenerationEfficiencyUnit
      // 
      resources.ApplyResources(this.lblUserDefinedGenerationEfficiencyUnit, "lblUserDefinedGenerationEfficiencyUnit");
      this.lblUserDefinedGenerationEfficiencyUnit.Name = "lblUserDefinedGenerationEfficiencyUnit";
      this.helpProvider1.SetShowHelp(this.lblUserDefinedGenerationEfficiencyUnit, ((bool)(resources.GetObject("lblUserDefinedGenerationEfficiencyUnit.ShowHelp"))));
      // 
      // lblUserDefinedDhwGenerationEfficiency
      // 
      resources.ApplyResources(this.lblUserDefinedDhwGenerationEfficiency, "lblUserDefinedDhwGenerationEfficiency");
      this.lblUserDefinedDhwGenerationEfficiency.Name = "lblUserDefinedDhwGenerationEfficiency";
      this.helpProvider1.SetShowHelp(this.lblUserDefinedDhwGenerationEfficiency, ((bool)(resources.GetObject("lblUserDefinedDhwGenerationEfficiency.ShowHelp"))));
      // 
      // uneUserDefinedDhwGenerationEfficiency
      // 
      this.helpProvider1.SetHelpKeyword(this.uneUserDefinedDhwGenerationEfficiency, resources.GetString("uneUserDefinedDhwGenerationEfficiency.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneUserDefinedDhwGenerationEfficiency, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedDhwGenerationEfficiency.HelpNavigator"))));
      resources.ApplyResources(this.uneUserDefinedDhwGenerationEfficiency, "uneUserDefinedDhwGenerationEfficiency");
      this.uneUserDefinedDhwGenerationEfficiency.MaskInput = "nn.nnn";
      this.uneUserDefinedDhwGenerationEfficiency.MaxValue = 99.999;
      this.uneUserDefinedDhwGenerationEfficiency.MinValue = 0;
      this.uneUserDefinedDhwGenerationEfficiency.Name = "uneUserDefinedDhwGenerationEfficiency";
      this.uneUserDefinedDhwGenerationEfficiency.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneUserDefinedDhwGenerationEfficiency.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneUserDefinedDhwGenerationEfficiency, ((bool)(resources.GetObject("uneUserDefinedDhwGenerationEfficiency.ShowHelp"))));
      // 
      // lblUserDefinedDhwGenerationEfficiencyUnit
      // 
      resources.ApplyResources(this.lblUserDefinedDhwGenerationEfficiencyUnit, "lblUserDefinedDhwGenerationEfficiencyUnit");
      this.lblUserDefinedDhwGenerationEfficiencyUnit.Name = "lblUserDefinedDhwGenerationEfficiencyUnit";
      this.helpProvider1.SetShowHelp(this.lblUserDefinedDhwGenerationEfficiencyUnit, ((bool)(resources.GetObject("lblUserDefinedDhwGenerationEfficiencyUnit.ShowHelp"))));
      // 
      // lblUserDefinedBuildingCoolingEfficiency
      // 
      resources.ApplyResources(this.lblUserDefinedBuildingCoolingEfficiency, "lblUserDefinedBuildingCoolingEfficiency");
      this.lblUserDefinedBuildingCoolingEfficiency.Name = "lblUserDefinedBuildingCoolingEfficiency";
      this.helpProvider1.SetShowHelp(this.lblUserDefinedBuildingCoolingEfficiency, ((bool)(resources.GetObject("lblUserDefinedBuildingCoolingEfficiency.ShowHelp"))));
      // 
      // uneUserDefinedBuildingCoolingEfficiency
      // 
      this.helpProvider1.SetHelpKeyword(this.uneUserDefinedBuildingCoolingEfficiency, resources.GetString("uneUserDefinedBuildingCoolingEfficiency.HelpKeyword"));
      this.helpProvider1.SetHelpNavigator(this.uneUserDefinedBuildingCoolingEfficiency, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneUserDefinedBuildingCoolingEfficiency.HelpNavigator"))));
      resources.ApplyResources(this.uneUserDefinedBuildingCoolingEfficiency, "uneUserDefinedBuildingCoolingEfficiency");
      this.uneUserDefinedBuildingCoolingEfficiency.MaskInput = "nn.nnn";
      this.uneUserDefinedBuildingCoolingEfficiency.MaxValue = 99.999;
      this.uneUserDefinedBuildingCoolingEfficiency.MinValue = 0;
      this.uneUserDefinedBuildingCoolingEfficiency.Name = "uneUserDefinedBuildingCoolingEfficiency";
      this.uneUserDefinedBuildingCoolingEfficiency.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.uneUserDefinedBuildingCoolingEfficiency.PromptChar = ' ';
      this.helpProvider1.SetShowHelp(this.uneUserDefinedBuildingCoolingEfficiency, ((bool)(resources.GetObject("uneUserDefinedBuildingCoolingEfficiency.ShowHelp"))));
      // 
      // lblUserDefinedBuildingCoolingEfficiencyUnit
      // 
      resources.ApplyResources(this.lblUserDefinedBuildingCoolingEfficiencyUnit, "lblUserDefinedBuildingCoolingEfficiencyUnit");
      this.lblUserDefinedBuildingCoolingEfficiencyUnit.Name = "lblUserDefinedBuildingCoolingEfficiencyUnit";
      this.helpProvider1.SetShowHelp(this.lblUserDefinedBuildingCoolingEfficiencyUnit, ((bool)(resources.GetObject("lblUserDefinedBuildingCoolingEfficiencyUnit.ShowHelp"))));
      // 
      // egbGeneratorPower
      // 
      this.egbGeneratorPower.Controls.Add(this.egbpGeneratorPower);
      this.egbGeneratorPower.ExpandedSize = new System.Drawing.Size(525, 318);
      this.egbGeneratorPower.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Select;
      resources.ApplyResources(this.egbGeneratorPower, "egbGeneratorPower");
      this.egbGeneratorPower.Name = "egbGeneratorPower";
      this.egbGeneratorPower.ShowFocus = false;
      this.helpProvider1.SetShowHelp(this.egbGeneratorPower, ((bool)(resources.GetObject("egbGeneratorPower.ShowHelp"))));
      this.egbGeneratorPower.TabStop = false;
      // 
      // egbpGeneratorPower
      // 
      resources.ApplyResources(this.egbpGeneratorPower, "egbpGeneratorPower");
      this.egbpGeneratorPower.Controls.Add(this.tblGeneratorPower);
      this.egbpGeneratorPower.Name = "egbpGeneratorPower";
      this.helpProvider1.SetShowHelp(this.egbpGeneratorPower, ((bool)(resources.GetObject("egbpGeneratorPower.ShowHelp"))));
      // 
      // GeneratorPowerUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Transparent;
      this.Controls.Add(this.egbGeneratorPower);
      this.Name = "GeneratorPowerUserControl";
      this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
      this.tblGeneratorPower.ResumeLayout(false);
      this.tblGeneratorPower.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.unePower)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneReferenceSourceTemperature)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneNominalSourceTemperature)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneSupplyTemperature)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbPowerIsUnlimited)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneNominalSupplyTemperature)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneNominalEfficiency)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbEfficiencyTypeBuildingSimulation)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.chkHasUserDefinedGenerationEfficiency)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedGenerationEfficiency)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedDhwGenerationEfficiency)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uneUserDefinedBuildingCoolingEfficiency)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.egbGeneratorPower)).EndInit();
      this.egbGeneratorPower.ResumeLayout(false);
      this.egbGeneratorPower.PerformLayout();
      this.egbpGeneratorPower.ResumeLayout(false);
      this.egbpGeneratorPower.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion Component Designer generated code

    #endregion Methods

    #region Controls

    /// <summary>
    /// Accepts doubles from 0 to 9999.9 with mask nnnn.n; it sits in column 4 of row 0, after the
    /// unlimited combo.
    /// </summary>
    private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor unePower;
    /// <summary>
    /// Range -40 to 50, mask nn.n.
    /// </summary>
    private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneReferenceSourceTemperature;
    /// <summary>
    /// Range -40 to 90, mask nnn.n, which allows three integer digits.
    /// </summary>
    private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneNominalSourceTemperature;
    /// <summary>
    /// Range -40 to 99, mask nn.n.
    /// </summary>
    private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneSupplyTemperature;
    /// <summary>
    /// A DropDownList with exactly two items whose data values are true and false, so the bound
    /// property only receives a bool.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPowerIsUnlimited;
    private Infragistics.Win.Misc.UltraLabel lblPower;
    /// <summary>
    /// Grid of rows 0 to 12. Labels in column 0 mostly span two columns, editors are in column 2
    /// and unit labels in column 3. The user-defined efficiency rows 10 to 12 start their labels in
    /// column 1, one column further in than the checkbox in row 9.
    /// </summary>
    private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblGeneratorPower;
    private Infragistics.Win.Misc.UltraLabel lblNominalSourceTemperature;
    private Infragistics.Win.Misc.UltraLabel lblPowerUnit;
    private Infragistics.Win.Misc.UltraLabel lblReferenceSourceTemperature;
    private Infragistics.Win.Misc.UltraLabel lblSupplyTemperature;
    private Infragistics.Win.Misc.UltraLabel lblSupplyTemperatureUnit;
    private Infragistics.Win.Misc.UltraLabel lblNominalSourceTemperatureUnit;
    private Infragistics.Win.Misc.UltraLabel lblReferenceSourceTemperatureUnit;
    private Infragistics.Win.Misc.UltraLabel lblNominalSupplyTemperature;
    private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneNominalSupplyTemperature;
    /// <summary>
    /// Range -40 to 99.999, mask nn.nnn; the three user-defined efficiency editors share this mask
    /// and maximum but start at 0.
    /// </summary>
    private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneNominalEfficiency;
    private Infragistics.Win.Misc.UltraLabel lblNominalSupplyTemperatureUnit;
    private Infragistics.Win.Misc.UltraLabel lblNominalEfficiency;
    private Infragistics.Win.Misc.UltraLabel lblNominalEfficiencyUnit;
    private Infragistics.Win.Misc.UltraLabel lblEfficiencyTypeBuildingSimulation;
    /// <summary>
    /// Spans three columns and shows up to 12 dropdown items; its items come from FillComboBoxes,
    /// not from the designer.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbEfficiencyTypeBuildingSimulation;
    /// <summary>
    /// Bound through its checked state, not Value, and has no label or unit of its own in the
    /// visibility and highlight tables.
    /// </summary>
    private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasUserDefinedGenerationEfficiency;
    private Infragistics.Win.Misc.UltraLabel lblUserDefinedGenerationEfficiency;
    private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneUserDefinedGenerationEfficiency;
    private Infragistics.Win.Misc.UltraLabel lblUserDefinedGenerationEfficiencyUnit;
    private Infragistics.Win.Misc.UltraLabel lblUserDefinedDhwGenerationEfficiency;
    private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneUserDefinedDhwGenerationEfficiency;
    private Infragistics.Win.Misc.UltraLabel lblUserDefinedDhwGenerationEfficiencyUnit;
    private Infragistics.Win.Misc.UltraLabel lblUserDefinedBuildingCoolingEfficiency;
    private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneUserDefinedBuildingCoolingEfficiency;
    private Infragistics.Win.Misc.UltraLabel lblUserDefinedBuildingCoolingEfficiencyUnit;
    /// <summary>
    /// Hosts egbpGeneratorPower, which holds the table; UpdateAll may hide it, and it is the only
    /// entry in the group-box visibility list.
    /// </summary>
    private Infragistics.Win.Misc.UltraExpandableGroupBox egbGeneratorPower;
    private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpGeneratorPower;



    /// <summary>
    /// Gives each control its help keyword, navigator and show-help flag from the resource file.
    /// </summary>
    private HelpProvider helpProvider1;

    #endregion Controls
  }
}
