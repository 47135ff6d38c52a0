namespace GaldeLia.EventArgs
{
    using System;

    /// <summary>
    /// Immutable payload for the move that cancels cutter radius compensation, shaped like the
    /// apply events so a handler can treat them alike.
    /// </summary>
    public sealed class CancelCRCEventArgs : EventArgs
    {
        #region Private fields

        private readonly double absoluteStartXPosition;
        private readonly double absoluteStartYPosition;
        private readonly double absoluteStartZPosition;
        private readonly double absoluteEndXPosition;
        private readonly double absoluteEndYPosition;
        private readonly double absoluteEndZPosition;
        private readonly double feedRate;
        private readonly double toolDiameter;
        private readonly double toolNumber;
        private readonly double toolOffsetNumber;

        #endregion

        #region Constructor

        /// <summary>
        /// Arguments are stored as given with no checks on range or units.
        /// </summary>
        public CancelCRCEventArgs(double absoluteStartXPosition, double absoluteStartYPosition, 
                                  double absoluteStartZPosition, double absoluteEndXPosition, 
                                  double absoluteEndYPosition, double absoluteEndZPosition, 
                                  double feedRate, double toolDiameter, double toolNumber, 
                                  double toolOffsetNumber)
        {
            this.absoluteStartXPosition = absoluteStartXPosition;
            this.absoluteStartYPosition = absoluteStartYPosition;
            this.absoluteStartZPosition = absoluteStartZPosition;
            this.absoluteEndXPosition = absoluteEndXPosition;
            this.absoluteEndYPosition = absoluteEndYPosition;
            this.absoluteEndZPosition = absoluteEndZPosition;
            this.feedRate = feedRate;
            this.toolDiameter = toolDiameter;
            this.toolNumber = toolNumber;
            this.toolOffsetNumber = toolOffsetNumber;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Absolute start x position to cancel the cutter radius compenstion from.
        /// </summary>
        public double AbsStartX
        {
            get { return absoluteStartXPosition; }
        }

        /// <summary>
        /// Absolute start y position to cancel the cutter radius compenstion from.
        /// </summary>
        public double AbsStartY
        {
            get { return absoluteStartYPosition; }
        }

        /// <summary>
        /// Absolute start z position to cancel the cutter radius compenstion from.
        /// </summary>
        public double AbsStartZ
        {
            get { return absoluteStartZPosition; }
        }

        /// <summary>
        /// Absolute end x position to cancel the cutter radius compenstion to.
        /// </summary>
        public double AbsEndX
        {
            get { return absoluteEndXPosition; }
        }

        /// <summary>
        /// Absolute end x position to cancel the cutter radius compenstion to.
        /// </summary>
        public double AbsX
        {
            get { return absoluteEndXPosition; }
        }

        /// <summary>
        /// Absolute end y position to cancel the cutter radius compenstion to.
        /// </summary>
        public double AbsEndY
        {
            get { return absoluteEndYPosition; }
        }

        /// <summary>
        /// Absolute end y position to cancel the cutter radius compenstion to.
        /// </summary>
        public double AbsY
        {
            get { return absoluteEndYPosition; }
        }

        /// <summary>
        /// Absolute end z position to cancel the cutter radius compenstion to.
        /// </summary>
        public double AbsEndZ
        {
            get { return absoluteEndZPosition; }
        }

        /// <summary>
        /// Absolute end z position to cancel the cutter radius compenstion to.
        /// </summary>
        public double AbsZ
        {
            get { return absoluteEndZPosition; }
        }

        /// <summary>
        /// feed rate to cancel the cutter radius compenstion with.
        /// </summary>
        public double FeedRate
        {
            get { return feedRate; }
        }

        /// <summary>
        /// Diameter of tool selected.
        /// </summary>
        public double ToolDiameter
        {
            get { return toolDiameter; }
        }

        /// <summary>
        /// Tool number of tool selected.
        /// </summary>
        public double ToolNumber
        {
            get { return toolNumber; }
        }

        /// <summary>
        /// Cutter compensation number of tool selected.
        /// </summary>
        public double ToolOffsetNumber
        {
            get { return toolOffsetNumber; }
        }

        #endregion
    }
}
