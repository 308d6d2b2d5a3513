/*
 * Wraps the change selection control in a dialog sized to that control. The form keeps no state of
 * its own: both setters write straight into the hosted control.
 */
using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView
{
    /// <summary>
    /// Dialog that hosts the change selection control directly, so the control's OK and Cancel
    /// buttons close it.
    /// </summary>
    public class BuildingPartsChangeSelectionForm : Form
    {
        private readonly BuildingPartsChangeSelectionUserControl _changeSelection = new BuildingPartsChangeSelectionUserControl();

        public BuildingPartsChangeSelectionForm()
        {
            Text = BuildingPartsGridListUserControlResources.BuildingParts;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;
            // ClientSize is copied from the control's designed size before docking, so Fill starts
            // the control at that same size.
            ClientSize = _changeSelection.Size;
            _changeSelection.Dock = DockStyle.Fill;
            Controls.Add(_changeSelection);
        }

        public int NumberBuildingPartsSelected
        {
            set { _changeSelection.NumberBuildingPartsSelected = value; }
        }

        public OtherSideData OtherSideData
        {
            set { _changeSelection.OtherSideData = value; }
        }
    }
}
