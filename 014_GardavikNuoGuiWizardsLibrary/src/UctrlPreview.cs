/*
 * Draws a preview of a GeometryWizardDataObject in a white, double-buffered, 3D-bordered control,
 * and repaints whenever the data object raises PropertyChanged, ViewPoint changes or the control
 * is resized. Assigning WizardDataObject moves the PropertyChanged subscription from the old
 * object to the new one, and OnPaint hands a reduced size and the current ViewPoint to the
 * object's own Paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Wizards.Library
{
    public partial class UctrlPreview : UserControl
    {
        public UctrlPreview()
        {
            InitializeComponent();
        }

        private GeometryWizardDataObject wizardDataObject;

        public GeometryWizardDataObject WizardDataObject
        {
            get
            {
                return this.wizardDataObject;
            }
            set
            {
                if (wizardDataObject != value)
                {
                    // The getter still returns the old object here, so unsubscribing must come
                    // before the field is overwritten, or the old object would keep invalidating
                    // this control.
                    if (wizardDataObject != null)
                        this.WizardDataObject.PropertyChanged -= this.WizardDataObject_PropertyChanged;

                    wizardDataObject = value;

                    if (wizardDataObject != null)
                        this.WizardDataObject.PropertyChanged += this.WizardDataObject_PropertyChanged;

                    this.Invalidate();
                }
            }
        }

        private void WizardDataObject_PropertyChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The drawing area is 7 pixels narrower and 9 pixels shorter than the control, so a
            // 200x150 control paints into 193x141.
            Size size = new Size(this.Size.Width, this.Size.Height);
            size.Width -= 7;
            size.Height -= 9;

            // With no data object assigned, nothing is drawn beyond the base background.
            this.WizardDataObject?.Paint(e.Graphics, size, this.ViewPoint);
        }

        private Viewpoint viewPoint;

        public Viewpoint ViewPoint
        {
            get { return this.viewPoint; }
            set
            {
                // An equal value returns early and causes no repaint.
                if (value == viewPoint) return;

                this.viewPoint = value;
                this.Invalidate();
            }
        }

        private void UctrlPreview_SizeChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
