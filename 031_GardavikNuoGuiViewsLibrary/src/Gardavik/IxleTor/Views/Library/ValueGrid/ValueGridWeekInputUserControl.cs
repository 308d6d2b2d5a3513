/*
 * Wraps a week-by-hour value grid with day labels, value buttons, a 0–100 numeric editor, a
 * legend, an expand/collapse label and an average readout, and keeps them in step with its
 * properties. Most property setters end in UpdateControls, which shows or hides controls from
 * Expanded, SelectionMode, ShowLegenda and ReadOnly, then refreshes the average text and the label
 * colours. Buttons and the Enter key push a value into the grid's current selection through
 * SubmitSelected. When the grid raises SubmitValues, the control re-raises it as ValuesSubmitted
 * and recalculates the average. The legend and the numeric editor feed each other, and a flag
 * stops the editor's change from being echoed back to the legend.
 */
#region Using Directives

using Infragistics.Win.UltraWinEditors;

using Gardavik.Elements.Common;
using Gardavik.IxleTor.DomainModel.Library.Attributes;
using Gardavik.IxleTor.DomainModel.ProjectManagementModel;
using Gardavik.IxleTor.Presenters.Library;
using Gardavik.IxleTor.Views.Library.InheritedControls;

#endregion Using Directives

namespace Gardavik.IxleTor.Views.Library.ValueGrid
{
	public class ValueGridWeekInputUserControl : System.Windows.Forms.UserControl, IHighlight
	{
		#region Fields

		//--------------------------------------------------------------------------------------
		private bool noLineUpdate;

		/// <summary>
		/// Legenda shown or not
		/// </summary>
		private bool showLegenda;

		/// <summary>
		/// Color to be used for highlighting labels
		/// </summary>
		private System.Drawing.Color highlightColor;

		/// <summary>
		/// Expanded or not
		/// </summary>
		private bool expanded = true;


		///<summary>
		/// The Mode in which the operation of the grid is defined.
		///</summary>
		private SelectionModeType selectionMode;

		///<summary>
		/// Is the grid showing an expander button?
		///</summary>
		private bool showExpander = true;

		#endregion Fields

		#region Constructors (1)

		public ValueGridWeekInputUserControl()
		{
			InitializeComponent();

			// Subscribes after InitializeComponent, because UctrlGrid exists only once the
			// designer code has created it.
			this.UctrlGrid.SubmitValues += new System.EventHandler(this.UctrlGrid_SubmitValues);
		}

		#endregion Constructors (1)

		#region Public

		/// <summary>
		/// Adds handlers without a lock: each pass reads dh, builds the combined delegate and
		/// stores it only if dh still holds the value read. If another thread changed dh in
		/// between, CompareExchange returns that newer value and the loop retries with it.
		/// </summary>
		public event System.EventHandler ValuesSubmitted
		{
			add
			{
				System.EventHandler dhPrevious;
				System.EventHandler dhCurrent = this.dh;

				do
				{
					dhPrevious = dhCurrent;
					System.EventHandler dhNew = (System.EventHandler)System.Delegate.Combine(dhPrevious, value);
					dhCurrent = System.Threading.Interlocked.CompareExchange(ref this.dh, dhNew, dhPrevious);
				} while (dhCurrent != dhPrevious);
			}
			// Same retry loop as add, but with Delegate.Remove; removing the last handler leaves
			// dh null, and removing one never added leaves it unchanged.
			remove
			{

				System.EventHandler dhPrevious;
				System.EventHandler dhCurrent = this.dh;

				do
				{
					dhPrevious = dhCurrent;
					System.EventHandler dhNew = (System.EventHandler)System.Delegate.Remove(dhPrevious, value);
					dhCurrent = System.Threading.Interlocked.CompareExchange(ref this.dh, dhNew, dhPrevious);
				} while (dhCurrent != dhPrevious);

			}
		}

		/// <summary>
		/// Backing delegate for ValuesSubmitted; null while no handler is attached.
		/// </summary>
		private System.EventHandler dh = null; // use this event for the +=, -= operators

		private void InvokeValuesSubmitted(System.EventArgs e)
		{
			// Copies the delegate to a local first, so a handler removed on another thread between
			// the null check and the call cannot cause a null invocation.
			System.EventHandler handler = dh;
			if (handler != null) handler(this, e);
		}

		#endregion

		//--------------------------------------------------------------------------------------

		#region Properties

		public System.Drawing.Color HighlightColor
		{ 
			get
			{
				return highlightColor;
			}
			// Assigning Color.Empty makes UpdateHighlightedLabels fall back to black.
			set
			{
				highlightColor = value;
				UpdateHighlightedLabels();
			}
		}

		public bool ReadOnly
		{
			set
			{
				// Returns early when the value is unchanged, which skips a full UpdateControls
				// pass.
				if (UctrlGrid.ReadOnly == value) return;
				UctrlGrid.ReadOnly = value;
				UpdateControls();
			}
			get { return UctrlGrid.ReadOnly; }
		}

		public bool ShowAverage
		{
			set
			{
				lblAverageValue.Visible = value;
				UpdateControls();
			}
			get { return lblAverageValue.Visible; }
		}

		public bool ShowLegenda
		{
			set
			{
				showLegenda = value;
				UpdateControls();
			}
			get { return showLegenda; }
		}

		public bool ShowExpander
		{
			set
			{
				showExpander = value;
				// Once the expander is hidden nothing could expand the control again, so hiding it
				// forces the content open.
				if (!value)
				{
					expanded = true;
				}
				UpdateControls();
			}
			get { return showExpander; }
		}

