using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.IO;
using GaldeLia.IO.Ports;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
using System.Threading;
using System.Text.RegularExpressions;
using System.Globalization;
using MessageBox = GaldeLia.Controls.MessageBox;

namespace GaldeLia.RS232Service
{
    /// <summary>
    /// Sends NC code to and receives NC code from a machine over RS232.
    /// </summary>
    public sealed class RS232
    {
        #region Fields

        /// <summary>
        /// The send to machine constant.
        /// </summary>
        public const String SEND_TO_MACHINE = "SEND_TO_MACHINE";

        /// <summary>
        /// The receive from machine constant.
        /// </summary>
        public const String RECIEVE_FROM_MACHINE = "RECIEVE_FROM_MACHINE";

        /// <summary>
        /// The sending log updater background worker.
        /// </summary>
        private static BackgroundWorker sendingBackgroundWorker;

        /// <summary>
        /// The receiving log updater background worker.
        /// </summary>
        private static BackgroundWorker receivingBackgroundWorker;

        /// <summary>
        /// The current send dialog.
        /// </summary>
        private static SendDialog sendDialog;

        /// <summary>
        /// The control to invoke control on.
        /// </summary>
        private static Control control;

        /// <summary>
        /// The serial communications process.
        /// </summary>
        private static Process serialCommunicationsProcess;

        /// <summary>
        /// The current receive dialog.
        /// </summary>
        private static ReceiveDialog receiveDialog;

        /// <summary>
        /// The check for exception timer.
        /// </summary>
        private static System.Windows.Forms.Timer checkForExceptionTimer;

        /// <summary>
        /// The name of the help file.
        /// </summary>
        private static String helpFileName;

        #endregion

        #region Events
        
        /// <summary>
        /// Occurs when the asynchronous operation to receive an NC code has completed.
        /// </summary>
        public static event EventHandler<NcCodeReceivedCompletionEventArgs> NcCodeReceivedCompletionEvent;
        
        #endregion
        
        #region Constructors

        /// <summary>
        /// Prevents a default instance of the <see cref="RS232"/> class from being created.
        /// </summary>
        private RS232() { }

        /// <summary>
        /// Initializes the <see cref="RS232"/> class.
        /// </summary>
        static RS232()
        {
            // Ensure the directory exists.
            if (!Directory.Exists(Files.TempRS232Directory))
            {
                // Every file path in Files resolves under this directory, so it must exist before
                // PurgeFiles or any write runs.
                Directory.CreateDirectory(Files.TempRS232Directory);
            }

            // Initialize the sending background worker and hook into its complete event.
            SendingBackgroundWorker = new BackgroundWorker();
            SendingBackgroundWorker.WorkerSupportsCancellation = true;
            SendingBackgroundWorker.WorkerReportsProgress = true;
            // The sending worker only polls file sizes and reports progress; the helper process
            // does the actual transfer.
            SendingBackgroundWorker.DoWork += new DoWorkEventHandler(SendingDoWork);
            SendingBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(SendingRunWorkerCompleted);
            SendingBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(SendingProgressChanged);

            // Initialize the receiving background worker and hook into its complete event.
            ReceivingBackgroundWorker = new BackgroundWorker();
            ReceivingBackgroundWorker.WorkerSupportsCancellation = true;
            // The receiving worker has no progress reporting enabled and instead marshals its
            // updates through UpdateReceiveingDialog.
            ReceivingBackgroundWorker.DoWork += new DoWorkEventHandler(ReceivingDoWork);
            ReceivingBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReceivingRunWorkerCompleted);
        } 
        
        #endregion

        #region Properties

