// Stand-in for the Infragistics picture box: a Windows Forms picture box that scales its image down when it does not fit.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public enum ScaleImage { Never, OnlyWhenNeeded, Always }
}

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraPictureBox : PictureBox
    {
        private ScaleImage _scaleImage;

        /// <summary>
        /// Only stored in this stub, which draws no border shadow.
        /// </summary>
        public Color BorderShadowColor { get; set; }

        public new UIElementBorderStyle BorderStyle
        {
            get => base.BorderStyle == System.Windows.Forms.BorderStyle.None ? UIElementBorderStyle.None : UIElementBorderStyle.Inset;
            // Every style other than None and Default becomes the same sunken 3D border in this
            // stub, unlike Infragistics, which draws each border style its own way.
            set => base.BorderStyle = value == UIElementBorderStyle.None || value == UIElementBorderStyle.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
        }

        public ScaleImage ScaleImage
        {
            get => _scaleImage;
            set
            {
                _scaleImage = value;
                UpdateSizeMode();
            }
        }

        /// <summary>An Image; anything else shows nothing.</summary>
        public new object Image
        {
            get => base.Image;
            set
            {
                base.Image = value as Image;
                UpdateSizeMode();
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            UpdateSizeMode();
        }

        private void UpdateSizeMode()
        {
            var image = base.Image;
            bool tooLarge = image != null && (image.Width > ClientSize.Width || image.Height > ClientSize.Height);
            SizeMode = _scaleImage == ScaleImage.Always || (_scaleImage == ScaleImage.OnlyWhenNeeded && tooLarge) ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
        }
    }
}