		public bool Expanded
		{
			set
			{
				expanded = value;
				UpdateControls();
				// Listeners of ValuesSubmitted are notified on every expand or collapse too,
				// although the grid values are not touched here.
				InvokeValuesSubmitted(System.EventArgs.Empty);

			}
			get { return expanded; }
		}

		public SelectionModeType SelectionMode
		{
			set
			{
				selectionMode = value;
				UpdateControls();
			}
			get { return selectionMode; }
		}

		//--------------------------------------------------------------------------------------

		#endregion Properties

		#region Methods

		//--------------------------------------------------------------------------------------
		public int[,] GetValues()
		{
			// Reads straight from the inner grid; this control keeps no copy of the values.
			return UctrlGrid.GetValues();
		}

		//--------------------------------------------------------------------------------------
		public void SetValues(int[,] value)
		{
			UctrlGrid.SetValues(value);
			// Refreshes the average label right after loading, so the readout matches the new
			// values.
			UpdateAverage();
		}

		//--------------------------------------------------------------------------------------
		public static double CalculateAverage(int[,] arrValues)
		{
			// Defaults to the share of active hours, not their mean level.
			return CalculateAverage(arrValues, false);
		}

		//--------------------------------------------------------------------------------------
		public static double CalculateAverage(int[,] arrValues, bool percentage)
		{
			// Enum values serve directly as row indices, so arrValues needs a row for each
			// OperatingDay value kept below and 24 columns, one per hour. A smaller array throws
			// IndexOutOfRangeException.
			System.Array svalues = System.Enum.GetValues(typeof(OperatingDay));
			int sum = 0;
			int count = 0;
			foreach (OperatingDay day in svalues)
			{
				// None, Holiday and DayOff are left out; only the remaining day types count.
				if (day != OperatingDay.None && day != OperatingDay.Holiday && day != OperatingDay.DayOff)
				{
					int activeDay = (int)day;
					for (int hour = 0; hour < 24; hour++)
					{
						// In percentage mode only positive hours count, giving their mean level.
						// Otherwise every hour counts and scores 100 when positive, giving the
						// share of active hours. Example: if the only positive cells are 6 hours
						// at 80, percentage mode gives 480 / 6 = 80, while the other mode gives
						// 600 / (24 × number of counted days).
						if (percentage)
						{
							if (arrValues[activeDay, hour] > 0)
							{
								sum += arrValues[activeDay, hour];
								count++;
							}
						}
						else
						{
							sum += arrValues[activeDay, hour] > 0 ? 100 : 0;
							count++;
						}
					}
				}
			}
			// With no counted cells, as when percentage mode finds no positive value, 0 is
			// returned instead of dividing by zero. Math.Round uses banker's rounding, so 12.5
			// becomes 12.
			if (count > 0)
			{
				return System.Math.Round(((double)sum) / count);
			}
			else
			{
				return 0;
			}
		}

		//--------------------------------------------------------------------------------------
		private double CalculateScheduleAverage()
		{
			return CalculateAverage(UctrlGrid.GetValues());
		}

		private double CalculateScheduleAverage(bool percentage)
		{
			return CalculateAverage(UctrlGrid.GetValues(), percentage);
		}

		//--------------------------------------------------------------------------------------
		private void UpdateControls()
		{
			// Skipped in design mode, so the designer never resolves ProjectManager from the
			// service locator.
			if (OperationInfoBase.IsInDesignMode)
			{
				return;
			}
			
			// Suspends layout around the many visibility changes; ResumeLayout(false) at the end
			// resumes without forcing an immediate layout pass.
			tblButtons.SuspendLayout();

			// The cooling note shows when there is no current project version, or when
			// DynamicCalculation is both used by the project and licensed. If either flag is
			// missing, the note is hidden.
			System.Boolean cooling = true;
            if (ProjectManager.CurrentProjectVersion != null)
			{
				CalculationModuleType usedModules = ProjectManager.CurrentProjectVersion.Settings.UsedModules;
				CalculationModuleType licModules = ProjectManager.LicensedModules;
				cooling = ((usedModules & CalculationModuleType.DynamicCalculation) == CalculationModuleType.DynamicCalculation)
						&& ((licModules & CalculationModuleType.DynamicCalculation) == CalculationModuleType.DynamicCalculation);
			}

			lblCoolingNeedOnlyMonday.Visible = cooling;

			lblExpand.Visible = ShowExpander;
			lblExpand.Text = Expanded ? "-" : "+";
			// ultraLabel1 appears only while collapsed with the expander present.
			ultraLabel1.Visible = ShowExpander && !Expanded;

			// Collapsing hides the day labels, all value buttons, the editor and the grid.
			lblAverageValue.Visible = Expanded;
			lblFriday.Visible = Expanded;
			lblHoliday.Visible = Expanded;
			lblMonday.Visible = Expanded;
			lblSaturday.Visible = Expanded;
			lblSunday.Visible = Expanded;
			lblThursday.Visible = Expanded;
			lblTuesday.Visible = Expanded;
			lblVacationday.Visible = Expanded;
			lblWednesday.Visible = Expanded;
			btn0.Visible = Expanded;
			btn10.Visible = Expanded;
			btn20.Visible = Expanded;
			btn30.Visible = Expanded;
			btn40.Visible = Expanded;
			btn50.Visible = Expanded;
			btn60.Visible = Expanded;
			btn70.Visible = Expanded;
			btn80.Visible = Expanded;
			btn90.Visible = Expanded;
			btn100.Visible = Expanded;

			btnOff.Visible = Expanded;
			btnNightOn.Visible = Expanded;
			btnDayOn.Visible = Expanded;
			btnStateOff.Visible = Expanded;
			btnStateOn.Visible = Expanded;
			unePercentage.Visible = Expanded;

			UctrlGrid.Visible = Expanded;
			UctrlGrid.SelectionMode = SelectionMode;
			// Each button panel belongs to one mode: Percent, StandbyInoperationOff or OnOff. Any
			// other mode shows none of them.
			lblPercentage.Visible = Expanded && SelectionMode == SelectionModeType.Percent;
			pnlPercentage.Visible = Expanded && SelectionMode == SelectionModeType.Percent;
			lblOperationMode.Visible = Expanded && SelectionMode == SelectionModeType.StandbyInoperationOff;
			pnlOperationMode.Visible = Expanded && SelectionMode == SelectionModeType.StandbyInoperationOff;
			lblState.Visible = Expanded && SelectionMode == SelectionModeType.OnOff;
			pnlState.Visible = Expanded && SelectionMode == SelectionModeType.OnOff;
			Legenda.Visible = Expanded && ShowLegenda;
		
			// The help keyword follows the visible panel. When collapsed, or in another mode, none
			// of these labels is visible and the grid keeps its previous keyword.
			if (lblPercentage.Visible)
			{
				helpProvider1.SetHelpKeyword(UctrlGrid, "Documents/tijdschemagebruik.htm#tijdschemas.omschrijving.htm");
			}
			else if (lblOperationMode.Visible)
			{
				helpProvider1.SetHelpKeyword(UctrlGrid, "Documents/tijdschemainstallaties.htm#tijdschemagebruik.htm");
			}
			else if (lblState.Visible)
			{
				helpProvider1.SetHelpKeyword(UctrlGrid, "Documents/tijdschemateluren.htm#tijdschemainstallaties.htm");
			}

			// ReadOnly only disables inputs; visibility is decided above independently.
			btn0.Enabled = !ReadOnly;
			btn10.Enabled = !ReadOnly;
			btn20.Enabled = !ReadOnly;
			btn30.Enabled = !ReadOnly;
			btn40.Enabled = !ReadOnly;
			btn50.Enabled = !ReadOnly;
			btn60.Enabled = !ReadOnly;
			btn70.Enabled = !ReadOnly;
			btn80.Enabled = !ReadOnly;
			btn90.Enabled = !ReadOnly;
			btn100.Enabled = !ReadOnly;
			btnOff.Enabled = !ReadOnly;
			btnNightOn.Enabled = !ReadOnly;
			btnDayOn.Enabled = !ReadOnly;
			btnStateOff.Enabled = !ReadOnly;
			btnStateOn.Enabled = !ReadOnly;
			unePercentage.Enabled = !ReadOnly;

			// Runs after SelectionMode has been pushed to the grid, so the average text uses the
			// current mode.
			UpdateAverage();
			UpdateHighlightedLabels();

			tblButtons.ResumeLayout(false);
		}

