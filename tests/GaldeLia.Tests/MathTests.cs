/*
 * Pins the tolerance rules of GaldeLia.Math: a difference no larger than the tolerance counts as
 * equal, so strict comparisons exclude the band edge and inclusive ones include it. NaN is neither
 * equal nor not-equal. It also checks IsWholeNumber, IsOdd and IsNumeric, the last under a German
 * culture so that the accepted decimal point cannot come from the current culture.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

namespace GaldeLiaTests
{
    /// <summary>
    /// GaldeLia.Math: the tolerant comparisons at their band edges and the number helpers.
    /// </summary>
    public class MathTests
    {
        [Fact]
        public void TolerantComparisonsTreatTheBandAsEqualAndIncludeItsEdges()
        {
            // 0.25 and 0.5 are exact in binary, so the edges are exact too.
            Assert.True(GaldeLia.Math.Equality(2.0, 2.25, 0.25));
            Assert.False(GaldeLia.Math.Equality(2.0, 2.5, 0.25));
            Assert.False(GaldeLia.Math.Equality(double.NaN, double.NaN, 0.25));

            // 1.75 lies exactly 0.25 below 2.0, on the band edge, so it is not less; 1.5 lies
            // outside the band.
            Assert.False(GaldeLia.Math.LessThan(1.75, 2.0, 0.25));
            Assert.True(GaldeLia.Math.LessThan(1.5, 2.0, 0.25));
            Assert.True(GaldeLia.Math.LessThanEqual(2.25, 2.0, 0.25));
            Assert.False(GaldeLia.Math.LessThanEqual(2.5, 2.0, 0.25));

            Assert.False(GaldeLia.Math.GreaterThan(2.25, 2.0, 0.25));
            Assert.True(GaldeLia.Math.GreaterThan(2.5, 2.0, 0.25));
            Assert.True(GaldeLia.Math.GreaterThanEqual(1.75, 2.0, 0.25));
            Assert.False(GaldeLia.Math.GreaterThanEqual(1.5, 2.0, 0.25));

            // The zero forms act as comparisons against 0: −0.25 sits on the edge, so it is not
            // below zero.
            Assert.False(GaldeLia.Math.LessThanZero(-0.25, 0.25));
            Assert.True(GaldeLia.Math.LessThanZero(-0.5, 0.25));
            Assert.True(GaldeLia.Math.LessThanEqualZero(0.25, 0.25));
            Assert.False(GaldeLia.Math.LessThanEqualZero(0.5, 0.25));
            Assert.False(GaldeLia.Math.GreaterThanZero(0.25, 0.25));
            Assert.True(GaldeLia.Math.GreaterThanZero(0.5, 0.25));
            Assert.True(GaldeLia.Math.GreaterThanEqualZero(-0.25, 0.25));
            Assert.False(GaldeLia.Math.GreaterThanEqualZero(-0.5, 0.25));

            Assert.True(GaldeLia.Math.EqualToZero(-0.25, 0.25));
            Assert.True(GaldeLia.Math.EqualToZero(0.25, 0.25));
            Assert.False(GaldeLia.Math.EqualToZero(0.5, 0.25));
            Assert.False(GaldeLia.Math.NotEqualToZero(0.25, 0.25));
            Assert.True(GaldeLia.Math.NotEqualToZero(-0.5, 0.25));
            Assert.False(GaldeLia.Math.NotEqualToZero(double.NaN, 0.25));
        }

        [Fact]
        public void IsWholeNumberRoundsToTheNearestIntegerWithinThePrecision()
        {
            // 2.9999 is 0.0001 from 3, within 0.001; −4.0 passes even with precision 0, so the
            // precision bound is inclusive.
            Assert.True(GaldeLia.Math.IsWholeNumber(2.9999, 0.001));
            Assert.True(GaldeLia.Math.IsWholeNumber(-4.0, 0.0));
            // 2.5 rounds to the even 2, half a unit away.
            Assert.False(GaldeLia.Math.IsWholeNumber(2.5, 0.001));
            // Large inputs such as 1e12 throw OverflowException instead of returning a result.
            Assert.Throws<OverflowException>(() => GaldeLia.Math.IsWholeNumber(1e12, 0.001));
        }

        [Fact]
        public void IsOddCountsNegativeOddNumbers()
        {
            // In C#, −3 % 2 is −1, so a negative odd number must still count as odd.
            Assert.True(GaldeLia.Math.IsOdd(-3));
            Assert.True(GaldeLia.Math.IsOdd(7));
            Assert.False(GaldeLia.Math.IsOdd(-4));
            Assert.False(GaldeLia.Math.IsOdd(0));
        }

        [Fact]
        public void IsNumericTakesAPointDecimalAndASignWhateverTheCulture()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator, so accepting "3.5" and rejecting "3,5"
            // shows a fixed point-decimal format.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.True(GaldeLia.Math.IsNumeric("3.5"));
                Assert.True(GaldeLia.Math.IsNumeric("-2"));
                Assert.False(GaldeLia.Math.IsNumeric("3,5"));
                Assert.False(GaldeLia.Math.IsNumeric("1,000"));
                // Exponents, group separators and a leading space are all rejected, and null gives
                // false rather than throwing.
                Assert.False(GaldeLia.Math.IsNumeric("1e5"));
                Assert.False(GaldeLia.Math.IsNumeric(" 5"));
                Assert.False(GaldeLia.Math.IsNumeric(null));
            }
            finally
            {
                // Restores the thread culture so that later tests on this thread are unaffected.
                Thread.CurrentThread.CurrentCulture = before;
            }
        }
    }
}
