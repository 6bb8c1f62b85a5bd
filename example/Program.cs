/*
 * Reads a path geometry and a distance from the arguments, calls Ofset.OfsetPath once for each
 * direction flag, and prints each child geometry of the result.
 */
using System;
using System.Globalization;
using System.Windows.Media;
using System.Windows.Shapes;
using PathOperations;

namespace Example
{
    public static class Program
    {
        // Usage: Example.exe "M0,0 L10,0 L10,10" 2
        [STAThread]
        public static void Main(string[] Args)
        {
            Path P = new Path() { Data = Geometry.Parse(Args[0]) };
            // InvariantCulture makes a value like "2.5" parse the same under any locale.
            double Distance = double.Parse(Args[1], CultureInfo.InvariantCulture);

            // Runs false first, then true.
            foreach (bool Direction in new[] { false, true })
            {
                Path Result = Ofset.OfsetPath(P, Distance, Direction);
                Console.WriteLine("Direction " + Direction + ":");
                // Reads Result.Data as a GeometryGroup.
                foreach (Geometry Piece in (Result.Data as GeometryGroup).Children)
                    Console.WriteLine("  " + Piece);
            }
        }
    }
}