		private void UpdateHighlightedLabels()
		{
			// An unset highlight colour means plain black text.
			System.Drawing.Color fontColor = HighlightColor != System.Drawing.Color.Empty ? HighlightColor : System.Drawing.Color.Black;

			lblAverageValue.Appearance.ForeColor = fontColor;
			lblExpand.Appearance.ForeColor = fontColor;
			lblFriday.Appearance.ForeColor = fontColor;
			lblHoliday.Appearance.ForeColor = fontColor;
			lblMonday.Appearance.ForeColor = fontColor;
			lblOperationMode.Appearance.ForeColor = fontColor;
			lblPercentage.Appearance.ForeColor = fontColor;
			lblSaturday.Appearance.ForeColor = fontColor;
			lblState.Appearance.ForeColor = fontColor;
			lblSunday.Appearance.ForeColor = fontColor;
			lblThursday.Appearance.ForeColor = fontColor;
			lblTuesday.Appearance.ForeColor = fontColor;
			lblVacationday.Appearance.ForeColor = fontColor;
			lblWednesday.Appearance.ForeColor = fontColor;
		}

		//--------------------------------------------------------------------------------------
		private void UpdateAverage()
		{
			// Percent mode shows two figures, the share of active hours and then, in brackets, the
			// mean level of those hours. For the example above with one counted day, that reads
			// "…: 25% (80%)".
			SelectionModeType mode = this.selectionMode;

			switch (mode)
			{
				case SelectionModeType.Percent:
					this.lblAverageValue.Text = string.Format("{0}: {1}% ({2}%)", ValueGridWeekInputUserControlResources.Average, CalculateScheduleAverage(), CalculateScheduleAverage(true));
					break;
				default:
					this.lblAverageValue.Text = string.Format("{0}: {1}%", ValueGridWeekInputUserControlResources.Average, CalculateScheduleAverage());
					break;
			}
		}

		//--------------------------------------------------------------------------------------
		private void unePercentage_ValueChanged(object sender, System.EventArgs e)
		{
			// Skipped while Legenda_ValueClicked sets the editor, so a value picked in the legend
			// is not written back to the legend.
			if (!noLineUpdate)
			{
				Legenda.SetValue((int)unePercentage.Value);
			}
		}

		private void UctrlGrid_SubmitValues(object sender, System.EventArgs e)
		{
			// Re-raises the grid's event with this control as sender, then refreshes the average
			// from the grid's current values.
			InvokeValuesSubmitted(e);
			UpdateAverage();
		}

		//--------------------------------------------------------------------------------------
		private void btnGridValue_Click(object sender, System.EventArgs e)
		{
			// Every value button shares this handler. Its Tag string carries the value (0–100 for
			// percentage buttons, 0–2 for operation mode, 0 or 1 for state) and is parsed with
			// Int32.Parse, which throws on a non-numeric tag.
			UctrlGrid.SubmitSelected(System.Int32.Parse(((Infragistics.Win.Misc.UltraButton)sender).Tag.ToString()));
		}

