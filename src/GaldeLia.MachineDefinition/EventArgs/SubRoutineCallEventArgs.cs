/*
 * Carries the number of the subroutine being called, for a subroutine-call notification; the value
 * is stored once and SubRoutineNumber returns it unchanged.
 */
namespace GaldeLia.EventArgs
{
    using System;

    public sealed class SubRoutineCallEventArgs : EventArgs
    {
        #region Private fields

        /// <summary>
        /// Stored as a double, with no rounding or range check.
        /// </summary>
        private readonly double subRoutineNumber;

        #endregion

        #region Constructor

        public SubRoutineCallEventArgs(double subRoutineNumber)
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
