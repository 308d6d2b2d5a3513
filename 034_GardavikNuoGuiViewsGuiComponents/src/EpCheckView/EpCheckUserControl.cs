/*
 * A view component that lets the user open or save an EP check after a calculation. On load it
 * asks the presenter whether the last calculation succeeded; if not, it shows the error picture
 * and label and disables both buttons. Open shows an error dialog when the presenter reports the
 * check is not found, and otherwise asks the presenter to run the application. Save As asks for a
 * target path in a save dialog pre-filled from the presenter's current file name, and passes a
 * non-empty path to the presenter to copy the XML. Every handler casts ViewPresenter to
 * EpCheckPresenter, so it must stay the type set in the constructor.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.GuiComponents.EpCheckView;
using Gardavik.NuoGui.Presenters.Library;
using Config = Gardavik.Elements.Config;

namespace Gardavik.NuoGui.Views.GuiComponents.EpCheckView
{
    public partial class EpCheckUserControl : Library.BaseClasses.ViewComponentBase, IEpCheckView
    {
        /// <summary>
        /// Appended to the presenter's current file name to build the suggested save name, so
        /// "Plan" becomes "Plan_EPCheck.xml".
        /// </summary>
        private const string XmlFileExtension = "_EPCheck.xml";

        private static Config.ApplicationSettings ApplicationSettings
        {
            // Resolved from the service container on every read, not cached.
            get { return ServiceLocator.Container.Resolve<Config.ApplicationSettings>(); }
        }

        public EpCheckUserControl(ComponentInputModeType inputMode)
            : base(inputMode)
        {
            InitializeComponent();
            PreventHideAll = true;
            ShowLabelOnEmpty = false;

            ViewPresenter = new EpCheckPresenter(this);
        }

        private void EpCheckUserControlLoad(object sender, EventArgs e)
        {
            // Passes the inverse of the presenter's success flag: a failed last calculation shows
            // the error and disables the buttons.
            ShowCalculationNotSucceeded = !((EpCheckPresenter) ViewPresenter).LastEpgCalculationSucceeded;
        }
        
        private void LnkAgencyLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                VisitLink();
            }
            catch (Exception)
            {
                // Any exception from opening the link ends here and is shown in a message box, so
                // it never reaches the event loop.
                MessageBox.Show(this, EpCheckUserControlResources.OpeningLinkFailed);
            }
        }

        private void BtnOpenClick(object sender, EventArgs e)
        {
            var presenter = (EpCheckPresenter)ViewPresenter;
            if (!presenter.EpCheckIsFound)
            {   
                var form = new EpCheckErrorForm();
                form.ShowDialog(this);
            }
            else
            {
                presenter.RunEpCheckApplication();
            }
        }

        private void BtnSaveAsClick(object sender, EventArgs e)
        {
            var path = SaveEpCheckXmlFilePath();
            if (!string.IsNullOrEmpty(path))
            {
                ((EpCheckPresenter)ViewPresenter).CopyEpCheckXmlTo(path);
            }
        }

        public bool ShowCalculationNotSucceeded
        {
            set
            {
                picError.Visible = value;
                lblError.Visible = value;
                btnOpen.Enabled = !value;
                btnSaveAs.Enabled = !value;
            }
        }

        private void VisitLink()
        {
            lnkAgency.LinkVisited = true;

            // Navigate to a URL.
            Process.Start(ApplicationSettings.LinkToAgencyEpCheck);
        }

        private string SaveEpCheckXmlFilePath()
        {
            var dialog =
                new SaveFileDialog
                {
                    Filter = EpCheckUserControlResources.EpCheckXmlExportFiles,
                    Title = EpCheckUserControlResources.SaveXMLFile,
                    RestoreDirectory = true,
                    FileName = ((EpCheckPresenter) ViewPresenter).CurrentFileName + XmlFileExtension
                };
            var result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                return dialog.FileName;
            }
            // A cancelled dialog yields an empty string, which BtnSaveAsClick takes as "do
            // nothing".
            return string.Empty;
        }
    }
}
