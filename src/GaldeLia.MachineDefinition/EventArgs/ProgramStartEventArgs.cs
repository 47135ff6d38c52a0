namespace GaldeLia.EventArgs
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Payload at program start with the file name, tool list, units, blank form and predicted
    /// cycle time.
    /// </summary>
    public sealed class ProgramStartEventArgs : EventArgs
    {
        #region Private fields

        private readonly string galdeLiaFileName;
        private readonly ReadOnlyCollection<double> toolNumbers;
        private readonly ReadOnlyCollection<string> toolNames;
        private readonly bool metric;
        private readonly BlankForm blankForm;
        private readonly int cycleTime;

        #endregion

        #region Constructor

        /// <summary>
        /// The collections are stored by reference and not checked for null or matching counts.
        /// </summary>
        public ProgramStartEventArgs(string galdeLiaFileName, ReadOnlyCollection<double> toolNumbers,
                                     ReadOnlyCollection<string> toolNames, bool metric, BlankForm blankForm,
                                     int cycleTime)
        {
            this.galdeLiaFileName = galdeLiaFileName;
            this.toolNumbers = toolNumbers;
            this.toolNames = toolNames;
            this.metric = metric;
            this.blankForm = blankForm;
            this.cycleTime = cycleTime;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// GaldeLia file name.
        /// </summary>
        public string GaldeLiaFilename
        {
            get { return galdeLiaFileName; }
        }

        /// <summary>
        /// List of tool numbers in the GaldeLia file.
        /// </summary>
        public ReadOnlyCollection<double> ToolNumbers
        {
            get { return toolNumbers; }
        }

        /// <summary>
        /// List of tool names in the GaldeLia file.
        /// </summary>
        public ReadOnlyCollection<string> ToolNames
        {
            get { return toolNames; }
        }

        /// <summary>
        /// Indicator to specify whether measurements are metric or not.
        /// </summary>
        public bool Metric
        {
            get { return metric; }
        }

        /// <summary>
        /// BlankForm object with properties to specify X and Y origins, and 
        /// MovementStrategy.
        /// </summary>
        public BlankForm BlankForm
        {
            get { return blankForm; }
        }

        /// <summary>
        /// Predicted cycle time for the whole operation.
        /// </summary>
        public int CycleTime
        {
            get { return cycleTime; }
        }

        #endregion
    }
}
