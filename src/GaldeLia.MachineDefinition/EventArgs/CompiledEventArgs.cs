/*
 * Carries the GaldeLia file name for the Compiled notification. The name is fixed at construction
 * and returned unchanged; a null or empty name is stored as given.
 */
namespace GaldeLia.EventArgs
{
    using System;

    public sealed class CompiledEventArgs : EventArgs
    {
        #region Private fields

        private readonly string galdeLiaFileName;

        #endregion

        #region Constructor

        public CompiledEventArgs(string galdeLiaFileName)
        {
            this.galdeLiaFileName = galdeLiaFileName;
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

        #endregion
    }
}