        /// <summary>
        /// Gets the RS232 directory.
        /// </summary>
        /// <value>The RS232 directory.</value>
        private static String Rs232Directory
        {
            // Machine configurations live as "<name>.xml" in an RS232 folder two levels above
            // CommonAppDataPath, separate from the Temp\RS232 working files.
            get
            {
                // Get the RS232 application data directory. 
                DirectoryInfo currentUserApplicationDataDirectory = Directory.GetParent(Application.CommonAppDataPath);

                // Ensure we have a valid application data directory.
                if ((currentUserApplicationDataDirectory != null) && (currentUserApplicationDataDirectory.Parent != null))
                {
                    // Combine the paths.
                    return Path.Combine(currentUserApplicationDataDirectory.Parent.FullName, "RS232");
                }
                else
                {
                    // Warn the caller that we were unable to generate a usable path.
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Gets or sets the send dialog.
        /// </summary>
        /// <value>The send dialog.</value>
        private static SendDialog SendDialog
        {
            get
            {
                return RS232.sendDialog;
            }
            set
            {
                RS232.sendDialog = value;
            }
        }

        /// <summary>
        /// Gets or sets the control.
        /// </summary>
        /// <value>The control.</value>
        private static Control Control
        {
            get
            {
                return RS232.control;
            }
            set
            {
                RS232.control = value;
            }
        }

        /// <summary>
        /// Gets or sets the sending log updater background worker.
        /// </summary>
        /// <value>The sending log updater background worker.</value>
        private static BackgroundWorker SendingBackgroundWorker
        {
            get
            {
                return RS232.sendingBackgroundWorker;
            }
            set
            {
                RS232.sendingBackgroundWorker = value;
            }
        }

        /// <summary>
        /// Gets or sets the receiving log updater background worker.
        /// </summary>
        /// <value>The receiving log updater background worker.</value>
        private static BackgroundWorker ReceivingBackgroundWorker
        {
            get
            {
                return RS232.receivingBackgroundWorker;
            }
            set
            {
                RS232.receivingBackgroundWorker = value;
            }
        }

        /// <summary>
        /// Gets or sets the current receive dialog.
        /// </summary>
        /// <value>The current receive dialog.</value>
        private static ReceiveDialog ReceiveDialog
        {
            get
            {
                return RS232.receiveDialog;
            }
            set
            {
                RS232.receiveDialog = value;
            }
        }



        /// <summary>
        /// Gets or sets the serial communications process.
        /// </summary>
        /// <value>The serial communications process.</value>
        private static Process SerialCommunicationsProcess
        {
            get
            {
                return RS232.serialCommunicationsProcess;
            }
            set
            {
                RS232.serialCommunicationsProcess = value;
            }
        }

        /// <summary>
        /// Gets or sets the check for exception timer.
        /// </summary>
        /// <value>The check for exception timer.</value>
        private static System.Windows.Forms.Timer CheckForExceptionTimer
        {
            get
            {
                return RS232.checkForExceptionTimer;
            }
            set
            {
                RS232.checkForExceptionTimer = value;
            }
        }

        private static String HelpFileName
        {
            get
            {
                return RS232.helpFileName;
            }
            set
            {
                RS232.helpFileName = value;
            }
        }

        /// <summary>
        /// Gets all of the machine configurations that are stored on disk on the 
        /// system.
        /// </summary>
        /// <value>The collection of machines that are stored on the disk on the 
        /// system.</value>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", 
            "CA1819:PropertiesShouldNotReturnArrays")]
        public static String[] Machines
        {
            // Returns an empty array when the folder is missing or an access or IO error occurs,
            // in which case the error is also shown in a message box. Names come back without the
            // ".xml" extension, ready for GetMachine and DeleteMachine.
            get
            {
                // Create the return list.
                String[] machinesStored = new String[0];

                // Catch any exceptions generated.
                try
                {
                    // Ensure that the directory where the machines are stored actually 
                    // exists.
                    if (Directory.Exists(RS232.Rs232Directory))
                    {
                        // Get the files.
                        String[] files = Directory.GetFiles(RS232.Rs232Directory, 
                            "*.xml", SearchOption.TopDirectoryOnly);

                        // The initialize the array.
                        machinesStored = new String[files.Length];

                        // Go through each file.
                        for (int counter = 0; counter < files.Length; counter++)
                        {
                            // Get the file.
                            String file = files[counter];

                            // Add the file name.
                            machinesStored[counter] = Path.GetFileNameWithoutExtension(file);
                        }
                    }
                }
                catch (UnauthorizedAccessException exception)
                {
                    // Warn the user of the issue.
                    MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                        RS232ServiceStrings.ErrorOpeningMachineConfiguration, 
                        Environment.NewLine, exception.Message), Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (IOException exception)
                {
                    // Warn the user of the issue.
                    MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                        RS232ServiceStrings.ErrorOpeningMachineConfiguration, 
                        Environment.NewLine, exception.Message), Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // Return the list.
                return machinesStored;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Checks for exception.
        /// </summary>
        private static void CheckForException()
        {
            // A new timer is created on every transfer. Only the latest one is reachable for the
            // Stop call after the dialog closes.
            CheckForExceptionTimer = new System.Windows.Forms.Timer();
            CheckForExceptionTimer.Tick += delegate(Object sender, EventArgs e)
            {
                // Do we have an exception?
                if (File.Exists(Files.ExceptionBufferEmpty))
                {
                    // No pending exception, so nothing to show this tick.
                    return;
                }

                // Display the exception.
                String details = File.ReadAllText(Files.ExceptionDetails);
                MessageBox.Show(details, String.Format(CultureInfo.CurrentCulture, 
                    RS232ServiceStrings.CommsProcessException, Application.ProductName),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Restore the marker straight after showing the error so the next 200 ms tick does
                // not report the same exception again.
                Files.CreateFile(Files.ExceptionBufferEmpty);
                File.Delete(Files.ExceptionBufferFull);

                // Display the stack trace if the user pushed control.
                if (Control.ModifierKeys == Keys.Control)
                {
                    MessageBox.Show("Stack Trace: " + File.ReadAllText(Files.StackTrace), 
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            };
            // 200 ms gives a poll rate of five checks a second.
            CheckForExceptionTimer.Interval = 200;
            CheckForExceptionTimer.Start();
        }

        /// <summary>
        /// Sleeps for port closing.
        /// </summary>
        public static void SleepForPortClosing()
        {
            // We need to ensure that the port has closed. Microsfoft provides no
            // definative way to do this.
            Thread.Sleep(1500);
        }

        /// <summary>
        /// Starts a new serial communications process.
        /// </summary>
        /// <param name="argument">The argument.</param>
        private static void CreateCommsProcess(String argument)
        {
            // Create the start information for the process
            ProcessStartInfo startInformation = new ProcessStartInfo(Path.
                Combine(Application.StartupPath, "GaldeLia.IO.SerialCommunications.exe"), 
                argument);
            // The helper runs with no visible window. All its status flows back through the marker
            // and log files.
            startInformation.WindowStyle = ProcessWindowStyle.Hidden;

            // Create the serial communication process.
            SerialCommunicationsProcess = new Process();
            SerialCommunicationsProcess.StartInfo = startInformation;

            // Start the process.
            SerialCommunicationsProcess.Start();
        }

        /// <summary>
        /// Gets the characters that the arrowed characters represent.
        /// </summary>
        /// <param name="arrowedCharacters">The arrowed characters.</param>
        /// <returns>The characters that the arrowed characters represent.</returns>
        public static String GetCharacters(String arrowedCharacters)
        {
            // Create the regular expression.
            MatchCollection characters = Regex.Matches(arrowedCharacters, "<0[0-9][0-9]>|<1[0-1][0-9]>|<12[0-7]>|<[0-9][0-9]>|<[0-9]>");

            // Get the result of converting the characters to text.
            String result = String.Empty;
            // Fixed culture so that digit parsing does not depend on the user's regional settings.
            CultureInfo culture = new CultureInfo("en-GB");
            // Each match is a decimal code in angle brackets. For example, "<13><10>" becomes a
            // carriage return followed by a line feed, and text outside the brackets is dropped.
            // The three-digit patterns cover 000 to 127, and shorter forms cover one or two digits.
            for (int counter = 0; counter < characters.Count; counter++)
            {
                // Get the character.
                Match character = characters[counter];

                // Get the value.
                String value = character.ToString();

                // Strip the arrows.
                value = value.Remove(0, 1);
                // Removing the leading '<' and the trailing '>' leaves only the digits for
                // Convert.ToInt32.
                value = value.Remove(value.Length - 1, 1);

                // Set the value.
                result += Convert.ToChar(Convert.ToInt32(value, culture), culture);
            }

            // Return the result.
            return result;
        }

        /// <summary>
        /// Shows the configure dialog.
        /// </summary>
        /// <param name="helpFile">The help file.</param>
        /// <param name="helpPage">The help page.</param>
        /// <param name="selectedMachine">The selected machine.</param>
        public static void ShowConfigureDialog(String helpFile, String helpPage, String selectedMachine)
        {
            // Show the dialog.
            using (ConfigureDialog dialog =
                new ConfigureDialog(helpFile, helpPage, selectedMachine))
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Purges the files.
        /// </summary>
        private static void PurgeFiles()
        {
            // Create the files.
            Files.CreateFile(Files.SendLog);
            // Truncating every log and recreating every marker gives each transfer a clean start,
            // so that stale markers from an earlier run neither signal completion nor cancel.
            Files.CreateFile(Files.ReceiveLog);
            Files.CreateFile(Files.ExceptionBufferEmpty);
            Files.CreateFile(Files.SendingInProgress);
            Files.CreateFile(Files.ReceivingInProgress);
            Files.CreateFile(Files.SendingNotCancelled);
            Files.CreateFile(Files.ReceivingNotCancelled);
            Files.CreateFile(Files.OutBufferNotDiscarded);
        }

        /// <summary>
        /// Sends NC code to the machine.
        /// </summary>
        /// <param name="ncCodelines">The NC code to send.</param>
        /// <param name="config">The configuration to use.</param>
        /// <param name="ctrl">The control to invoke control on.</param>
        /// <param name="selectedMachine">The selected machine.</param>
        /// <param name="helpFile">The help file path.</param>
        public static void SendToMachine(List<String> ncCodelines, Configuration config, 
            Control ctrl, String selectedMachine, String helpFile)
        {
            // Set the control.
            RS232.Control = ctrl;

            // Set the help file path.
            HelpFileName = helpFile;

            // Kill any existing processes.
            RS232.KillExistingProcesses();

            // Purge the files.
            PurgeFiles();

            // Dump the current machine configuration to disk; without it there is no transfer.
            if (!CopyConfiguration(selectedMachine))
            {
                return;
            }

            // Check for space sending.
            if (!config.SendSpaces)
            {
                // Create the new list.
                List<String> newCode = new List<String>();

                // Go through the code.
                foreach (String line in ncCodelines)
                {
                    // Create the string builder.
                    String builder = String.Empty;
                    // Spaces inside a parenthesised comment are kept. After the first ')' on a
                    // line, and before any '(', spaces are stripped. For example, "G1 X1 (a b) Y2"
                    // becomes "G1X1(a b)Y2".
                    bool bracketed = false;
                    bool bracketEnded = false;
                    
                    // Go through the characters.
                    for (int counter = 0; counter < line.Length; counter++)
                    {
                        // Get the character.
                        char character = line[counter];

                        // Handle brackets.
                        if (character == '(')
                        {
                            bracketed = true;
                        }
                        if (character == ')')
                        {
                            bracketEnded = true;
                        }

                        // Only append the space if its not a space, or it has been
                        // bracketed, and the bracket has not ended.
                        if ((character != ' ') || (bracketed && !bracketEnded))
                        {
                            // Append the character.
                            builder += character;
                        }
                    }

                    // Add the line.
                    newCode.Add(builder);
                }

                // Switch the code.
                ncCodelines = newCode;
            }

            // Write the text to the NC code file.
            File.WriteAllLines(Files.NcCode, ncCodelines.ToArray(), System.Text.Encoding.ASCII);

            // Create the communications process.
            CreateCommsProcess(RS232.SEND_TO_MACHINE);

            // Create the check for comms exception timer.
            CheckForException();

            // Create a new send dialog.
            SendDialog = new SendDialog();

            // Set whether to show 'waiting for machine' on the send dialog.
            if (config.StartFromMachine)
            {
                // The title is set before ShowDialog. Progress updates replace it once the
                // percentage becomes non-zero.
                SendDialog.Text = RS232ServiceStrings.SendingWaitingForMachine;
            }

            // Hook control events.
            SendDialog.cancelSendingSimpleButton.Click += new EventHandler(CancelSendingButtonClicked);

            // Send.
            if (SendingBackgroundWorker.IsBusy)
            {
                // The helper process and exception timer started above are stopped again, and
                // the dialog is skipped.
                StopCommsProcess();
                MessageBox.Show(RS232ServiceStrings.AlreadySending, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                // Start the background workers.
                SendingBackgroundWorker.RunWorkerAsync();
            }

            // Show the form.
            SendDialog.ShowDialog();

            // Stop the check for exception timer.
            CheckForExceptionTimer.Stop();
        }

        /// <summary>
        /// Cancels the sending button clicked.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private static void CancelSendingButtonClicked(Object sender, EventArgs e)
        {
            // Cancel the background worker.
            SendingBackgroundWorker.CancelAsync();

            // Delete the indicator file.
            File.Delete(Files.SendingNotCancelled);

            // Wait half a second before checking for a response.
            String finishing = RS232ServiceStrings.Cancelling;
            // The first stage gives three waits of 500 ms, which is 1.5 s, after only the
            // not-cancelled marker has been removed. Each round adds a dot to the title.
            for (int counter = 0; counter < 3; counter++)
            {
                // Sleep.
                Thread.Sleep(500);

                // Did the operation finish?
                if (!File.Exists(Files.SendingInProgress))
                {
                    return;
                }

                // Print progress.
                SendDialog.Text = finishing;
                finishing += ".";
            }

            // Delete the out buffer not discarded indicator file.
            File.Delete(Files.OutBufferNotDiscarded);

            // Wait a bit longer for a response.
            for (int counter = 0; counter < 3; counter++)
            {
                // Sleep.
                Thread.Sleep(500);

                // Did the operation finish?
                if (!File.Exists(Files.SendingInProgress))
                {
                    // The second stage gives another 1.5 s after the out-buffer marker is also
                    // removed, so about 3 s pass in total before offering to kill the process.
                    return;
                }

                // Print progress.
                SendDialog.Text = finishing;
                finishing += ".";
            }

            // Kill the process.
            KillCommsProcess();
        }

        /// <summary>
        /// Kills the comms process.
        /// </summary>
        private static void KillCommsProcess()
        {
            // If the process has finished then there is nothing to kill.
            if (SerialCommunicationsProcess.HasExited)
            {
                // A process that has already exited has nothing to kill, so no prompt is shown.
                return;
            }

            // Warn the user.
            if (MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, 
                RS232ServiceStrings.KillProcess, Environment.NewLine), 
                Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, 
                MessageBoxDefaultButton.Button1, 0, HelpFileName, HelpNavigator.Topic, 
                "Unable_To_Cancel_Communications.html") == DialogResult.Yes)
            {
                try
                {
                    // Attempt to cancel the communications.
                    SerialCommunicationsProcess.Kill();
                }
                catch (InvalidOperationException)
                {
                    // Something weird happened, just ignore it, its most likely that
                    // the process has already exited, and that therefore the Kill threw
                    // an exception.
                }
            }
        }

        /// <summary>
        /// Stops the exception timer and the comms process that a transfer started while another
        /// transfer was still running.
        /// </summary>
        private static void StopCommsProcess()
        {
            CheckForExceptionTimer.Stop();
            try
            {
                SerialCommunicationsProcess.Kill();
            }
            catch (InvalidOperationException)
            {
                // The process has already exited.
            }
        }

        /// <summary>
        /// Kills the existing processes.
        /// </summary>
        private static void KillExistingProcesses()
        {
            // Get a list of running proceses.
            Process[] processes = Process.GetProcesses();

            // Go through the processes.
            foreach (Process process in processes)
            {
                // Reading the name can throw if the process exits between the list and this
                // call.
                String processName;
                try
                {
                    processName = process.ProcessName;
                }
                catch (InvalidOperationException)
                {
                    // The process has already exited, so it is not an old communications
                    // process that is still running; pass it over.
                    continue;
                }

                // Kill the process if its an old communications process.
                if (processName == "GaldeLia.IO.SerialCommunications")
                {
                    // Warn the user.
                    if (MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, 
                        RS232ServiceStrings.KillExistingProcess, Environment.NewLine), 
                        Application.ProductName, MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 
                        0, HelpFileName, HelpNavigator.Topic, 
                        "Terminate_Existing_Communication_Program.html") == DialogResult.Yes)
                    {
                        // Kill can throw if the process exits between the name check and this
                        // call.
                        try
                        {
                            // Try to cancel the communcations.
                            process.Kill();
                        }
                        catch (InvalidOperationException)
                        {
                            // Something weird happened, just ignore it, its most likely that
                            // the process has already exited, and that therefore the Kill threw
                            // an exception.
                        }
                    }
                    else
                    {
                        // Declining leaves this process and any later matching processes running,
                        // and the new transfer still starts.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Receives from machine.
        /// </summary>
        /// <param name="selectedMachine">The selected machine.</param>
        /// <param name="ctrl">The control to invoke control on.</param>
        public static void ReceiveFromMachine(String selectedMachine, Control ctrl)
        {
            // Set the control.
            RS232.Control = ctrl;

            // Kill any existing processes.
            RS232.KillExistingProcesses();

            // Purge the files.
            PurgeFiles();

            // Dump the current machine configuration to disk; without it there is no transfer.
            if (!CopyConfiguration(selectedMachine))
            {
                return;
            }

            // Create the communications process.
            CreateCommsProcess(RECIEVE_FROM_MACHINE);

            // Create the check for comms exception timer.
            CheckForException();

            // Create a new receive dialog.
            ReceiveDialog = new ReceiveDialog();
            // The receive dialog's finish button acts as the cancel request, since receiving
            // otherwise loops until cancelled.
            ReceiveDialog.finishedSimpleButton.Click += new EventHandler(CancelReceivingButtonClicked);

            // Receive.
            if (ReceivingBackgroundWorker.IsBusy)
            {
                StopCommsProcess();
                MessageBox.Show(RS232ServiceStrings.AlreadyReceiving, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                // Start the background worker.
                ReceivingBackgroundWorker.RunWorkerAsync();
            }

            // Show the form.
            ReceiveDialog.ShowDialog();

            // Stop the check for exception timer.
            CheckForExceptionTimer.Stop();
        }

        /// <summary>
        /// Copies the configuration.
        /// </summary>
        /// <param name="selectedMachine">The selected machine.</param>
        /// <returns>true if the configuration was copied.</returns>
        private static bool CopyConfiguration(String selectedMachine)
        {
            // Copy the current configuration, this is to be used by both the send and
            // receive operations.
            try
            {
                // Overwrites the working copy. On failure a message is shown, and the transfer
                // does not start with whatever Configuration.xml already holds.
                File.Copy(Path.Combine(Rs232Directory, selectedMachine) + ".xml", Files.Configuration, true);
                return true;
            }
            catch (UnauthorizedAccessException exception)
            {
                MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, 
                    RS232ServiceStrings.ErrorWritingMachineConfiguration, 
                    Environment.NewLine, exception.Message), Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (IOException exception)
            {
                MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, 
                    RS232ServiceStrings.ErrorWritingMachineConfiguration, Environment.NewLine, 
                    exception.Message), Application.ProductName, MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
            }
            return false;
        }

        /// <summary>
        /// Deletes the machine.
        /// </summary>
        /// <param name="machine">The machine to delete.</param>
        public static void DeleteMachine(String machine)
        {
            // Check for null.
            if (machine == null)
            {
                throw new ArgumentNullException("machine");
            }

            // Delete the file.
            try
            {
                // File.Delete does not throw when the file is absent, so deleting an unknown
                // machine is silent.
                File.Delete(Path.Combine(Rs232Directory, machine) + ".xml"); 
            }
            catch (UnauthorizedAccessException exception)
            {
                MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, 
                    RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine,
                    exception.Message), Application.ProductName, MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
            }
            catch(IOException exception)
            {
                MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, 
                    RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine,
                    exception.Message), Application.ProductName, MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Creates the machine.
        /// </summary>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="config">The configuration to use.</param>
        public static void CreateMachine(String machineName, Configuration config)
        {
            // Create the serializer for reading from disk.
            XmlSerializer serializer = new XmlSerializer(typeof(Configuration));

            // Open the text reader.
            try
            {
                // Ensure the directory exists.
                if (!Directory.Exists(Rs232Directory))
                {
                    // Creating the folder on demand lets the first saved machine succeed on a
                    // fresh install.
                    Directory.CreateDirectory(Rs232Directory);
                }

                // Create the file.
                using (TextWriter writer = new StreamWriter(Path.Combine(Rs232Directory, machineName) + ".xml"))
                {
                    // Create the configuration.
                    serializer.Serialize(writer, config);
                }
            }
            catch (UnauthorizedAccessException exception)
            {
                MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, 
                    RS232ServiceStrings.ErrorWritingMachineConfiguration, 
                    Environment.NewLine, exception.Message), Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            catch (IOException exception)
            {
                MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, 
                    RS232ServiceStrings.ErrorWritingMachineConfiguration, Environment.NewLine, 
                    exception.Message), Application.ProductName, MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
            }
            catch (System.Security.SecurityException exception)
            {
                MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture,
                    RS232ServiceStrings.ErrorWritingMachineConfiguration, Environment.NewLine, 
                    exception.Message), Application.ProductName, MessageBoxButtons.OK, 
                    MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Gets the machine.
        /// </summary>
        /// <param name="machineName">Name of the machine.</param>
        /// <returns>The configuration currently stored on the machine, or null, if the 
        /// machine does not exist in the database.</returns>
        public static Configuration GetMachine(String machineName)
        {
            // Ensure that the string is not-null or empty.
            if (!String.IsNullOrEmpty(machineName))
            {
                // Allow for IO Exceptions.
                try
                {
                    // Create the serializer for reading from disk.
                    XmlSerializer serializer = new XmlSerializer(typeof(Configuration));
                        
                    // Open the text reader.
                    using (TextReader reader = new StreamReader(Path.
                        Combine(Rs232Directory, machineName) + ".xml"))
                    {
                        // Return the configuration.
                        return (Configuration)serializer.Deserialize(reader);
                    }
                }
                catch (IOException exception)
                {
                    // Only IO errors are caught here. Other failures, such as malformed XML during
                    // deserialisation, propagate to the caller.
                    MessageBox.Show(String.Format(System.Globalization.CultureInfo.CurrentCulture, 
                        RS232ServiceStrings.ErrorOpeningMachineConfiguration, 
                        Environment.NewLine, exception.Message), Application.ProductName, 
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            // Return null, we cannot find the configuration.
            return null;
        }

        /// <summary>
        /// Gets the port names.
        /// </summary>
        /// <returns>An array of serial port names that are available on the current 
        /// machine.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", 
            "CA1024:UsePropertiesWhereAppropriate")]
        public static String[] GetPortNames()
        {
            return SerialPort.GetPortNames();
        }

        /// <summary>
        /// Cancels the receiving button clicked.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private static void CancelReceivingButtonClicked(Object sender, EventArgs e)
        {
            // Cancel the background worker.
            ReceivingBackgroundWorker.CancelAsync();

            // Delete the indicator file.
            File.Delete(Files.ReceivingNotCancelled);

            // Wait for half a second before checking for a response.
            String finishing = RS232ServiceStrings.Finishing;
            for (int counter = 0; counter < 3; counter++)
            {
                // Sleep.
                Thread.Sleep(500);

                // Did the operation finish?
                if (!File.Exists(Files.ReceivingInProgress))
                {
                    // Raise the completed event.
                    if (NcCodeReceivedCompletionEvent != null)
                    {
                        // Read the all the text.
                        NcCodeReceivedCompletionEvent(null, new NcCodeReceivedCompletionEventArgs(File.ReadAllText(Files.ReceiveLog)));
                    }
                    // The event fires on the UI thread with the full received text, whether the
                    // receive stopped by itself here or after the kill prompt below.
                    return;
                }

                // Print progress.
                ReceiveDialog.Text = finishing;
                finishing += ".";
            }

            // Kill the process.
            KillCommsProcess();

            // Raise the completed event.
            if (NcCodeReceivedCompletionEvent != null)
            {
                // Read the all the text.
                NcCodeReceivedCompletionEvent(null, new NcCodeReceivedCompletionEventArgs(File.ReadAllText(Files.ReceiveLog)));
            }
        }

        /// <summary>
        /// Sending does the work.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private static void SendingDoWork(Object sender, DoWorkEventArgs e)
        {
            // Get the files.
            FileInfo sendLog = new FileInfo(Files.SendLog);
            FileInfo ncCode = new FileInfo(Files.NcCode);

            // Cast the object back to a BackgroundWorker.
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker == null)
            {
                return;
            }

            // Polls every 100 ms until the helper removes SendingInProgress.
            do
            {
                // Handle cancelling.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // Get the length of the send log.
                sendLog.Refresh();
                // Both files are refreshed because FileInfo caches Length. The percentage is the
                // send log length divided by the NC code length, so 250 of 1000 bytes reports 25.
                ncCode.Refresh();
                long position = sendLog.Length;
                long length = ncCode.Length;

                // Report.
                worker.ReportProgress((int)(((float)position / length) * 100));

                // Sleep.
                System.Threading.Thread.Sleep(100);
            }
            while (File.Exists(Files.SendingInProgress));
        }

        /// <summary>
        /// Receiving does the work.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        private static void ReceivingDoWork(Object sender, DoWorkEventArgs e)
        {
            // Get the files.
            FileInfo receivedNc = new FileInfo(Files.ReceiveLog);

            // Cast the object back to a Background Worker.
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker == null)
            {
                return;
            }

            // We do this until the cancel event occurs.
            while (true)
            {
                // Handle cancelling.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }

                // Get the length of the receive buffer in bytes.
                receivedNc.Refresh();
                // Called from the worker thread, so the handler marshals to the UI thread itself.
                UpdateReceiveingDialog(null, new UpdateReceivingDialogEventArgs(receivedNc.Length));
                
                // Sleep.
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Updates the receive dialog.
        /// </summary>
        /// <param name="sender">The object that fired the event.</param>
        /// <param name="e">The <see cref="T:GaldeLia.RS232Service.UpdateReceivingDialogEventArgs"/> instance containing the event data.</param>
        private static void UpdateReceiveingDialog(Object sender, UpdateReceivingDialogEventArgs e)
        {
            // Invoke control if required.
            if (Control.InvokeRequired)
            {
                // Invoke blocks the worker until the UI thread has set the title.
                Control.Invoke(new EventHandler<UpdateReceivingDialogEventArgs>
                    (UpdateReceiveingDialog), new Object[]{ sender, e });
            }
            else
            {
                // Update the title.
                ReceiveDialog.Text = String.Format(System.Globalization.CultureInfo.
                    CurrentCulture, RS232ServiceStrings.ReceivedBytes, e.BytesReceived);
            }
        }

        /// <summary>
        /// Sending run worker completed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="T:System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private static void SendingRunWorkerCompleted(Object sender, 
            RunWorkerCompletedEventArgs e)
        {
            // Ensure there is no error.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Kill the form.
            if (SendDialog != null)
            {
                // Setting DialogResult closes the modal dialog, letting SendToMachine return and
                // stop its timer.
                SendDialog.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Receiving run worker completed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="T:System.ComponentModel.RunWorkerCompletedEventArgs"/> instance containing the event data.</param>
        private static void ReceivingRunWorkerCompleted(Object sender,
            RunWorkerCompletedEventArgs e)
        {
            // Ensure there is no error.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, Application.ProductName, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Sending progress changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The <see cref="T:System.ComponentModel.ProgressChangedEventArgs"/> instance containing the event data.</param>
        private static void SendingProgressChanged(Object sender, 
            ProgressChangedEventArgs e)
        {
            // Invoke control if required.
            if (Control.InvokeRequired)
            {
                Control.Invoke(new ProgressChangedEventHandler
                    (SendingProgressChanged), new Object[]{ sender, e });
            }
            else
            {
                // Update the sending progress bar.
                SendDialog.progressBarControl.EditValue = e.ProgressPercentage;

                // The title.
                if (e.ProgressPercentage != 0)
                {
                    // A zero percentage keeps the existing title, such as the waiting-for-machine
                    // text, until bytes actually flow.
                    SendDialog.Text = String.Format(CultureInfo.CurrentCulture,
                        RS232ServiceStrings.Sending, e.ProgressPercentage);
                }
            }
        }
        #endregion
    }
}
