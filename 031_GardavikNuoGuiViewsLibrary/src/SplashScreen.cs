/*
 * Borderless splash form that resizes itself to its background image, shows a formatted version
 * line and closes on Escape.
 */
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.Properties;

namespace Gardavik.NuoGui.Views.Library
{
  public sealed partial class SplashScreen : Form
  {
    public SplashScreen()
    {
      InitializeComponent();
      // Runs after InitializeComponent, so the background image's size replaces the designed
      // client size.
      Size = BackgroundImage.Size;
    }

    public string VersionText
    {
      get
      {
        return ultraLabelVersion.Text;
      }
      set
      {
        // The getter returns the formatted label text, not the raw value last set.
        ultraLabelVersion.Text = string.Format(Resources.ElementsVersionFormat, value);
      }
    }

    private void SplashScreenKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        Close();
      }
    }
  }
}
