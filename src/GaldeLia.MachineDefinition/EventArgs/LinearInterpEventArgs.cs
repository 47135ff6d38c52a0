namespace GaldeLia.EventArgs
{
    using System;


    /// <summary>
    /// Generic linear interpolation event (movement) args
    /// </summary>
    public sealed class LinearInterpEventArgs : System.EventArgs
    {
        /// <summary>
        /// Start and end positions are both absolute, so a handler that wants incremental output
        /// must subtract the start from the end itself.
        /// </summary>
        readonly double absoluteStartXPosition;
        readonly double absoluteStartYPosition;
        readonly double absoluteStartZPosition;
        readonly double absoluteEndXPosition;
        readonly double absoluteEndYPosition;
        readonly double absoluteEndZPosition;
        readonly double feedRate;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinearInterpEventArgs"/> class.
        /// </summary>
        /// <param name="absoluteStartXPosition">The absolute start X position.</param>
        /// <param name="absoluteStartYPosition">The absolute start Y position.</param>
        /// <param name="absoluteStartZPosition">The absolute start Z position.</param>
        /// <param name="absoluteEndXPosition">The absolute end X position.</param>
        /// <param name="absoluteEndYPosition">The absolute end Y position.</param>
        /// <param name="absoluteEndZPosition">The absolute end Z position.</param>
        /// <param name="feedRate">The feed rate.</param>
        public LinearInterpEventArgs (double absoluteStartXPosition, double absoluteStartYPosition, double absoluteStartZPosition,
                                          double absoluteEndXPosition, double absoluteEndYPosition, double absoluteEndZPosition,
                                          double feedRate)
        {
          this.absoluteStartXPosition = absoluteStartXPosition;
          this.absoluteStartYPosition = absoluteStartYPosition;
          this.absoluteStartZPosition = absoluteStartZPosition;
          this.absoluteEndXPosition = absoluteEndXPosition;
          this.absoluteEndYPosition = absoluteEndYPosition;
          this.absoluteEndZPosition = absoluteEndZPosition;
          // A rapid can be carried here by passing a feed rate that marks it as rapid, since
          // MovementType returns this same value.
          this.feedRate = feedRate;
        }

        #region Properties

        /// <summary>
        /// Gets the absolute start X.
        /// </summary>
        public double AbsStartX
        {
          get
          {
            return absoluteStartXPosition;
          }
        }

        /// <summary>
        /// Gets the absolute start Y.
        /// </summary>
        public double AbsStartY
        {
          get
          {
            return absoluteStartYPosition;
          }
        }

        /// <summary>
        /// Gets the absolute start Z.
        /// </summary>
        public double AbsStartZ
        {
          get
          {
            return absoluteStartZPosition;
          }
        }

        /// <summary>
        /// Gets the absolute end X.
        /// Same as AbsX.
        /// </summary>
        public double AbsEndX
        {
          get
          {
            return absoluteEndXPosition;
          }
        }

        /// <summary>
        /// Gets the absolute X.
        /// Same as AbsEndX.
        /// </summary>
        public double AbsX
        {
          // AbsX, AbsY and AbsZ duplicate AbsEndX, AbsEndY and AbsEndZ; both forms read the same
          // field.
          get
          {
            return absoluteEndXPosition;
          }
        }

        /// <summary>
        /// Gets the absolute end Y.
        /// Same as AbsY.
        /// </summary>
        public double AbsEndY
        {
          get
          {
            return absoluteEndYPosition;
          }
        }

        /// <summary>
        /// Gets the absolute Y.
        /// Same as AbsEndY.
        /// </summary>
        public double AbsY
        {
          get
          {
            return absoluteEndYPosition;
          }
        }

        /// <summary>
        /// Gets the absolute end Z.
        /// Same as AbsZ.
        /// </summary>
        public double AbsEndZ
        {
          get
          {
            return absoluteEndZPosition;
          }
        }

        /// <summary>
        /// Gets the absolute Z.
        /// Same as AbsEndZ.
        /// </summary>
        public double AbsZ
        {
          get
          {
            return absoluteEndZPosition;
          }
        }

        /// <summary>
        /// Gets the feed rate.
        /// </summary>
        public double FeedRate
        {
          get
          {
            return feedRate;
          }
        }

        /// <summary>
        /// Gets the movement type.  In this case the FeedRate.  Can be used to create linear rapid moves as well.
        /// </summary>
        public double MovementType
        {
            // MovementType holds no separate state; it returns the feed rate, so a handler must
            // tell rapid from feed by that value alone.
            get
            {
            return feedRate;
            }
        }

        #endregion Properties
    }
}