		private void unePercentage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter submits the typed value to the selected grid cells. The editor's own 0–100
			// range bounds that value.
			if (e.KeyChar == '\r')
			{
				UctrlGrid.SubmitSelected((int)((UltraNumericEditor)sender).Value);
			}
		}

		//--------------------------------------------------------------------------------------
		public static int[,] CreateOccupancyForm(int[,] values, ComponentInputModeType inputMode, SelectionModeType selectionModeType)
		{
			// Builds a modal window around a new instance. SelectionMode is set in the initializer
			// before SetValues, so the first average uses that mode. ShowDialog blocks until the
			// window closes, and the grid values at that point are returned.
			ValueGridWeekInputUserControl uctrlForm = new ValueGridWeekInputUserControl() { SelectionMode = selectionModeType };
			uctrlForm.SetValues(values);
			uctrlForm.Location = new System.Drawing.Point(2, 5);

			System.Windows.Forms.Form frmForm = new System.Windows.Forms.Form() { Width = 480, Height = 210, FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow };

			frmForm.Controls.Add(uctrlForm);
			frmForm.ShowDialog();

			return uctrlForm.GetValues();
		}

		//--------------------------------------------------------------------------------------
		private void Legenda_ValueClicked(object sender, ValueClickedEventHandlerArgs e)
		{
			// The flag brackets the assignment so unePercentage_ValueChanged does not call back
			// into the legend.
			noLineUpdate = true;
			unePercentage.Value = e.Value;
			noLineUpdate = false;
		}

		//--------------------------------------------------------------------------------------
		private void lblExpand_Click(object sender, System.EventArgs e)
		{
			// Goes through the Expanded setter, so both the layout update and the ValuesSubmitted
			// notification happen.
			Expanded = !Expanded;
		}

		protected IxleTor.DomainModel.ProjectManagementModel.ProjectManager ProjectManager
		{
			get
			{
				// Resolved from the service locator on each access, not cached.
				return Elements.Common.ServiceLocator.Container.Resolve<ProjectManager>();
			}
		}

		//--------------------------------------------------------------------------------------

		#endregion Methods

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on the disposing path; otherwise just the base
			// class runs.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Methods (1)

