using System;
using System.Drawing;

namespace RennoZa.GarsaRo.Animation
{
    /// <summary>
    /// Move of one profile slot icon from one place to another in idelta steps: a straight line when onlyTrans,
    /// otherwise an arc of RADIUS pixels bulging up (or down, when BppOk, so that two slots that swap pass each other).
    /// </summary>
    public class SlotMoveAnimation
    {
        public int origin;
        public int dest;
        public Point start_pos;
        public Point end_pos;
        public int RADIUS;
        public int DIAM;
        public int idelta = 1;
        public bool onlyTrans;
        public bool BppOk;
        public Point[] path = new Point[0];

        public void calculatePath()
        {
            int steps = Math.Max(1, idelta);
            path = new Point[steps + 1];
            for (int i = 0; i <= steps; i++)
            {
                double t = Math.Min(1.0, (i + 1) / (double)steps);
                double lift = onlyTrans ? 0 : RADIUS * Math.Sin(Math.PI * t) * (BppOk ? 1 : -1);
                path[i] = new Point((int)Math.Round(start_pos.X + (end_pos.X - start_pos.X) * t),
                                    (int)Math.Round(start_pos.Y + (end_pos.Y - start_pos.Y) * t + lift));
            }
        }
    }
}
