/*
 * Wizard page with no controls and no data handling of its own: it shows no preview, and its load
 * and save steps do nothing.
 */
using Gardavik.NuoGui.Wizards.Library;


namespace Gardavik.NuoGui.Wizards.CADImport.WizardPages
{
	public partial class UctrlWizardStep5Templates : UctrlWizardStepBase
	{
		#region Private helper properties

		#endregion

		#region Constructor

		public UctrlWizardStep5Templates()
		{
			InitializeComponent();
		}

		#endregion

		#region UctrlWizardStepBase methods

		public override bool ShowPreview
		{
			get
			{
				return false;
			}
		}

		public override void SaveData(bool previous)
		{ }

		public override void LoadData()
		{
		}

		#endregion
	}
}
