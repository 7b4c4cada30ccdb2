/*
 * Drives a rectangle status indicator. Start shows the rectangle and fills it with a two-stop
 * gradient whose first stop slides between offsets 1 and 0. Stop hides it and swaps in a
 * transparent fill. ShowImage separately reveals an image through a circular clip that grows from
 * its centre over ten seconds.
 */
#region

using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

#endregion

namespace BlueRadar.UI
{
    class StatusIndicatorAnimation
    {
        DoubleAnimation da1;
        GradientStop s1, s2;
        Rectangle rect;

        LinearGradientBrush animatedBrush;
        SolidColorBrush inanimateBrush;

        public StatusIndicatorAnimation(Rectangle rect)
        {
            this.rect = rect;

            // Runs 1 to 0 in two seconds, then back, so one full cycle takes four seconds and
            // repeats without end.
            da1 = new DoubleAnimation(1, 0, TimeSpan.FromSeconds(2));
            da1.RepeatBehavior = RepeatBehavior.Forever;
            da1.AutoReverse = true;

            s1 = new GradientStop(Colors.Transparent, 0);
            s2 = new GradientStop(Colors.Blue, 1);

            animatedBrush = new LinearGradientBrush();
            animatedBrush.GradientStops.Add(s1);
            animatedBrush.GradientStops.Add(s2);

            inanimateBrush = Brushes.Transparent;
        }




        public void ShowImage(System.Windows.Controls.Image image)
        {

            double radiusMax = 0;
            var clip = new EllipseGeometry();
            clip.RadiusX = 0;
            clip.RadiusY = 0;
            double x = image.Source.Width / 2;
            double y = image.Source.Height / 2;
            clip.Center = new Point(x, y);

            image.Clip = clip;

            // Half the longer side, plus 50 below. For example, a 200 by 100 source gives 100, so
            // the clip grows to 150, past the corner distance of about 112.
            if (image.Source.Width > image.Source.Height)
                radiusMax = image.Source.Width / 2;
            else
                radiusMax = image.Source.Height / 2;

            var animationX = new DoubleAnimation();
            animationX.From = 0;
            animationX.To = radiusMax + 50;
            animationX.Duration = new Duration(TimeSpan.Parse("0:0:10"));
            // Using the same animation for both radii keeps the clip a circle.
            clip.BeginAnimation(EllipseGeometry.RadiusXProperty, animationX);
            clip.BeginAnimation(EllipseGeometry.RadiusYProperty, animationX);
        }

        public void Start()
        {
            rect.Visibility = Visibility.Visible;
            // The brush holds this stop, so the offset animation shows in the fill.
            s1.BeginAnimation(GradientStop.OffsetProperty, da1);
            rect.Fill = animatedBrush;
        }

        public void Stop()
        {
            rect.Visibility = Visibility.Hidden;
            rect.Fill = inanimateBrush;
        }
    }
}
