/*
 * Checks the command line, turns its nine numbers into a clockwise or counter-clockwise
 * interpolation event, and prints six properties read back from that event. Exit code 2 means the
 * command line was rejected, and 0 means the values were printed.
 */
using System;
using System.Globalization;
using GaldeLia.EventArgs;

namespace ArcExample
{
    /// <summary>
    /// Builds a CW or CCW arc event from the numbers on its command line and prints what a
    /// machine definition reads from it.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Exactly ten arguments are needed: the lowercase word "cw" or "ccw", then nine
            // numbers. Anything else prints the usage line and exits with 2.
            if (args.Length != 10 || (args[0] != "cw" && args[0] != "ccw"))
            {
                Console.Error.WriteLine("usage: GaldeLia.ArcExample cw|ccw startX startY startZ endX endY endZ centreX centreY feedRate");
                return 2;
            }

            double[] numbers = new double[9];
            for (int index = 0; index < numbers.Length; index++)
            {
                // Index + 1 skips the direction word, so numbers[0] is startX and numbers[8] is
                // feedRate. Text that is not a number makes double.Parse throw.
                numbers[index] = double.Parse(args[index + 1], CultureInfo.InvariantCulture);
            }

            if (args[0] == "cw")
            {
                // The nine numbers go to the constructor in command-line order, with null as the
                // last argument.
                CWInterpolationEventArgs arc = new CWInterpolationEventArgs(numbers[0], numbers[1], numbers[2], numbers[3],
                    numbers[4], numbers[5], numbers[6], numbers[7], numbers[8], null);
                Print(arc.Radius, arc.IncrementalCentreX, arc.IncrementalCentreY, arc.Helical, arc.StartPointAngle, arc.EndPointAngle);
            }
            else
            {
                CCWInterpolationEventArgs arc = new CCWInterpolationEventArgs(numbers[0], numbers[1], numbers[2], numbers[3],
                    numbers[4], numbers[5], numbers[6], numbers[7], numbers[8], null);
                Print(arc.Radius, arc.IncrementalCentreX, arc.IncrementalCentreY, arc.Helical, arc.StartPointAngle, arc.EndPointAngle);
            }

            return 0;
        }

        /// <summary>
        /// Both branches pass the same six values, so the two arc types print the same way.
        /// </summary>
        private static void Print(double radius, double incrementalCentreX, double incrementalCentreY, bool helical,
            double startPointAngle, double endPointAngle)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "radius: {0}", radius));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "incremental centre: I{0} J{1}", incrementalCentreX, incrementalCentreY));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "helical: {0}", helical));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "start angle: {0}", startPointAngle));
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "end angle: {0}", endPointAngle));
        }
    }
}
