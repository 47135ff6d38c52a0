namespace GaldeLia.EventArgs
{
    using System;
    using System.Collections.ObjectModel;
    using System.Text;

    /// <summary>
    /// Payload at file end carrying the NC code produced for the whole file.
    /// </summary>
    public sealed class FileEndEventArgs : EventArgs
    {
        #region Private fields

        private readonly string galdeLiaFileName;
        private readonly bool metric;
        private readonly ReadOnlyCollection<StringBuilder> ncCodeLines;

        #endregion

        #region Constructor

        /// <summary>
        /// The line list is stored by reference; the collection is read-only but each StringBuilder
        /// inside stays mutable, so handlers can still edit line text.
        /// </summary>
        public FileEndEventArgs(string galdeLiaFileName, bool metric, ReadOnlyCollection<StringBuilder> ncCodeLines)
        {
            this.galdeLiaFileName = galdeLiaFileName;
            this.metric = metric;
            this.ncCodeLines = ncCodeLines;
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

        /// <summary>
        /// The NC Code generated for the file.
        /// </summary>
        public ReadOnlyCollection<StringBuilder> NcCodeLines
        {
            get { return ncCodeLines; }
        }

        #endregion
    }
}
