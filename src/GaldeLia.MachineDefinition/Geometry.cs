namespace GaldeLia
{
    using System;

    /// <summary>
    /// Small numeric helpers for angle conversion and tolerant comparison of doubles.
    /// </summary>
    internal class Geometry
    {
        /// <summary>
        /// Tolerance of 1e-8 used to treat values as zero or equal despite floating point rounding.
        /// </summary>
        internal const double ZERO_MAX = 0.00000001d; // 8 decimal places

        /// <summary>
        /// Returns the angle of the point about the centre in degrees, in the range -180 to 180
        /// that Atan2 gives; for example centre (0,0) and point (0,1) gives 90, and point (-1,0)
        /// gives 180.
        /// </summary>
        internal static double CartesianToPolar(double centrePointX, double centrePointY, 
                                                double pointX, double pointY)
        {
            // Atan2 takes y first; swapping the arguments would mirror the angle about the 45
            // degree line.
            double radian = Math.Atan2(pointY - centrePointY, pointX - centrePointX);
            return RadianToDegree(radian);
        }

        internal static double RadianToDegree(double radian)
        {
            // For example pi/2 radians becomes 90 degrees.
            return radian * 180d / Math.PI;
        }

        /// <summary>
        /// Test performed to see if two numbers are equal to within a specified precision
        /// </summary>
        internal static bool Equality(double leftOperand, double rightOperand, double precision)
        {
            return (Math.Abs(leftOperand - rightOperand) <= precision);
        }
    }
}
