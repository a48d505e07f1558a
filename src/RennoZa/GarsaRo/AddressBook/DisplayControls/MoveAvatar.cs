using System;
using System.Collections.Generic;
using System.Drawing;

namespace RennoZa.GarsaRo.AddressBook.DisplayControls
{
    /// <summary>
    /// Path of one profile bubble of a contact row while the profiles are reordered: MaxStep points from StartPoint
    /// to EndPoint, overshooting by BouncingDeep pixels and settling back over the last BouncingSteps steps.
    /// A bubble that IsNotStarted waits for the first half of the animation; one that IsEndReached is done by then.
    /// </summary>
    internal class MoveAvatar
    {
        public int ButtonIndex;
        public int ProfileIndex;
        public Point StartPoint;
        public Point EndPoint;
        public int BouncingDeep;
        public int BouncingSteps;
        public int MaxStep;
        public bool IsNotStarted;
        public bool IsEndReached;
        public List<Point> Points = new List<Point>();

        public void CalculatePoints()
        {
            Points.Clear();
            int first = IsNotStarted ? MaxStep / 2 : 0;
            int last = IsEndReached ? MaxStep / 2 : MaxStep - 1;
            int bounce = Math.Min(BouncingSteps, Math.Max(0, last - first - 1));
            double dx = EndPoint.X - StartPoint.X, dy = EndPoint.Y - StartPoint.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            double over = length > 0 ? BouncingDeep / length : 0;
            for (int step = 0; step < MaxStep; step++)
            {
                double t;
                if (step <= first) t = 0;
                else if (step >= last) t = 1;
                else if (step < last - bounce) t = (1 + over) * (step - first) / (last - bounce - first);
                else t = 1 + over * (last - step) / (bounce + 1.0);
                Points.Add(new Point(StartPoint.X + (int)Math.Round(dx * t), StartPoint.Y + (int)Math.Round(dy * t)));
            }
        }
    }
}