		// Private Methods (1) 
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueGridWeekInputUserControl));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.tblButtons = new Gardavik.IxleTor.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
			this.UctrlGrid = new ValueGridWeekUserControl();
			this.Legenda = new ValueGridLegendaUserControl();
			this.pnlOperationMode = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOff = new Infragistics.Win.Misc.UltraButton();
			this.btnDayOn = new Infragistics.Win.Misc.UltraButton();
			this.btnNightOn = new Infragistics.Win.Misc.UltraButton();
			this.lblOperationMode = new Infragistics.Win.Misc.UltraLabel();
			this.lblWednesday = new Infragistics.Win.Misc.UltraLabel();
			this.lblThursday = new Infragistics.Win.Misc.UltraLabel();
			this.lblFriday = new Infragistics.Win.Misc.UltraLabel();
			this.lblSaturday = new Infragistics.Win.Misc.UltraLabel();
			this.lblSunday = new Infragistics.Win.Misc.UltraLabel();
			this.pnlPercentage = new System.Windows.Forms.Panel();
			this.unePercentage = new Gardavik.IxleTor.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.btn0 = new Infragistics.Win.Misc.UltraButton();
			this.btn10 = new Infragistics.Win.Misc.UltraButton();
			this.btn100 = new Infragistics.Win.Misc.UltraButton();
			this.btn20 = new Infragistics.Win.Misc.UltraButton();
			this.btn90 = new Infragistics.Win.Misc.UltraButton();
			this.btn30 = new Infragistics.Win.Misc.UltraButton();
			this.btn80 = new Infragistics.Win.Misc.UltraButton();
			this.btn40 = new Infragistics.Win.Misc.UltraButton();
			this.btn70 = new Infragistics.Win.Misc.UltraButton();
			this.btn50 = new Infragistics.Win.Misc.UltraButton();
			this.btn60 = new Infragistics.Win.Misc.UltraButton();
			this.lblHoliday = new Infragistics.Win.Misc.UltraLabel();
			this.lblVacationday = new Infragistics.Win.Misc.UltraLabel();
			this.lblPercentage = new Infragistics.Win.Misc.UltraLabel();
			this.lblState = new Infragistics.Win.Misc.UltraLabel();
			this.pnlState = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnStateOff = new Infragistics.Win.Misc.UltraButton();
			this.btnStateOn = new Infragistics.Win.Misc.UltraButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.lblAverageValue = new Infragistics.Win.Misc.UltraLabel();
			this.lblTuesday = new Infragistics.Win.Misc.UltraLabel();
			this.lblMonday = new Infragistics.Win.Misc.UltraLabel();
			this.lblExpand = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.lblCoolingNeedOnlyMonday = new Infragistics.Win.Misc.UltraLabel();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tblButtons.SuspendLayout();
			this.pnlOperationMode.SuspendLayout();
			this.pnlPercentage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.unePercentage)).BeginInit();
			this.pnlState.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblButtons
			// 
			resources.ApplyResources(this.tblButtons, "tblButtons");
			this.tblButtons.Controls.Add(this.UctrlGrid, 2, 0);
			this.tblButtons.Controls.Add(this.Legenda, 3, 0);
			this.tblButtons.Controls.Add(this.pnlOperationMode, 2, 10);
			this.tblButtons.Controls.Add(this.lblOperationMode, 0, 10);
			this.tblButtons.Controls.Add(this.lblWednesday, 0, 2);
			this.tblButtons.Controls.Add(this.lblThursday, 0, 3);
			this.tblButtons.Controls.Add(this.lblFriday, 0, 4);
			this.tblButtons.Controls.Add(this.lblSaturday, 0, 5);
			this.tblButtons.Controls.Add(this.lblSunday, 0, 6);
			this.tblButtons.Controls.Add(this.pnlPercentage, 2, 9);
			this.tblButtons.Controls.Add(this.lblHoliday, 0, 7);
			this.tblButtons.Controls.Add(this.lblVacationday, 0, 8);
			this.tblButtons.Controls.Add(this.lblPercentage, 0, 9);
			this.tblButtons.Controls.Add(this.lblState, 0, 11);
			this.tblButtons.Controls.Add(this.pnlState, 2, 11);
			this.tblButtons.Controls.Add(this.lblAverageValue, 2, 12);
			this.tblButtons.Controls.Add(this.lblTuesday, 0, 1);
			this.tblButtons.Controls.Add(this.lblMonday, 1, 0);
			this.tblButtons.Controls.Add(this.lblExpand, 0, 0);
			this.tblButtons.Controls.Add(this.ultraLabel1, 4, 0);
			this.tblButtons.Controls.Add(this.lblCoolingNeedOnlyMonday, 1, 13);
			this.tblButtons.Name = "tblButtons";
			// 
			// UctrlGrid
			// 
			this.UctrlGrid.BackColor = System.Drawing.SystemColors.Window;
			this.helpProvider1.SetHelpKeyword(this.UctrlGrid, resources.GetString("UctrlGrid.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.UctrlGrid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("UctrlGrid.HelpNavigator"))));
			resources.ApplyResources(this.UctrlGrid, "UctrlGrid");
			this.UctrlGrid.Name = "UctrlGrid";
			this.UctrlGrid.ReadOnly = false;
			this.tblButtons.SetRowSpan(this.UctrlGrid, 9);
			this.UctrlGrid.SelectionMode = Gardavik.IxleTor.Views.Library.ValueGrid.SelectionModeType.OnOff;
			this.UctrlGrid.ShowActiveBorder = false;
			this.helpProvider1.SetShowHelp(this.UctrlGrid, ((bool)(resources.GetObject("UctrlGrid.ShowHelp"))));
			this.UctrlGrid.TabStop = false;
			// 
			// Legenda
			// 
			resources.ApplyResources(this.Legenda, "Legenda");
			this.Legenda.Name = "Legenda";
			this.tblButtons.SetRowSpan(this.Legenda, 13);
			this.Legenda.TabStop = false;
			this.Legenda.ValueClicked += new Gardavik.IxleTor.Views.Library.ValueGrid.ValueGridLegendaUserControl.ValueClickedEventHandler(this.Legenda_ValueClicked);
			// 
			// pnlOperationMode
			// 
			resources.ApplyResources(this.pnlOperationMode, "pnlOperationMode");
			this.pnlOperationMode.Controls.Add(this.panel3);
			this.pnlOperationMode.Controls.Add(this.panel2);
			this.pnlOperationMode.Controls.Add(this.panel1);
			this.pnlOperationMode.Controls.Add(this.btnOff);
			this.pnlOperationMode.Controls.Add(this.btnDayOn);
			this.pnlOperationMode.Controls.Add(this.btnNightOn);
			this.pnlOperationMode.Name = "pnlOperationMode";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Yellow;
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Lime;
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// btnOff
			// 
			this.helpProvider1.SetHelpKeyword(this.btnOff, resources.GetString("btnOff.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOff.HelpNavigator"))));
			resources.ApplyResources(this.btnOff, "btnOff");
			this.btnOff.Name = "btnOff";
			this.helpProvider1.SetShowHelp(this.btnOff, ((bool)(resources.GetObject("btnOff.ShowHelp"))));
			this.btnOff.Tag = "0";
			this.btnOff.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btnDayOn
			// 
			this.helpProvider1.SetHelpKeyword(this.btnDayOn, resources.GetString("btnDayOn.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnDayOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnDayOn.HelpNavigator"))));
			resources.ApplyResources(this.btnDayOn, "btnDayOn");
			this.btnDayOn.Name = "btnDayOn";
			this.helpProvider1.SetShowHelp(this.btnDayOn, ((bool)(resources.GetObject("btnDayOn.ShowHelp"))));
			this.btnDayOn.Tag = "1";
			this.btnDayOn.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btnNightOn
			// 
			this.helpProvider1.SetHelpKeyword(this.btnNightOn, resources.GetString("btnNightOn.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnNightOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnNightOn.HelpNavigator"))));
			resources.ApplyResources(this.btnNightOn, "btnNightOn");
			this.btnNightOn.Name = "btnNightOn";
			this.helpProvider1.SetShowHelp(this.btnNightOn, ((bool)(resources.GetObject("btnNightOn.ShowHelp"))));
			this.btnNightOn.Tag = "2";
			this.btnNightOn.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// lblOperationMode
			// 
			resources.ApplyResources(this.lblOperationMode, "lblOperationMode");
			this.tblButtons.SetColumnSpan(this.lblOperationMode, 2);
			this.lblOperationMode.Name = "lblOperationMode";
			// 
			// lblWednesday
			// 
			resources.ApplyResources(this.lblWednesday, "lblWednesday");
			resources.ApplyResources(appearance, "appearance1");
			resources.ApplyResources(appearance.FontData, "appearance1.FontData");
			appearance.ForceApplyResources = "FontData|";
			this.lblWednesday.Appearance = appearance;
			this.tblButtons.SetColumnSpan(this.lblWednesday, 2);
			this.lblWednesday.Name = "lblWednesday";
			this.lblWednesday.Tag = "Wednesday";
			// 
			// lblThursday
			// 
			resources.ApplyResources(this.lblThursday, "lblThursday");
			resources.ApplyResources(appearance2, "appearance2");
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			appearance2.ForceApplyResources = "FontData|";
			this.lblThursday.Appearance = appearance2;
			this.tblButtons.SetColumnSpan(this.lblThursday, 2);
			this.lblThursday.Name = "lblThursday";
			this.lblThursday.Tag = "Thursday";
			// 
			// lblFriday
			// 
			resources.ApplyResources(this.lblFriday, "lblFriday");
			resources.ApplyResources(appearance3, "appearance3");
			resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
			appearance3.ForceApplyResources = "FontData|";
			this.lblFriday.Appearance = appearance3;
			this.tblButtons.SetColumnSpan(this.lblFriday, 2);
			this.lblFriday.Name = "lblFriday";
			this.lblFriday.Tag = "Friday";
			// 
			// lblSaturday
			// 
			resources.ApplyResources(this.lblSaturday, "lblSaturday");
			resources.ApplyResources(appearance4, "appearance4");
			resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
			appearance4.ForceApplyResources = "FontData|";
			this.lblSaturday.Appearance = appearance4;
			this.tblButtons.SetColumnSpan(this.lblSaturday, 2);
			this.lblSaturday.Name = "lblSaturday";
			this.lblSaturday.Tag = "Saturday";
			// 
			// lblSunday
			// 
			resources.ApplyResources(this.lblSunday, "lblSunday");
			resources.ApplyResources(appearance5, "appearance5");
			resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
			appearance5.ForceApplyResources = "FontData|";
			this.lblSunday.Appearance = appearance5;
			this.tblButtons.SetColumnSpan(this.lblSunday, 2);
			this.lblSunday.Name = "lblSunday";
			this.lblSunday.Tag = "Sunday";
			// 
			// pnlPercentage
			// 
			resources.ApplyResources(this.pnlPercentage, "pnlPercentage");
			this.pnlPercentage.Controls.Add(this.unePercentage);
			this.pnlPercentage.Controls.Add(this.btn0);
			this.pnlPercentage.Controls.Add(this.btn10);
			this.pnlPercentage.Controls.Add(this.btn100);
			this.pnlPercentage.Controls.Add(this.btn20);
			this.pnlPercentage.Controls.Add(this.btn90);
			this.pnlPercentage.Controls.Add(this.btn30);
			this.pnlPercentage.Controls.Add(this.btn80);
			this.pnlPercentage.Controls.Add(this.btn40);
			this.pnlPercentage.Controls.Add(this.btn70);
			this.pnlPercentage.Controls.Add(this.btn50);
			this.pnlPercentage.Controls.Add(this.btn60);
			this.pnlPercentage.Name = "pnlPercentage";
			// 
			// unePercentage
			// 
			this.helpProvider1.SetHelpKeyword(this.unePercentage, resources.GetString("unePercentage.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.unePercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePercentage.HelpNavigator"))));
			resources.ApplyResources(this.unePercentage, "unePercentage");
			this.unePercentage.MaskInput = "nnn%";
			this.unePercentage.MaxValue = 100;
			this.unePercentage.MinValue = 0;
			this.unePercentage.Name = "unePercentage";
			this.unePercentage.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.unePercentage, ((bool)(resources.GetObject("unePercentage.ShowHelp"))));
			this.unePercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			this.unePercentage.ValueChanged += new System.EventHandler(this.unePercentage_ValueChanged);
			this.unePercentage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.unePercentage_KeyPress);
			// 
			// btn0
			// 
			this.helpProvider1.SetHelpKeyword(this.btn0, resources.GetString("btn0.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn0, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn0.HelpNavigator"))));
			resources.ApplyResources(this.btn0, "btn0");
			this.btn0.Name = "btn0";
			this.helpProvider1.SetShowHelp(this.btn0, ((bool)(resources.GetObject("btn0.ShowHelp"))));
			this.btn0.Tag = "0";
			this.btn0.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn10
			// 
			this.helpProvider1.SetHelpKeyword(this.btn10, resources.GetString("btn10.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn10, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn10.HelpNavigator"))));
			resources.ApplyResources(this.btn10, "btn10");
			this.btn10.Name = "btn10";
			this.helpProvider1.SetShowHelp(this.btn10, ((bool)(resources.GetObject("btn10.ShowHelp"))));
			this.btn10.Tag = "10";
			this.btn10.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn100
			// 
			this.helpProvider1.SetHelpKeyword(this.btn100, resources.GetString("btn100.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn100, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn100.HelpNavigator"))));
			resources.ApplyResources(this.btn100, "btn100");
			this.btn100.Name = "btn100";
			this.helpProvider1.SetShowHelp(this.btn100, ((bool)(resources.GetObject("btn100.ShowHelp"))));
			this.btn100.Tag = "100";
			this.btn100.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn20
			// 
			this.helpProvider1.SetHelpKeyword(this.btn20, resources.GetString("btn20.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn20, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn20.HelpNavigator"))));
			resources.ApplyResources(this.btn20, "btn20");
			this.btn20.Name = "btn20";
			this.helpProvider1.SetShowHelp(this.btn20, ((bool)(resources.GetObject("btn20.ShowHelp"))));
			this.btn20.Tag = "20";
			this.btn20.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn90
			// 
			this.helpProvider1.SetHelpKeyword(this.btn90, resources.GetString("btn90.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn90, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn90.HelpNavigator"))));
			resources.ApplyResources(this.btn90, "btn90");
			this.btn90.Name = "btn90";
			this.helpProvider1.SetShowHelp(this.btn90, ((bool)(resources.GetObject("btn90.ShowHelp"))));
			this.btn90.Tag = "90";
			this.btn90.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn30
			// 
			this.helpProvider1.SetHelpKeyword(this.btn30, resources.GetString("btn30.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn30, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn30.HelpNavigator"))));
			resources.ApplyResources(this.btn30, "btn30");
			this.btn30.Name = "btn30";
			this.helpProvider1.SetShowHelp(this.btn30, ((bool)(resources.GetObject("btn30.ShowHelp"))));
			this.btn30.Tag = "30";
			this.btn30.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn80
			// 
			this.helpProvider1.SetHelpKeyword(this.btn80, resources.GetString("btn80.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn80, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn80.HelpNavigator"))));
			resources.ApplyResources(this.btn80, "btn80");
			this.btn80.Name = "btn80";
			this.helpProvider1.SetShowHelp(this.btn80, ((bool)(resources.GetObject("btn80.ShowHelp"))));
			this.btn80.Tag = "80";
			this.btn80.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn40
			// 
			this.helpProvider1.SetHelpKeyword(this.btn40, resources.GetString("btn40.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn40, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn40.HelpNavigator"))));
			resources.ApplyResources(this.btn40, "btn40");
			this.btn40.Name = "btn40";
			this.helpProvider1.SetShowHelp(this.btn40, ((bool)(resources.GetObject("btn40.ShowHelp"))));
			this.btn40.Tag = "40";
			this.btn40.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn70
			// 
			this.helpProvider1.SetHelpKeyword(this.btn70, resources.GetString("btn70.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn70, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn70.HelpNavigator"))));
			resources.ApplyResources(this.btn70, "btn70");
			this.btn70.Name = "btn70";
			this.helpProvider1.SetShowHelp(this.btn70, ((bool)(resources.GetObject("btn70.ShowHelp"))));
			this.btn70.Tag = "70";
			this.btn70.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn50
			// 
			this.helpProvider1.SetHelpKeyword(this.btn50, resources.GetString("btn50.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn50, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn50.HelpNavigator"))));
			resources.ApplyResources(this.btn50, "btn50");
			this.btn50.Name = "btn50";
			this.helpProvider1.SetShowHelp(this.btn50, ((bool)(resources.GetObject("btn50.ShowHelp"))));
			this.btn50.Tag = "50";
			this.btn50.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btn60
			// 
			this.helpProvider1.SetHelpKeyword(this.btn60, resources.GetString("btn60.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btn60, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btn60.HelpNavigator"))));
			resources.ApplyResources(this.btn60, "btn60");
			this.btn60.Name = "btn60";
			this.helpProvider1.SetShowHelp(this.btn60, ((bool)(resources.GetObject("btn60.ShowHelp"))));
			this.btn60.Tag = "60";
			this.btn60.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// lblHoliday
			// 
			resources.ApplyResources(this.lblHoliday, "lblHoliday");
			resources.ApplyResources(appearance6, "appearance6");
			resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
			appearance6.ForceApplyResources = "FontData|";
			this.lblHoliday.Appearance = appearance6;
			this.tblButtons.SetColumnSpan(this.lblHoliday, 2);
			this.lblHoliday.Name = "lblHoliday";
			this.lblHoliday.Tag = "Holiday";
			// 
			// lblVacationday
			// 
			resources.ApplyResources(this.lblVacationday, "lblVacationday");
			resources.ApplyResources(appearance7, "appearance7");
			resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
			appearance7.ForceApplyResources = "FontData|";
			this.lblVacationday.Appearance = appearance7;
			this.tblButtons.SetColumnSpan(this.lblVacationday, 2);
			this.lblVacationday.Name = "lblVacationday";
			this.lblVacationday.Tag = "Vacationday";
			// 
			// lblPercentage
			// 
			resources.ApplyResources(this.lblPercentage, "lblPercentage");
			this.tblButtons.SetColumnSpan(this.lblPercentage, 2);
			this.lblPercentage.Name = "lblPercentage";
			// 
			// lblState
			// 
			resources.ApplyResources(this.lblState, "lblState");
			this.tblButtons.SetColumnSpan(this.lblState, 2);
			this.lblState.Name = "lblState";
			// 
			// pnlState
			// 
			resources.ApplyResources(this.pnlState, "pnlState");
			this.pnlState.Controls.Add(this.panel5);
			this.pnlState.Controls.Add(this.btnStateOff);
			this.pnlState.Controls.Add(this.btnStateOn);
			this.pnlState.Controls.Add(this.panel4);
			this.pnlState.Name = "pnlState";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// btnStateOff
			// 
			this.helpProvider1.SetHelpKeyword(this.btnStateOff, resources.GetString("btnStateOff.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnStateOff, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnStateOff.HelpNavigator"))));
			resources.ApplyResources(this.btnStateOff, "btnStateOff");
			this.btnStateOff.Name = "btnStateOff";
			this.helpProvider1.SetShowHelp(this.btnStateOff, ((bool)(resources.GetObject("btnStateOff.ShowHelp"))));
			this.btnStateOff.Tag = "0";
			this.btnStateOff.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// btnStateOn
			// 
			this.helpProvider1.SetHelpKeyword(this.btnStateOn, resources.GetString("btnStateOn.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnStateOn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnStateOn.HelpNavigator"))));
			resources.ApplyResources(this.btnStateOn, "btnStateOn");
			this.btnStateOn.Name = "btnStateOn";
			this.helpProvider1.SetShowHelp(this.btnStateOn, ((bool)(resources.GetObject("btnStateOn.ShowHelp"))));
			this.btnStateOn.Tag = "1";
			this.btnStateOn.Click += new System.EventHandler(this.btnGridValue_Click);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.Lime;
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// lblAverageValue
			// 
			resources.ApplyResources(this.lblAverageValue, "lblAverageValue");
			this.lblAverageValue.Name = "lblAverageValue";
			// 
			// lblTuesday
			// 
			resources.ApplyResources(this.lblTuesday, "lblTuesday");
			resources.ApplyResources(appearance8, "appearance8");
			resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
			appearance8.ForceApplyResources = "FontData|";
			this.lblTuesday.Appearance = appearance8;
			this.tblButtons.SetColumnSpan(this.lblTuesday, 2);
			this.lblTuesday.Name = "lblTuesday";
			this.lblTuesday.Tag = "Tuesday";
			// 
			// lblMonday
			// 
			resources.ApplyResources(this.lblMonday, "lblMonday");
			resources.ApplyResources(appearance9, "appearance9");
			resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
			appearance9.ForceApplyResources = "FontData|";
			this.lblMonday.Appearance = appearance9;
			this.lblMonday.Name = "lblMonday";
			this.lblMonday.Tag = "Monday";
			// 
			// lblExpand
			// 
			appearance10.BackColor = System.Drawing.Color.White;
			appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(226)))), ((int)(((byte)(237)))));
			appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			resources.ApplyResources(appearance10, "appearance10");
			resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
			appearance10.ForceApplyResources = "FontData|";
			this.lblExpand.Appearance = appearance10;
			this.lblExpand.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
			resources.ApplyResources(this.lblExpand, "lblExpand");
			this.lblExpand.Name = "lblExpand";
			this.lblExpand.Click += new System.EventHandler(this.lblExpand_Click);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(appearance11, "appearance11");
			resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
			appearance11.ForceApplyResources = "FontData|";
			this.ultraLabel1.Appearance = appearance11;
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			this.tblButtons.SetRowSpan(this.ultraLabel1, 2);
			// 
			// lblCoolingNeedOnlyMonday
			// 
			resources.ApplyResources(this.lblCoolingNeedOnlyMonday, "lblCoolingNeedOnlyMonday");
			this.tblButtons.SetColumnSpan(this.lblCoolingNeedOnlyMonday, 4);
			this.lblCoolingNeedOnlyMonday.Name = "lblCoolingNeedOnlyMonday";
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tblButtons);
			this.DoubleBuffered = true;
			this.Name = "ValueGridWeekInputUserControl";
			this.tblButtons.ResumeLayout(false);
			this.tblButtons.PerformLayout();
			this.pnlOperationMode.ResumeLayout(false);
			this.pnlPercentage.ResumeLayout(false);
			this.pnlPercentage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.unePercentage)).EndInit();
			this.pnlState.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		#endregion Windows Form Designer generated code

		//======================================================================================
		#endregion

		#region Fields

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel lblOperationMode;
		private Infragistics.Win.Misc.UltraLabel lblSunday;
		private Infragistics.Win.Misc.UltraLabel lblVacationday;
		private Infragistics.Win.Misc.UltraLabel lblHoliday;
		private Infragistics.Win.Misc.UltraLabel lblSaturday;
		private Infragistics.Win.Misc.UltraLabel lblFriday;
		private Infragistics.Win.Misc.UltraLabel lblThursday;
		private Infragistics.Win.Misc.UltraLabel lblWednesday;
		private Infragistics.Win.Misc.UltraLabel lblTuesday;
		private Infragistics.Win.Misc.UltraLabel lblMonday;
		private Infragistics.Win.Misc.UltraButton btn0;
		private Infragistics.Win.Misc.UltraButton btn10;
		private Infragistics.Win.Misc.UltraButton btn20;
		private Infragistics.Win.Misc.UltraButton btn30;
		private Infragistics.Win.Misc.UltraButton btn40;
		private Infragistics.Win.Misc.UltraButton btn50;
		private Infragistics.Win.Misc.UltraButton btn60;
		private Infragistics.Win.Misc.UltraButton btn70;
		private Infragistics.Win.Misc.UltraButton btn80;
		private Infragistics.Win.Misc.UltraButton btn90;
		private Infragistics.Win.Misc.UltraButton btn100;
		private System.Windows.Forms.Panel pnlPercentage;
		private System.Windows.Forms.Panel pnlOperationMode;
		private Infragistics.Win.Misc.UltraButton btnDayOn;
		private Infragistics.Win.Misc.UltraButton btnNightOn;
		private Infragistics.Win.Misc.UltraButton btnOff;
		/// <summary>
		/// 0–100 editor. Enter submits its value, and each change that does not come from the
		/// legend is pushed to the legend.
		/// </summary>
		private Gardavik.IxleTor.Views.Library.InheritedControls.SelectOnTabNumericEditor unePercentage;
		private Gardavik.IxleTor.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tblButtons;
		private Infragistics.Win.Misc.UltraLabel lblPercentage;
		private Infragistics.Win.Misc.UltraLabel lblState;
		private System.Windows.Forms.Panel pnlState;
		private Infragistics.Win.Misc.UltraButton btnStateOff;
		private Infragistics.Win.Misc.UltraButton btnStateOn;
		private Infragistics.Win.Misc.UltraLabel lblAverageValue;
		/// <summary>
		/// Legend beside the grid; its clicks set the numeric editor.
		/// </summary>
		private ValueGridLegendaUserControl Legenda;
		private Infragistics.Win.Misc.UltraLabel lblExpand;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel4;
		/// <summary>
		/// Inner week grid holding all values; GetValues, SetValues and the average all go through
		/// it.
		/// </summary>
		private ValueGridWeekUserControl UctrlGrid;
		/// <summary>
		/// Visibility depends on the project's used and licensed DynamicCalculation module, checked
		/// in UpdateControls.
		/// </summary>
		private Infragistics.Win.Misc.UltraLabel lblCoolingNeedOnlyMonday;
		private System.Windows.Forms.HelpProvider helpProvider1;

		#endregion Fields
	}
}
