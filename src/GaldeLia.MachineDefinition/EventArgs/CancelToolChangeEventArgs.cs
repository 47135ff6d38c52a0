namespace GaldeLia.EventArgs
{
    using System;

    /// <summary>
    /// Immutable payload for cancelling the current tool, carrying its name, numbers, size and
    /// comments.
    /// </summary>
    public sealed class CancelToolChangeEventArgs : EventArgs
    {
        #region Private fields

        private readonly string name;
        private readonly double toolNumber;
        private readonly double toolDiameter;
        private readonly double toolOffsetNumber;
        private readonly string comments;
        private readonly bool metric;

        #endregion

        #region Constructor

        /// <summary>
        /// Values are stored unchecked; null name or comments pass straight through to handlers.
        /// </summary>
        public CancelToolChangeEventArgs(string name, double toolNumber, double toolDiameter, double toolOffsetNumber, 
                                         string comments, bool metric)
        {
            this.name = name;
            this.toolNumber = toolNumber;
            this.toolDiameter = toolDiameter;
            this.toolOffsetNumber = toolOffsetNumber;
            this.comments = comments;
            this.metric = metric;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Name of tool with toolNumber to cancel.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Tool number of tool to cancel.
        /// </summary>
        public double ToolNumber
        {
            get { return toolNumber; }
        }

        /// <summary>
        /// Diameter of tool to cancel.
        /// </summary>
        public double ToolDiameter
        {
            get { return toolDiameter; }
        }

        /// <summary>
        /// Cutter compensation number of tool to cancel.
        /// </summary>
        public double ToolOffsetNumber
        {
            get { return toolOffsetNumber; }
        }

        /// <summary>
        /// Comments of tool to cancel.
        /// </summary>
        public string Comments
        {
            get { return comments; }
        }

        /// <summary>
        /// Indicator to specify whether measurements are metric or not.
        /// </summary>
        public bool Metric
        {
            get { return metric; }
        }

        #endregion
    }
}
