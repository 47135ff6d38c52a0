using System;
using System.Globalization;

namespace GaldeLia
{
    /// <summary>
    /// A static class holding mathematical helper functions and double precision comparison operators
    /// </summary>
    public sealed class Math
    {
        /// <summary>
        /// 2 times PI
        /// </summary>
        public const double PI2 = 6.283185307179586;

        #region Constructor
        /// <summary>
        /// Prevent instantiation of the class
        /// </summary>
        private Math() { }
        #endregion

        #region Question
        /// <summary>
        /// Computers if loeftOperand == rightOperand within the given presision
        /// </summary>
        /// <param name="leftOperand">The value to the left of the == comparision</param>
        /// <param name="rightOperand">The value to the right of the == comparision</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision 
        /// </returns>
        public static bool Equality(double leftOperand, double rightOperand, double precision)
        {
            // Precision is an absolute difference, not relative to the size of the operands, and
            // the bound is inclusive, so values exactly precision apart count as equal. A NaN
            // operand always gives false.
            return System.Math.Abs(leftOperand - rightOperand) <= precision;
        }

        /// <summary>
        /// Computers if loeftOperand less than rightOperand within the given presision
        /// </summary>
        /// <param name="leftOperand">The value to the left of the &lt; comparision</param>
        /// <param name="rightOperand">The value to the right of the &lt; comparision</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool LessThan(double leftOperand, double rightOperand, double precision)
        {
            // Strict comparisons shift the bound so that values within precision of each other are
            // treated as equal and never as less. With precision 0.01, 1.995 < 2 is false here,
            // while 1.98 < 2 is true.
            return leftOperand < rightOperand - precision;
        }

        /// <summary>
        /// Computers if loeftOperand less than or equal to rightOperand within the given presision
        /// </summary>
        /// <param name="leftOperand">The value to the left of the &lt;= comparision</param>
        /// <param name="rightOperand">The value to the right of the &lt;= comparision</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool LessThanEqual(double leftOperand, double rightOperand, double precision)
        {
            // Widening the bound is the counterpart of LessThan: with precision 0.01, 2.005 <= 2
            // is true. For any operands this returns the opposite of GreaterThan.
            return leftOperand <= rightOperand + precision;
        }

        /// <summary>
        /// Computers if value is less than 0 within the given presision
        /// </summary>
        /// <param name="value">The value to compare against zero</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool LessThanZero(double value, double precision)
        {
            // Same rule as LessThan with a right operand of 0: -0.005 with precision 0.01 is not
            // below zero.
            return value < -precision;
        }

        /// <summary>
        /// Computers if value is less than or equalt to 0 within the given presision
        /// </summary>
        /// <param name="value">The value to compare against zero</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool LessThanEqualZero(double value, double precision)
        {
            // Inclusive of the tolerance band, so 0.005 with precision 0.01 counts as <= 0.
            return value <= precision;
        }

        /// <summary>
        /// Computers if loeftOperand greater than rightOperand within the given presision
        /// </summary>
        /// <param name="leftOperand">The value to the left of the > comparision</param>
        /// <param name="rightOperand">The value to the right of the > comparision</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool GreaterThan(double leftOperand, double rightOperand, double precision)
        {
            // Mirrors LessThan: with precision 0.01, 2.005 > 2 is false, so the result is always
            // the negation of LessThanEqual.
            return leftOperand > rightOperand + precision;
        }

        /// <summary>
        /// Computers if loeftOperand greater than or equal to rightOperand within the given presision
        /// </summary>
        /// <param name="leftOperand">The value to the left of the >= comparision</param>
        /// <param name="rightOperand">The value to the right of the >= comparision</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool GreaterThanEqual(double leftOperand, double rightOperand, double precision)
        {
            // With precision 0.01, 1.995 >= 2 is true; the result is always the negation of
            // LessThan.
            return leftOperand >= rightOperand - precision;
        }

