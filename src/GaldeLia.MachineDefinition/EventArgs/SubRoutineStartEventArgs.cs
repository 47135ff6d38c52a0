/*
 * Carries the number of the subroutine that is starting; the value is set once at construction and
 * read back unchanged through SubRoutineNumber.
 */
namespace GaldeLia.EventArgs
{
    using System;

    public sealed class SubRoutineStartEventArgs : EventArgs
    {
        #region Private fields

        /// <summary>
        /// Stored as a double, with no rounding or range check.
        /// </summary>
        private readonly double subRoutineNumber;

        #endregion

        #region Constructor

        public SubRoutineStartEventArgs(double subRoutineNumber)
        {
            this.subRoutineNumber = subRoutineNumber;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Sub routine number.
        /// </summary>
        public double SubRoutineNumber
        {
            get { return subRoutineNumber; }
        }

        #endregion
    }
}
