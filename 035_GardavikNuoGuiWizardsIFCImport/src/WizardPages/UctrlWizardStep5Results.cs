/*
 * Shows the result step of the IFC import wizard. LoadData embeds the IFC preview panel taken from
 * the shared import data and drops non-error conversion messages in the BIM100 range. It then has
 * the import agent build geometry into the current variant and fills labels comparing the agent's
 * counts with the project's counts and message tallies. Selecting grid rows gathers their object
 * and space ids and highlights them in the IFC preview. A second CAD panel is created in the
 * constructor, placed and camera-synced in LoadData, and torn down in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using OgreCAD;
using Gardavik.Elements.Common;
using Gardavik.Elements.ExternalSystems.IFC.Import;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Views.GuiOgreCAD;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.Elements.Views;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Interfaces;

// Ignore Spelling: Nuo

namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages
{
	public partial class UctrlWizardStep5Results : UctrlWizardStepBase
	{
		#region Members
		/// <summary>
		/// Casts the wizard's shared data object on every access; a data object of another type
		/// throws InvalidCastException here.
		/// </summary>
		private IFCImportData IfcImportData { get { return (IFCImportData)WizardDataObject; } }

		private OgreCadPanel _ocPanel;
		#endregion
		
		#region construct & destruct
		public UctrlWizardStep5Results()
		{
			InitializeComponent();

			// The CAD panel is created and initialised once per page instance; FormOk stays false
			// until LoadData reaches its end.
			_ocPanel = new OgreCadPanel();
			_ocPanel.HideAllBars(true);
			_ocPanel.Init();
			FormOk = false;
		}

		/// <summary>
		/// Guards against a second Dispose releasing the CAD panel and components twice.
		/// </summary>
		private bool _disposed = false;

		protected override void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if (!_disposed)
			{
				// If disposing equals true, dispose all managed 
				// and unmanaged resources.
				if (disposing)
				{
					DestroyCadPanel();

					if (components != null) components.Dispose();
				}

				// Call the Disposed event.
				base.Dispose(disposing);
				// Note disposing has been done.

				_disposed = true;
			}
		}

		#endregion construct & destruct

		#region Interface wizard

		public override void SaveData(bool previous)
		{
		}

		public override void LoadData()
		{
			using (ActivityIndicatorHelper.Show(WizardIFCImportFormResources.Activity_FileImport, this))
			{
				var IFCWasTemp = IfcImportData.IsIfcImport();

				// Both splitters collapse together when IsIfcImport returns false.
				previewSplitter.Collapsed = infoSplitter.Collapsed = !IFCWasTemp;

				pnlIFCViewHolder.ClientArea.Controls.Add(IfcImportData.IFCPanel);

				// remove the IFC conversion messages. They are not relevant anymore.
				// Plus, they pop-up on message 18 
				// The errors stay: the agent raises a space without a solid (BIM103) to an error for this page to show.
				foreach (var message in IfcImportData.Messages.Where(message => message.Id >= BIMMessage.IdString.BIM100 &&
																				message.Id <= BIMMessage.IdString.BIM100Max &&
																				message.Level != BIMMessage.LevelTypes.Error).ToList())
				{
					// The matches were copied with ToList first, so removing from Messages does
					// not disturb the enumeration.
					IfcImportData.Messages.Remove(message);
				}

				//generate it
				IfcImportData.ImportAgent.ModelToGeometry(IfcImportData.Geometry, ProjectManager.CurrentProject.CurrentProjectVersion.CurrentVariant,
													  IfcImportData.IdSelection);


				// IFC-side counts come from the import agent, formatted with the invariant
				// culture.
				textIfcRooms.Text = IfcImportData.ImportAgent.SpaceCount.ToString(CultureInfo.InvariantCulture);
				textIfcBuildings.Text = IfcImportData.ImportAgent.BuildingCount.ToString(CultureInfo.InvariantCulture);
				textIfcZones.Text = IfcImportData.ImportAgent.ZoneCount.ToString(CultureInfo.InvariantCulture);

				// Windows and curtain walls are summed against doors: 12 windows, 3 curtain walls
				// and 5 doors display "15 / 5".
				int ifcSubFaces = IfcImportData.ImportAgent.WindowCount + IfcImportData.ImportAgent.CurtainwallCount;
				textIfcSubfaces.Text = string.Format("{0} / {1}", ifcSubFaces, IfcImportData.ImportAgent.DoorCount);

				textElementsRooms.Text = ProjectManager.CurrentProject.CurrentProjectVersion.Rooms.Count.ToString(CultureInfo.InvariantCulture);
				textElementsBuildings.Text = ProjectManager.CurrentProject.CurrentProjectVersion.Buildings.Count.ToString(CultureInfo.InvariantCulture);
				textElementsZones.Text = ProjectManager.CurrentProject.CurrentProjectVersion.EpgSpaces.Count.ToString(CultureInfo.InvariantCulture);

				// The element-side subface column counts only project building parts typed Window
				// or Door, in the same "x / y" layout.
				var windows = ProjectManager.CurrentProject.CurrentProjectVersion.BuildingParts.Where(buildingPart => buildingPart.BuildingPartType == BuildingPartType.Window).ToList();
				var doors = ProjectManager.CurrentProject.CurrentProjectVersion.BuildingParts.Where(buildingPart => buildingPart.BuildingPartType == BuildingPartType.Door).ToList();
				textElementsSubfaces.Text = string.Format("{0} / {1}", windows.Count, doors.Count);


				// Tallied after the BIM100 pruning above, so removed messages are not counted
				// while errors in that range still are.
				textInfoCount.Text     = MessageByType(BIMMessage.LevelTypes.Information).Count().ToString(CultureInfo.InvariantCulture);
				textWarningCount.Text  = MessageByType(BIMMessage.LevelTypes.Warning).Count().ToString(CultureInfo.InvariantCulture);
				textErrorCount.Text    = MessageByType(BIMMessage.LevelTypes.Error).Count().ToString(CultureInfo.InvariantCulture);

				grdStatusInfo.ImportData = IfcImportData;

				AddOgreCadPanel();

				// Camera sync is skipped when the IFC panel has no presenter.
				IfcImportData.IFCPanel.Presenter?.SyncCameras(_ocPanel.OgreContentPanel.Handle, _ocPanel.Presenter);

				// Reached only if every step above completed without throwing.
				BaseForm.ForceFinish = true;
				FormOk = true;
			}
		}
		#endregion Interface wizard

		/// <summary>
		/// Lazy query over Messages; each Count() walks the whole list again.
		/// </summary>
		private IEnumerable<BIMMessage> MessageByType(BIMMessage.LevelTypes messageType) => from message in IfcImportData.Messages
																							where message.Level == messageType
																							select message;

		/// <summary>
		/// Merges building-part and space ids from every selected row; cells whose value is not an
		/// IEnumerable&lt;long&gt; are skipped. Rows holding {4, 7} and {7} yield [4, 7] after
		/// Distinct.
		/// </summary>
		private void GrdStatusInfoAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			var grid = (UltraGrid)sender;

			var iDs = new List<long>();

			foreach (UltraGridRow row in grid.Selected.Rows)
			{
				var buildingPartIds = row.Cells[BIMMessage.PropertyNames.RelevantObjectIds].Value as IEnumerable<long>;
				if (buildingPartIds != null)
				{
					iDs.AddRange(buildingPartIds);
				}

				var spaceIds = row.Cells[BIMMessage.PropertyNames.RelevantSpaceIds].Value as IEnumerable<long>;
				if (spaceIds != null)
				{
					iDs.AddRange(spaceIds);
				}
			}

			iDs = iDs.Distinct().ToList();

			IfcImportData.IFCPanel.Presenter?.SetIdSelection(iDs);
		}

		/// <summary>
		/// Resolved from the container on each access rather than cached.
		/// </summary>
		private IProjectManager ProjectManager => ServiceLocator.Container.Resolve<IProjectManager>();

		private void AddOgreCadPanel()
		{
			// Interaction and select modes are set only when a presenter exists; the panel is
			// added either way.
			if (_ocPanel.Presenter != null)
			{
				_ocPanel.Presenter.InteractionMode =
					OgreCADPresenter.InteractionModeType.IT_WORLD_BUILDER_PREVIEW;
				_ocPanel.Presenter.SelectMode =
					OgreCADPresenter.SelectModeFlags.SMF_BUILDINGPART | OgreCADPresenter.SelectModeFlags.SMF_TO_CAMERA;
			}
			pnlOgreCadHolder.ClientArea.Controls.Add(_ocPanel);
		}

		private void DestroyCadPanel()
		{
			if (_ocPanel == null)
			{
				return;
			}
			// DeInit runs before Dispose; nulling the field makes later calls return early.
			_ocPanel.DeInit();
			_ocPanel.Dispose();
			_ocPanel = null;
		}
	}
}
