/*
 * Passes the GaldeLia file name to IMachineDefinition_1_0.UserConfiguredInput; the constructor
 * stores it in a readonly field and GaldeLiaFilename returns it as given.
 */
namespace GaldeLia.EventArgs
{
    using System;

    public sealed class UserConfiguredInputEventArgs : EventArgs
    {
        #region Private fields

        private readonly string galdeLiaFileName;

        #endregion

        #region Constructor

        /// <summary>
        /// A null or empty name is accepted and stored as is.
        /// </summary>
        public UserConfiguredInputEventArgs(string galdeLiaFileName)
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
