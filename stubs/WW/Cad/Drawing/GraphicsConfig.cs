// Stand-in for WW.Cad.Drawing.GraphicsConfig of the WW.Cad library, which can't be had.
namespace WW.Cad.Drawing
{
    public class GraphicsConfig
    {
        public static readonly GraphicsConfig BlackBackgroundCorrectForBackColor = new GraphicsConfig { BackColor = System.Drawing.Color.Black, CorrectColorForBackgroundColor = true };

        public System.Drawing.Color BackColor { get; set; } = System.Drawing.Color.Black;

        public bool CorrectColorForBackgroundColor { get; set; }

        public bool DisplayLineWeight { get; set; }
    }
}
