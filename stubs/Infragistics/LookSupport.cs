// Stand-in for a few Infragistics look settings: an appearance's image alignment and a label's padding given as a size.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public partial class Appearance
    {
        public VAlign ImageVAlign { get; set; }

        public HAlign ImageHAlign { get; set; }

        public Image ImageBackground { get; set; }
    }
}

namespace Infragistics.Win.Misc
{
    public partial class UltraLabel
    {
        /// <summary>Horizontal and vertical space around the text.</summary>
        public new Size Padding
        {
            get => new Size(base.Padding.Left, base.Padding.Top);
            set => base.Padding = new Padding(value.Width, value.Height, value.Width, value.Height);
        }
    }
}
