using System;


namespace GaldeLia.EventArgs
{
    /// <summary>
    /// Generic start of all subroutines that will be written at the start or end of the NC code file
    /// </summary>
    public sealed class SubRoutineAllStartEventArgs : System.EventArgs
    {
        readonly bool metric;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubRoutineAllStartEventArgs"/> class.
        /// </summary>
        /// <param name="metric">if set to <c>true</c> [metric].</param>
        public SubRoutineAllStartEventArgs(bool metric)
        {
            // The unit system is fixed here, so the opening of the subroutine block cannot change
            // units partway through it.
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
