/*
 * Shows a progress form created with a caption and the value 40. A plain Close is refused while
 * the job runs; once Cancel is clicked the form reports one cancel and can then be closed.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Gardavik.NuoGui.Views.Library.ProgressBar;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    /// <summary>Runs under xvfb-run: the progress form is shown and closed as a running job does.</summary>
    public class ProgressBarFormTests
    {
        [Fact]
        public void ProgressStaysOpenUntilCancelledOrForcedAndReportsTheCancel()
        {
            using (var form = new ProgressBarForm("Calculating", 40))
            {
                int cancels = 0;
                form.CancelRequested += (sender, e) => cancels++;
                form.Show();
                Application.DoEvents();
                // The constructor's 40 becomes the progress bar's value.
                Assert.Equal(40, form.Controls.Find("ultraProgressBar1", true).OfType<System.Windows.Forms.ProgressBar>().Single().Value);

                form.Close();
                // Close before a cancel leaves the form open.
                Assert.True(form.Visible);

                form.Controls.Find("btnCancel", true).OfType<UltraButton>().Single().PerformClick();
                Assert.Equal(1, cancels);
                form.Close();
                // After the cancel, Close hides the form.
                Assert.False(form.Visible);
            }
        }
    }
}
