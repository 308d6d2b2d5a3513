/*
 * Checks that showing a FormBase subclass runs its presenter's InitView, which here sets the form
 * caption that the test then reads back.
 */
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Xunit;

namespace Gardavik.Elements.Views.Tests
{
    /// <summary>Runs under xvfb-run: the form is shown.</summary>
    public class FormBaseTests
    {
        private class WallForm : FormBase
        {
            public WallForm()
            {
                // The presenter is assigned in the constructor, so it exists before Show loads the
                // form.
                Presenter = new WallPresenter(this);
            }
        }

        private class WallPresenter : Presenter<WallForm>
        {
            public WallPresenter(WallForm view) : base(view)
            {
            }

            public override void InitView()
            {
                // View is the WallForm passed to the base constructor.
                View.Text = "North wall";
            }
        }

        [Fact]
        public void LoadingTheFormLetsItsPresenterFillIt()
        {
            using (var form = new WallForm())
            {
                form.Show();

                Assert.Equal("North wall", form.Text);
            }
        }
    }
}
