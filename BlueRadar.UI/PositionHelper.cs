/*
 * Picks a random point inside a circle of radius 225 centred on (200, 200), the middle of the
 * 400-pixel radar canvas. It exposes the point through X and Y with the axes swapped.
 */
#region

using System;
using System.Windows.Controls;

#endregion

namespace BlueRadar.UI
{
// Business class - Helper of random positions
    public class PositionHelper
    {
        private readonly Random rnd;
        private readonly Canvas RadarGrid;
        private double xPos;
        private double yPos;

        public double X
        {
            get { return xPos; }
            set { xPos = value; }
        }

        public double Y
        {
            get { return yPos; }
            set { yPos = value; }
        }

        private int r = 225;
        private double delta = 200;

        public PositionHelper(Canvas radar)
        {
            rnd = new Random();
            RadarGrid = radar;
        }

        public void Random()
        {
            double x = 0;
            double y = 0;
            // Starting at (0, 0), about 283 from the centre, forces at least one pass. Each pass
            // lands exactly radius (0 to 224) from the centre, inside the circle.
            while (Math.Pow(x - delta, 2) + Math.Pow(y - delta, 2) > Math.Pow(r, 2))
            {
                var angle = rnd.Next(0, 360);
                var radius = rnd.Next(0, r);
                x = Math.Sin(angle)*radius + delta;
                y = Math.Cos(angle)*radius + delta;
            }

            Y = x;
            X = y;
        }
    }
}
