/*
 * Holds the GaldeLia file name and the metric flag for the ProgramEnd notification; both are set
 * once in the constructor and read back through getters.
 */
namespace GaldeLia.EventArgs
{
    using System;

    public sealed class ProgramEndEventArgs : EventArgs
    {
        #region Private fields

        private readonly string galdeLiaFileName;
        private readonly bool metric;

        #endregion

        #region Constructor

        /// <summary>
        /// No argument is validated, so a null file name reaches the handler as null.
        /// </summary>
        public ProgramEndEventArgs(string galdeLiaFileName, bool metric)
        {
            this.galdeLiaFileName = galdeLiaFileName;
            this.metric = metric;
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
        /// Indicator to specify whether measurements are metric or not.
        /// </summary>
        public bool Metric
        {
            get { return metric; }
        }

        #endregion
    }
}
