/*
 * Draws a WPF circular progress arc from dependency properties. Setting Percentage converts it to
 * Angle in degrees, and any change to Angle, Radius or StrokeThickness calls RenderArc. RenderArc
 * writes the figure's start point and the arc segment's end point, size and large-arc flag. The
 * arc starts at 12 o'clock, runs clockwise and sits inset by half the stroke thickness inside a
 * square of side 2×Radius. SegmentColor has no change callback and is not read by this code.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class CircularProgressBar
    {
        public static readonly DependencyProperty PercentageProperty = DependencyProperty.Register(nameof(Percentage), typeof(double), typeof(CircularProgressBar), new PropertyMetadata(65.0, OnPercentageChanged));
        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(CircularProgressBar), new PropertyMetadata(5.0, OnPropertyChanged));
        public static readonly DependencyProperty SegmentColorProperty = DependencyProperty.Register(nameof(SegmentColor), typeof(Brush), typeof(CircularProgressBar), new PropertyMetadata(new SolidColorBrush(Colors.Red)));
        public static readonly DependencyProperty RadiusProperty = DependencyProperty.Register(nameof(Radius), typeof(double), typeof(CircularProgressBar), new PropertyMetadata(25.0, OnPropertyChanged));
        public static readonly DependencyProperty AngleProperty = DependencyProperty.Register(nameof(Angle), typeof(double), typeof(CircularProgressBar), new PropertyMetadata(120.0, OnPropertyChanged));

        public CircularProgressBar()
        {
            InitializeComponent();

            // With the default 65 percent this gives 234 degrees, which differs from the 120
            // default, so setting it already fires the Angle callback before RenderArc is called
            // explicitly.
            Angle = Percentage * 360 / 100;
            RenderArc();
        }

        public double Radius
        {
            get { return (double)GetValue(RadiusProperty); }
            set { SetValue(RadiusProperty, value); }
        }

        public Brush SegmentColor
        {
            get { return (Brush)GetValue(SegmentColorProperty); }
            set { SetValue(SegmentColorProperty, value); }
        }

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }

        public double Percentage
        {
            get { return (double)GetValue(PercentageProperty); }
            set { SetValue(PercentageProperty, value); }
        }

        public double Angle
        {
            get { return (double)GetValue(AngleProperty); }
            set { SetValue(AngleProperty, value); }
        }

        private static void OnPercentageChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is CircularProgressBar progressBar)
            {
                // Maps 0–100 onto 0–360 degrees; for example, 25 percent gives 90 degrees, a
                // quarter arc ending at 3 o'clock.
                progressBar.Angle = progressBar.Percentage * 360 / 100;
            }
        }

        private static void OnPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            if (sender is CircularProgressBar progressBar)
            {
                progressBar.RenderArc();
            }
        }

        public void RenderArc()
        {
            // Half the stroke, rounded down, keeps the stroke's outer edge inside the square:
            // Radius 25 and thickness 5 give offset 2 and start point (25, 2).
            var strokeOffset = Math.Floor(0.5 * StrokeThickness);

            var startPoint = new Point(Radius, strokeOffset);
            // For Angle 234 with radius 23, the point relative to the centre is about (−18.6,
            // 13.5), and shifting by Radius moves it to about (6.4, 38.5).
            var endPoint = ComputeCartesianCoordinate(Angle, Radius - strokeOffset);
            endPoint.X += Radius;
            endPoint.Y += Radius;

            PathRoot.Width = Radius * 2;
            PathRoot.Height = Radius * 2;

            // Above 180 degrees the longer of the two possible arcs between the points must be
            // chosen.
            var largeArc = Angle > 180.0;
            var size = new Size(Radius - strokeOffset, Radius - strokeOffset);

            PathFigure.StartPoint = startPoint;

            // Note: This prevents the start and end points from overlapping.
            if (Math.Abs(startPoint.X - Math.Round(endPoint.X)) < 0.0001 && Math.Abs(startPoint.Y - Math.Round(endPoint.Y)) < 0.0001)
            {
                // At 0 or 360 degrees the end point equals the start, e.g. (25, 2), and an arc
                // between identical points draws nothing, so the end is nudged left.
                endPoint.X -= 0.01;
            }

            ArcSegment.Point = endPoint;
            ArcSegment.Size = size;
            ArcSegment.IsLargeArc = largeArc;
        }

        private static Point ComputeCartesianCoordinate(double angle, double radius)
        {
            // Note: Adjust the angle by -90 degrees to ensure the
            // progress arc starts at the 12 o'clock position.
            double angleRad = (Math.PI / 180.0) * (angle - 90);

            // Screen Y grows downward, so positive sine moves down and the arc runs clockwise: 90
            // degrees gives (radius, 0), the 3 o'clock point.
            double x = radius * Math.Cos(angleRad);
            double y = radius * Math.Sin(angleRad);

            return new Point(x, y);
        }
    }
}
