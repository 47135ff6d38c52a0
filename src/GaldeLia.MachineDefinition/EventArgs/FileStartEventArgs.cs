namespace GaldeLia.EventArgs
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Same fields as ProgramStartEventArgs, kept as a separate type so a file start and a program
    /// start can be handled differently.
    /// </summary>
    public sealed class FileStartEventArgs : EventArgs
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
        /// The collections are stored by reference, not copied, and nothing checks that ToolNumbers
        /// and ToolNames have matching counts or are non-null.
        /// </summary>
        public FileStartEventArgs(string galdeLiaFileName, ReadOnlyCollection<double> toolNumbers,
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
