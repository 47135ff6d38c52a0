using System;
using System.Text;

using System.Windows.Forms;
using System.IO;

namespace GaldeLia.RS232Service
{
    /// <summary>
    /// Provides helpers for reading and writing RS232 service file data.
    /// </summary>
    public sealed class Files
    {
        #region Constructors

        /// <summary>
        /// Prevents a default instance of the <see cref="Files"/> class from being created.
        /// </summary>
        private Files() { }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the temp GaldeLia RS232 directory.
        /// </summary>
        /// <value>The temp GaldeLia RS232 directory.</value>
        public static String TempRS232Directory
        {
            // Resolves to the folder two levels above Application.CommonAppDataPath plus
            // "Temp\RS232", so every version of the product shares it. It returns an empty string
            // when either parent is missing, and callers then combine file names onto an empty
            // root, giving paths relative to the working directory.
            get
            {
                // Get the RS232 application data directory.
                DirectoryInfo currentUserApplicationDataDirectory = Directory.GetParent(Application.CommonAppDataPath);

                // Ensure we have a valid application data directory.
                if ((currentUserApplicationDataDirectory != null) && (currentUserApplicationDataDirectory.Parent != null))
                {
                    // Return the path.
                    return Path.Combine(currentUserApplicationDataDirectory.Parent.FullName, "Temp\\RS232");
                }
                else
                {
                    // Warn the caller that we were unable to generate a usable path.
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Gets the temp RS232 configuration file path.
        /// </summary>
        /// <value>The temp RS232 configuration file path.</value>
        public static String Configuration
        {
            get
            {
                // This is the copy of the selected machine configuration that CopyConfiguration
                // writes before each send or receive, so the helper process reads a fixed name
                // whatever the machine is called.
                return Path.Combine(TempRS232Directory, "Configuration.xml");
            }
        }

        /// <summary>
        /// Gets the temp RS232 NC code file path.
        /// </summary>
        /// <value>The temp RS232 NC code file path.</value>
        public static String NcCode
        {
            get
            {
                // Holds the program lines for a send, written as ASCII by SendToMachine.
                // SendingDoWork measures progress against this file's length.
                return Path.Combine(TempRS232Directory, "NcCode.txt");
            }
        }

        /// <summary>
        /// Gets the temp RS232 send log file path.
        /// </summary>
        /// <value>The temp RS232 send log file path.</value>
        public static String SendLog
        {
            get
            {
                // SendingDoWork compares this file's length against NcCode to compute the sending
                // percentage, so it is truncated to zero at the start of every transfer.
                return Path.Combine(TempRS232Directory, "SendLog.txt");
            }
        }

        /// <summary>
        /// Gets the temp RS232 receive log file path.
        /// </summary>
        /// <value>The temp RS232 receive log file path.</value>
        public static String ReceiveLog
        {
            get
            {
                // Received data accumulates here. Its length drives the receive dialog title, and
                // its full text is passed out through NcCodeReceivedCompletionEvent.
                return Path.Combine(TempRS232Directory, "ReceiveLog.txt");
            }
        }

        /// <summary>
        /// Gets the temp RS232 receiving not cancelled file path.
        /// </summary>
        /// <value>The temp RS232 receiving not cancelled file path.</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Cancelled")]
        public static String ReceivingNotCancelled
        {
            get
            {
                // Marker file whose presence means the receive has not been cancelled. Deleting it
                // is how a cancel request reaches the helper process.
                return Path.Combine(TempRS232Directory, "ReceivingNotCancelled");
            }
        }

        /// <summary>
        /// Gets the temp RS232 sending not cancelled file path.
        /// </summary>
        /// <value>The temp RS232 sending not cancelled file path.</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Cancelled")]
        public static String SendingNotCancelled
        {
            get
            {
                // Marker file whose presence means the send has not been cancelled.
                // CancelSendingButtonClicked deletes it as the first cancel signal.
                return Path.Combine(TempRS232Directory, "SendingNotCancelled");
            }
        }

        /// <summary>
        /// Gets the temp RS232 out buffer not discarded file path.
        /// </summary>
        /// <value>The temp RS232 out buffer not discarded file path.</value>
        public static String OutBufferNotDiscarded
        {
            get
            {
                // Deleted only if the send has not stopped within about 1.5 seconds of a cancel,
                // as a second, stronger signal before the process is killed.
                return Path.Combine(TempRS232Directory, "OutBufferNotDiscarded");
            }
        }

        /// <summary>
        /// Gets the temp RS232 exception buffer empty file path.
        /// </summary>
        /// <value>The temp RS232 exception buffer empty file path.</value>
        public static String ExceptionBufferEmpty
        {
            get
            {
                // While this file exists, no exception is pending. Its absence makes the exception
                // timer show ExceptionDetails, after which the timer recreates it.
                return Path.Combine(TempRS232Directory, "ExceptionBufferEmpty");
            }
        }

        /// <summary>
        /// Gets the temp RS232 exception buffer full file path.
        /// </summary>
        /// <value>The temp RS232 exception buffer full file path.</value>
        public static String ExceptionBufferFull
        {
            get
            {
                // Deleted by the exception timer after an exception has been shown, alongside
                // recreating ExceptionBufferEmpty.
                return Path.Combine(TempRS232Directory, "ExceptionBufferFull");
            }
        }

        /// <summary>
        /// Gets the temp RS232 exception details file path.
        /// </summary>
        /// <value>The temp RS232 exception details file path.</value>
        public static String ExceptionDetails
        {
            get
            {
                // Text shown to the user when ExceptionBufferEmpty is missing.
                return Path.Combine(TempRS232Directory, "ExceptionDetails.txt");
            }
        }

        /// <summary>
        /// Gets the temp RS232 stack trace file path.
        /// </summary>
        /// <value>The temp RS232 stack trace file path.</value>
        public static String StackTrace
        {
            get
            {
                // Shown only when Ctrl is held while an exception is reported.
                return Path.Combine(TempRS232Directory, "StackTrace.txt");
            }
        }

        /// <summary>
        /// Gets the RS232 sending in progress file path.
        /// </summary>
        /// <value>The temp RS232 sending in progress file path.</value>
        public static String SendingInProgress
        {
            get
            {
                // The send is treated as finished once this file disappears. Both the progress
                // loop and the cancel waits poll for it.
                return Path.Combine(TempRS232Directory, "SendingInProgress");
            }
        }

        /// <summary>
        /// Gets the RS232 receiving in progress file path.
        /// </summary>
        /// <value>The temp RS232 receiving in progress file path.</value>
        public static String ReceivingInProgress
        {
            get
            {
                // The receive is treated as finished once this file disappears, which the cancel
                // wait polls for.
                return Path.Combine(TempRS232Directory, "ReceivingInProgress");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Writes the specified all text to the specified path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <param name="contents">The all text to write to the path.</param>
        public static void WriteAllText(String path, String contents)
        {
            // Open the file and write to it.
            using (FileStream file = File.Open(path, FileMode.Create))
            {
                // The byte count written is contents.Length, which equals the ASCII byte count
                // because ASCII encoding yields exactly one byte per character, with non-ASCII
                // characters replaced by '?'. Switching to a multi-byte encoding would truncate or
                // misalign the output unless this count comes from the byte array instead.
                file.Write(System.Text.Encoding.ASCII.GetBytes(contents), 0, contents.Length);
            }
        }

        /// <summary>
        /// Creates the specified file.
        /// </summary>
        /// <param name="path">The path to create a file at.</param>
        public static void CreateFile(String path)
        {
            // Create the file, truncating any existing one.
            using (File.Open(path, FileMode.Create))
            {
            }
        } 
        
        #endregion
    }
}
