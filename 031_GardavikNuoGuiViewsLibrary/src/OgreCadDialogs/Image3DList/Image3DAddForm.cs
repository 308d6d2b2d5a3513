/*
 * Dialog for adding a 3D image. The user edits a scale, and each change raises ScaleChanged.
 * Listeners can then read ImageScale and write the derived width and height back through the
 * set-only ImageWidth and ImageHeight properties, which fill read-only editors.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.Library.Image3DList;

namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs.Image3DList
{
    public partial class Image3DAddForm : Form, IImage3DAddView
    {
        public Image3DAddForm()
        {
            InitializeComponent();
            
        }
        public double ImageScale
        {
            get
            {
                // Unboxes the editor value, which the designer sets up as a double editor starting
                // at 1.
                return (double) numScaleValue.Value;
            }
        }

        public ulong ImageWidth
        {
            set { numImageWidthValue.Value = value; }
        }

        public ulong ImageHeight
        {
            set { numImageHeightValue.Value = value; }
        }

        private void NumScaleValueValueChanged(object sender, EventArgs e)
        {
            OnScaleChanged();
        }

        protected virtual void OnScaleChanged()
        {
            // The delegate is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot leave it null.
            var handler = ScaleChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler ScaleChanged;
    }
}
