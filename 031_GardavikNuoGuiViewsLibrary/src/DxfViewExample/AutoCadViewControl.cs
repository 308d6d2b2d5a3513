/*
 * Displays a DXF model drawn through GDI. Dragging the mouse pans, the wheel or a Shift-drag
 * rectangle zooms, and a plain click picks an entity and raises EntitySelected. The view state
 * lives in translation and scaleFactor. Every handler that changes them calls
 * CalculateTo2DTransform, which rebuilds the drawing transform and its inverse, and then
 * invalidates so that OnPaint redraws. The transforms only fit the model once Model has been set,
 * because setting it builds the drawables and the bounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WW.Cad.Base;
using WW.Cad.Drawing;
using WW.Cad.Drawing.GDI;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Drawing;
using WW.Math;
using Point = System.Drawing.Point;
using Control = System.Windows.Forms.Control;

namespace DxfViewExample
{
	/// <summary>
	/// AutoCad view control.
	/// </summary>
	public class AutoCadViewControl : UserControl
	{
		private DxfModel model;
		private GDIGraphics3D gdiGraphics3D;
		private Matrix4D modelTransform = Matrix4D.Identity;
		private Bounds3D bounds;
		/// <summary>
		/// Screen-to-model inverse of the current drawing transform, refreshed by
		/// CalculateTo2DTransform and read by GetModelSpaceCoordinates.
		/// </summary>
		private Matrix4D from2DTransform;

		/// <summary>
		/// Pan offset in pixels and zoom multiplier, applied on top of the transform that fits the
		/// model into the control.
		/// </summary>
		private Vector3D translation = Vector3D.Zero;
		private double scaleFactor = 1;

		/// <summary>
		/// lastMouseLocation is the previous mouse position, used for pan deltas and for erasing
		/// the last rubber-band rectangle; mouseClickLocation is where the button went down.
		/// </summary>
		private Point lastMouseLocation;
		private Point mouseClickLocation;
		private bool mouseDown;
		/// <summary>
		/// Fixed at mouse down: Shift held alone at that moment makes the whole drag a zoom
		/// rectangle, so Ctrl+Shift does not count.
		/// </summary>
		private bool shiftPressed;

		private IContainer components;

		/// <summary>
		/// Constructor.
		/// </summary>
		public AutoCadViewControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			// Provide a graphics object to work with.
			GraphicsConfig graphicsConfig = new GraphicsConfig();
			graphicsConfig.BackColor = BackColor;
			graphicsConfig.CorrectColorForBackgroundColor = true;
			graphicsConfig.DisplayLineWeight = true;
			gdiGraphics3D = new GDIGraphics3D( graphicsConfig );
			gdiGraphics3D.TextPenWidth = 4;
			bounds = new Bounds3D();
			InitializeComponent();
		}

		/// <summary>
		/// The model that is being viewed.
		/// </summary>
		public DxfModel Model
		{
			get { return model; }
			set
			{
				model = value;
				if ( model != null )
				{
					// Drawables and bounds must be built before the transform, which reads bounds;
					// a null model leaves the previous drawables in place.
					gdiGraphics3D.CreateDrawables( model );
					gdiGraphics3D.BoundingBox( bounds, modelTransform );
					CalculateTo2DTransform();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Event raised when an entity gets selected in the view.
		/// </summary>
		public event EventHandler<EntityEventArgs> EntitySelected;

		/// <summary>
		/// Gets model space coordinates of the current mouse location.
		/// </summary>
		public Point2D GetModelSpaceCoordinates(Point2D screenSpaceCoordinates)
		{
			return from2DTransform.TransformTo2D( screenSpaceCoordinates );
		}

		/// <summary>
		/// Standard onPaint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// Draw the current model.
			gdiGraphics3D.Draw( e.Graphics, ClientRectangle );
		}

		/// <summary>
		/// The product applies right to left: it fits the model bounds into the client area inset
		/// by offset pixels, scales by scaleFactor, moves to the client centre, then adds the pan.
		/// cx and cy use integer division, so a width of 801 gives 400. Without a model only
		/// modelTransform is used. The return value is the view part, without modelTransform.
		/// </summary>
		private Matrix4D CalculateTo2DTransform()
		{
			Matrix4D perspectiveTransform = Matrix4D.Identity;
			if ( model != null && bounds != null )
			{
				double cx = ClientSize.Width / 2;
				double cy = ClientSize.Height / 2;
				double offset = 5;
				perspectiveTransform = 
					Transformation4D.Translation( translation ) *
					Transformation4D.Translation( cx, cy, 0 ) *
					Transformation4D.Scaling( scaleFactor ) *
					DxfUtil.GetScaleTransform(
						bounds.Corner1, bounds.Corner2, bounds.Center,
						new Point3D( offset, ClientSize.Height - 2 * offset, 0 ),
						new Point3D( ClientSize.Width - 2 * offset, offset, 0 ),
						Point3D.Zero
					);
			}
			gdiGraphics3D.To2DTransform = perspectiveTransform * modelTransform;
			from2DTransform = gdiGraphics3D.To2DTransform.GetInverse();
			return perspectiveTransform;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize( e );
			CalculateTo2DTransform();
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown( e );
			lastMouseLocation = e.Location;
			mouseClickLocation = e.Location;
			mouseDown = true;
			shiftPressed = ( ModifierKeys == Keys.Shift );
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove( e );
			if ( mouseDown )
			{
				if ( shiftPressed )
				{
					// The first call erases the rectangle drawn at the previous move, and the
					// second draws the new one.
					DrawReversibleRectangle( mouseClickLocation, lastMouseLocation );
					DrawReversibleRectangle( mouseClickLocation, e.Location );
				}
				else
				{
					// Example: moving from (100, 100) to (110, 95) adds (10, -5) to the pan.
					int dx = e.X - lastMouseLocation.X;
					int dy = e.Y - lastMouseLocation.Y;
					translation += new Vector3D( dx, dy, 0 );
					CalculateTo2DTransform();
					Invalidate();
				}
			}
			lastMouseLocation = e.Location;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp( e );
			mouseDown = false;
			if ( shiftPressed )
			{
				DrawReversibleRectangle( mouseClickLocation, lastMouseLocation );
				Point2D corner1 = new Point2D(
					Math.Min( mouseClickLocation.X, e.Location.X ),
					Math.Min( mouseClickLocation.Y, e.Location.Y )
					);
				Point2D corner2 = new Point2D(
					Math.Max( mouseClickLocation.X, e.Location.X ),
					Math.Max( mouseClickLocation.Y, e.Location.Y )
					);
				Vector2D delta = corner2 - corner1;
				// A rectangle of zero width or zero height is ignored, which keeps the division
				// below away from zero.
				if ( !(MathUtil.AreApproxEqual( delta.X, 0 ) ||
				       MathUtil.AreApproxEqual( delta.Y, 0 ))
				   )
				{
					Matrix4D currentTransform = CalculateTo2DTransform();
					// Example: an 800x600 client and a 200x100 rectangle give min(4, 6) = 4, so
					// the view zooms four times and the whole rectangle stays visible.
					double smallestRatio = Math.Min(
						ClientSize.Width / delta.X,
						ClientSize.Height / delta.Y
					);
					scaleFactor *= smallestRatio;
					// The rectangle centre is mapped to model space with the pre-zoom transform
					// and back to the screen with the new one; the pan then moves that point to
					// the client centre.
					Point3D corner1Model = ( Point3D ) ( corner1 + 0.5 * delta );
					Point3D corner2Model = currentTransform.GetInverse().Transform( corner1Model );
					Matrix4D afterZoomTransform = CalculateTo2DTransform();
					Point3D corner2ModelZoomed = afterZoomTransform.Transform( corner2Model );
					Point3D center = new Point3D( 0.5 * ClientSize.Width, 0.5 * ClientSize.Height, 0 );
					translation += center - corner2ModelZoomed;
					CalculateTo2DTransform();
					Invalidate();
				}
			}
			else if ( mouseClickLocation == e.Location )
			{
				// It's a click: do entity picking.
				Point2D currentLocation = new Point2D( e.X, e.Y );
				double distance;
				// Picking uses the transform in effect at the click, and only the first of the
				// closest entities is reported.
				var closestEntities = EntitySelector.GetClosestEntities(
					model,
					GraphicsConfig.BlackBackgroundCorrectForBackColor,
					gdiGraphics3D.To2DTransform,
					currentLocation, out distance );
				if ( closestEntities.Count > 0 )
				{
					OnEntitySelected( new EntityEventArgs( closestEntities[0].Entity ) );
				}
			}
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel( e );
			Matrix4D currentTransform = CalculateTo2DTransform();
			// Only the sign counts, so each wheel event zooms by 1.1 whatever its size; a zero
			// delta leaves the scale unchanged but still recomputes.
			int deltaSign = Math.Sign( e.Delta );
			if ( deltaSign > 0 )
			{
				scaleFactor *= 1.1;
			}
			else if ( deltaSign < 0 )
			{
				scaleFactor /= 1.1;
			}
			Point3D mouseLocation = new Point3D( e.X, e.Y, 0 );
			Point3D mouseLocationModel = currentTransform.GetInverse().Transform( mouseLocation );

			Matrix4D afterZoomTransform = CalculateTo2DTransform();
			Point3D mouseLocationModelZoomed = afterZoomTransform.Transform( mouseLocationModel );

			// Shifts the pan so that the model point under the cursor before zooming stays under
			// it.
			translation += mouseLocation - mouseLocationModelZoomed;
			CalculateTo2DTransform();
			Invalidate();
		}

		protected virtual void OnEntitySelected(EntityEventArgs e)
		{
			// Copying the handler keeps a subscriber removed between the check and the call from
			// causing a null call.
			var handler = EntitySelected;
			if ( handler != null )
			{
				handler( this, e );
			}
		}

		protected void DrawReversibleRectangle(Point p1, Point p2)
		{
			// ControlPaint.DrawReversibleLine takes screen coordinates, and drawing the same line
			// twice restores the screen.
			p1 = PointToScreen( p1 );
			p2 = PointToScreen( p2 );
			ControlPaint.DrawReversibleLine( new Point( p1.X, p1.Y ), new Point( p1.X, p2.Y ), Color.White );
			ControlPaint.DrawReversibleLine( new Point( p1.X, p2.Y ), new Point( p2.X, p2.Y ), Color.White );
			ControlPaint.DrawReversibleLine( new Point( p2.X, p2.Y ), new Point( p2.X, p1.Y ), Color.White );
			ControlPaint.DrawReversibleLine( new Point( p2.X, p1.Y ), new Point( p1.X, p1.Y ), Color.White );
		}

		public void DoMouseWheel(MouseEventArgs e)
		{
			OnMouseWheel( e );
		}

		/// <summary>
		/// Dispose this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ViewControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.Name = "ViewControl";
			this.ResumeLayout(false);

		}

		#endregion
	}


	/// <summary>
	/// Carries the entity picked in an AutoCadViewControl to EntitySelected handlers.
	/// </summary>
	public class EntityEventArgs : EventArgs
	{
		private DxfEntity entity;


		public EntityEventArgs(DxfEntity entity)
		{
			this.entity = entity;
		}


		public DxfEntity Entity
		{
			get
			{
				return entity;
			}
		}

	}
}
