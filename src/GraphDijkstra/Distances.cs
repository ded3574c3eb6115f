using System;
using System.Drawing;
using System.Linq;

namespace BP_Selroro.GraphDijkstra
{
    /// <summary>
    /// Straight-line distances between two points.
    /// </summary>
    class Distances
    {
        /// <summary>
        /// metriky pre 2D priestor
        /// </summary>
        /// <param name="x1">prva suradnica x</param>
        /// <param name="y1">prva suradnica y</param>
        /// <param name="x2">druha suradnica x</param>
        /// <param name="y2">druha suradnica y</param>
        /// <returns>vzdialenost dvoch bodov</returns>
        public static int Distance2D(int x1, int y1, int x2, int y2) //euklidovska
        {
            double xp = Math.Pow(x2 - x1, 2);
            double yp = Math.Pow(y2 - y1, 2);
            double wp = xp + yp;
            return (int)Math.Sqrt(wp);
        }

        /// <summary>
        /// over-podpis 2D metrik
        /// </summary>
        /// <param name="from">prvy bod</param>
        /// <param name="target">druhy bod</param>
        /// <returns></returns>
        public static double Distance2D(Point from, Point target)
        {
            double x = target.X - from.X;
            double y = target.Y - from.Y;
            return Math.Sqrt((x * x) + (y * y));
        }
    }
}
