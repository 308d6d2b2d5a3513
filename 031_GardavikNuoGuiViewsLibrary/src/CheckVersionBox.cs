/*
 * Dialog that shows the running product version next to the latest version a version server
 * reports, and says whether an update exists. The check runs from the constructor when autoCheck
 * is set, otherwise on the first button click, and the button then returns OK.
 * CheckForLatestVersion queries the server and passes its answer to NewVersionAvailable, which
 * cleans and compares it; both are static. The download link is shown only when a newer version is
 * found.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Version = System.Version;

namespace Gardavik.NuoGui.Views.Library
{
    public partial class CheckVersionBox : Form
    {
        public CheckVersionBox(bool autoCheck)
        {
            InitializeComponent();

            var productInfo = new ProductInfo();
            txtCurrentVersion.Text = productInfo.ProductVersion;
            lbLink.Visible = false;
            if(autoCheck)
            {
                CheckVersionOnline();
            }            
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            // The button's DialogResult stays None until a check has run, so the first click
            // performs the check and later clicks leave this handler idle while the button returns
            // OK.
            if (btOkay.DialogResult == DialogResult.None)
            {
                CheckVersionOnline();
            }
        }

        /// <summary>
        /// The check is synchronous, so the loading text is set and then overwritten within this
        /// same call. A null result covers both an unreachable server and a server answer that
        /// fails to parse, and both show the cannot-connect text.
        /// </summary>
        private void CheckVersionOnline()
        {
            txtInfo.Text = CheckVersionBoxResources.LoadingVersionInformation;
            string latestVersion;
            bool? newVersionAvailable = CheckForLatestVersion(out latestVersion);
            if (newVersionAvailable != null)
            {
                if (newVersionAvailable.Value)
                {
                    txtInfo.Text = CheckVersionBoxResources.NewVersionAvailable;
                    lbLink.Visible = true;
                }
                else
                {
                    txtInfo.Text = CheckVersionBoxResources.ProgramIsUpToDate;
                }
            }
            else
            {
                txtInfo.Text = CheckVersionBoxResources.CanNotConnectToServer;
            }
            // Shown in every outcome: the cleaned server version, or the unknown-version text when
            // the server gave none.
            txtLatestVersion.Text = latestVersion;
            btOkay.Text = CheckVersionBoxResources.Close;
            btOkay.DialogResult = DialogResult.OK;
        }

        public static bool? CheckForLatestVersion(out string latestVersion)
        {
            bool? newVersionAvailable = null;

            if (DomainModel.Interfaces.Modules.LicenseServerFactory.CreateVersionServer(ServiceLocator.Container.Resolve<DomainModel.Interfaces.LicenseProvider>().LicenseLoader.LicenseThroughIdp).TryGetLatestVersion(out latestVersion))
            {
                newVersionAvailable = NewVersionAvailable(new ProductInfo().ProductVersion, ref latestVersion);
            }
            else
            {
                latestVersion = CheckVersionBoxResources.LatestVersionUnknown;
            }
            return newVersionAvailable;
        }

        /// <summary>
        /// Checks if the latest version is newer than the current version.
        /// If there is a newer version available, 'latestVersion' will contain
        /// the latest version number.
        /// </summary>
        /// <param name="currentVersion">Current version, to compare with latest</param>
        /// <param name="latestVersion">Latest version, to be compared with current</param>
        /// <returns>True if there is a newer version available, null if it hasn't been possible to check if a newer version is available, otherwise false.</returns>
        public static bool? NewVersionAvailable(string currentVersion, ref string latestVersion)
        {
            bool? newVersionAvailable = null;

            if (currentVersion != null && latestVersion != null)
            {
                latestVersion = latestVersion.Replace("\n", String.Empty).Replace(",", ".").Replace(" ", String.Empty);

                Version latestAvailableVersion;
                Version currentVersionNumber;

                if (Version.TryParse(latestVersion, out latestAvailableVersion) && Version.TryParse(currentVersion, out currentVersionNumber))
                {
                    newVersionAvailable = (currentVersionNumber.CompareTo(latestAvailableVersion) < 0);
                }
            }
            return newVersionAvailable;
        }


        private void LinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                VisitLink();
            }
            catch (Exception)
            {
                MessageBox.Show(this, CheckVersionBoxResources.DownloadingLatestVersionFailed);
            }  
        }

        private void VisitLink()
        {
            // Marked visited before the process start, so it stays marked even if the start throws
            // and the handler shows its failure message.
            lbLink.LinkVisited = true;
            System.Diagnostics.Process.Start("https://updates.example/download.php");
        }
    }
}
