/*
 * Carries the number of the subroutine that is ending; the constructor fixes it in a readonly
 * field and SubRoutineNumber returns it as given.
 */
namespace GaldeLia.EventArgs
{
    using System;

    public sealed class SubRoutineEndEventArgs : EventArgs
    {
        #region Private fields

        /// <summary>
        /// Stored as a double, with no rounding or range check.
        /// </summary>
        private readonly double subRoutineNumber;

        #endregion

        #region Constructor

        public SubRoutineEndEventArgs(double subRoutineNumber)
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
