using System;


namespace GaldeLia.EventArgs
{
    /// <summary>
    /// Generic end of all subroutines that will be written at the start or end of the NC code file
    /// </summary>
    public sealed class SubRoutineAllEndEventArgs : System.EventArgs
    {
        readonly bool metric;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubRoutineAllEndEventArgs"/> class.
        /// </summary>
        /// <param name="metric">if set to <c>true</c> [metric].</param>
        public SubRoutineAllEndEventArgs(bool metric)
        {
            // The unit system is fixed here, so the closing of the subroutine block uses the same
            // units it was given at construction.
            this.metric = metric;
        }

        #region Properties

        /// <summary>
        /// Gets a value indicating whether [metric].
        /// </summary>
        public bool Metric
        {
            get
            {
                return metric;
            }
        }

        #endregion Properties
    }
}
