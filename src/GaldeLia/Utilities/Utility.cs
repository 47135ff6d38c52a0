using System;

namespace GaldeLia.Utilities
{
    /// <summary>
    /// General helpers about the system the program runs on.
    /// </summary>
    public sealed class Utility
    {
        #region Constructor
        /// <summary>
        /// Prevent instantiation of the class
        /// </summary>
        private Utility() { }
        #endregion

        #region Properties
        /// <summary>
        /// Gets a value indicating whether the program runs on Windows Vista (Windows NT 6.0) or
        /// later.
        /// </summary>
        /// <value>true on Windows NT 6.0 or later; otherwise false.</value>
        public static bool IsWindowsVistaOrAbove
        {
            get
            {
                OperatingSystem system = Environment.OSVersion;
                return system.Platform == PlatformID.Win32NT && system.Version.Major >= 6;
            }
        }
        #endregion
    }
}