        /// <summary>
        /// Computers if value is greater than 0 within the given presision
        /// </summary>
        /// <param name="value">The value to compare against zero</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool GreaterThanZero(double value, double precision)
        {
            // Values inside the band [-precision, precision] are treated as zero, so they are not
            // greater.
            return value > precision;
        }

        /// <summary>
        /// Computers if value is greater than or equalt to 0 within the given presision
        /// </summary>
        /// <param name="value">The value to compare against zero</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool GreaterThanEqualZero(double value, double precision)
        {
            // -0.005 with precision 0.01 counts as >= 0.
            return value >= -precision;
        }

        /// <summary>
        /// Computers if value is == to 0 within the given presision
        /// </summary>
        /// <param name="value">The value to compare against zero</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool EqualToZero(double value, double precision)
        {
            // Equivalent to Equality(value, 0, precision), inclusive at both ends of the band.
            return value >= -precision && value <= precision;
        }

        /// <summary>
        /// Computers if value is != to 0 within the given presision
        /// </summary>
        /// <param name="value">The value to compare against zero</param>
        /// <param name="precision">The precision to use for doing the comparison</param>
        /// <returns>
        /// true if the comparision is true within the given precision
        /// </returns>
        public static bool NotEqualToZero(double value, double precision)
        {
            // Exact negation of EqualToZero for non-NaN values; a NaN value gives false from both.
            return value < -precision || value > precision;
        }

        /// <summary>
        /// Comnputes if a given number is a whole number within the given precision (i.e. No decimal component)
        /// </summary>
        /// <param name="value">The value to check if it is an whole number</param>
        /// <param name="precision">The precision to use when determining if the given value is a whole number</param>
        /// <returns>
        /// true if the given value as a whole number )
        /// </returns>
        public static bool IsWholeNumber(double value, double precision)
        {
            // Convert.ToInt32 rounds to the nearest integer with ties going to the even one, so
            // 2.5 becomes 2 and 2.9999 becomes 3; with precision 0.001, 2.9999 counts as whole.
            // Values outside the Int32 range, and NaN, make Convert.ToInt32 throw
            // OverflowException instead of returning false.
            return Equality(value, Convert.ToInt32(value), precision);
        }
        #endregion

        #region Operation
        /// <summary>
        /// A method to squre a value (multiply it by it self)
        /// </summary>
        /// <param name="value">The value to square</param>
        /// <returns>
        /// A value that has been multiplied by it self
        /// </returns>
        public static double Squared(double value)
        {
            // Large inputs overflow to positive infinity, for example 1e200 squared.
            return value * value;
        }
        #endregion

        #region Misc

        /// <summary>
        /// A method to determine if a given number is odd
        /// </summary>
        /// <param name="value">The value to test for odd</param>
        /// <returns>
        /// true if the value is odd; otherwise false
        /// </returns>
        public static bool IsOdd(int value)
        {
            // Masking the low bit works for negatives too: two's complement keeps bit 0 set for
            // odd values, so -3 gives 1 and counts as odd, where -3 % 2 would give -1.
            return (value & 1) > 0;
        }

        /// <summary>
        /// Returns true if the given expression is a number.
        /// </summary>
        /// <param name="expression">The expression to test</param>
        /// <returns>True if the expression is a number; otherwise false</returns>
        public static bool IsNumeric(string expression)
        {
            double number;
            // A new CultureInfo is built on every call; the parse only needs its decimal point and
            // sign symbols.
            // AllowDecimalPoint and AllowLeadingSign leave out thousands separators, exponents and
            // surrounding whitespace, so "1,000", "1e5" and " 5" all return false. The en-GB
            // culture fixes '.' as the decimal point whatever the machine's culture is, so "3,5"
            // is rejected everywhere. A null expression returns false rather than throwing.
            return double.TryParse(expression, NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, new CultureInfo("en-GB"), out number);
        }
        #endregion
    }
}
