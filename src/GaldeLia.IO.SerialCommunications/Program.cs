/*
 * Runs as a helper process that drives one serial port, either sending an NC program to a machine
 * or receiving one from it, as chosen by the first command-line argument. Main loads an XML
 * configuration, opens and configures the port, and then runs the send path or the receive path on
 * the main thread. Coordination with the controlling program happens only through marker files:
 * while one exists the work goes on, and deleting it signals cancel, discard or an acknowledged
 * exception. Background threads poll those files every 100 ms, serial event handlers append
 * received data to a log, and all of them share the static port, configuration and wait handle
 * below.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using GaldeLia.IO.Ports;
using GaldeLia.RS232Service;
using GaldeLia.RS232Service.Enums;
using Handshake = GaldeLia.RS232Service.Enums.Handshake;
using Parity = GaldeLia.RS232Service.Enums.Parity;
using StopBits = GaldeLia.RS232Service.Enums.StopBits;

namespace GaldeLia.IO.SerialCommunications
{
    internal class Program
    {
        #region Methods

        private static SerialPort SerialPort
        {
            get
            {
                return serialPort;
            }
            set
            {
                serialPort = value;
            }
        }

        private static Configuration Configuration
        {
            get
            {
                return configuration;
            }
            set
            {
                configuration = value;
            }
        }

        /// <summary>
        /// An AutoResetEvent created in Main. It is set either by DataReceivedStartFromMachine when
        /// Xon arrives or by the polling thread in SendFromMachine when sending is cancelled.
        /// </summary>
        private static EventWaitHandle SendToMachineStarted
        {
            get
            {
                return sendToMachineStarted;
            }
            set
            {
                sendToMachineStarted = value;
            }
        }

        /// <summary>
        /// Written by the main thread and read by the polling thread in SendFromMachine, so that
        /// thread stops once Xon has released the sender.
        /// </summary>
        private static bool AbortWaitingForCancelation
        {
            get
            {
                return abortWaitingForCancelation;
            }
            set
            {
                abortWaitingForCancelation = value;
            }
        }

        /// <summary>
        /// Starts a background watcher for the send path. When the controller deletes the
        /// OutBufferNotDiscarded file, it drops whatever is still queued for output. Being a
        /// background thread, it does not keep the process alive after Main returns.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void CancelSendToMachine()
        {
            try
            {
                var cancelStartedThread = new Thread(
                    delegate()
                        {
                            while (File.Exists(Files.OutBufferNotDiscarded))
                            {
                                Thread.Sleep(100);
                            }
                            // The send may already have finished and closed the port, in which
                            // case there is nothing to discard.
                            if (SerialPort.IsOpen)
                            {
                                SerialPort.OutBufferDiscarded = true;
                                try
                                {
                                    SerialPort.DiscardOutBuffer();
                                }
                                catch (InvalidOperationException)
                                {
                                    // The send loop has closed the port meanwhile, so there is
                                    // nothing left to discard.
                                }
                            }
                        }) { IsBackground = true };
                cancelStartedThread.Start();
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
        }

        /// <summary>
        /// Writes the optional start sequence, then each NC line followed by the configured
        /// end-of-line characters. Each line is logged once it has been written. The end sequence
        /// is written only if sending was not cancelled. The port is closed in both cases, and
        /// deleting SendingInProgress tells the controller the send is over.
        /// </summary>
        private static void SendToMachine()
        {
            // True means the user cancelled while waiting for Xon. SendFromMachine has then
            // already closed the port and deleted SendingInProgress.
            if (SendFromMachine())
            {
                return;
            }

            // SetupPort opens the port with no handshake, so the configured flow control only
            // takes effect here.
            SetHandShaking(Configuration.Handshake);

            string characters =
                RS232.GetCharacters(Configuration.SendingStartOfProgramCharacters);
            string endOfLineCharacters =
                RS232.GetCharacters(Configuration.EndOfLineCharacters);

            // An empty start sequence sends nothing at all, not even a bare end-of-line.
            if (characters.Length > 0)
            {
                SerialPort.Write(characters + endOfLineCharacters);
            }

            bool cancelled = false;

            foreach (string line in ncCode)
            {
                // An empty prefix skips no lines. Otherwise, lines beginning with the prefix
                // (ordinal, case-sensitive) are neither sent nor logged.
                if (Configuration.IgnoreLinesBeginingWith.Length == 0 ||
                    !line.StartsWith(Configuration.IgnoreLinesBeginingWith, StringComparison.Ordinal))
                {
                    // A discarded output buffer only aborts the write in progress. The cancel file
                    // check below decides whether the loop stops.
                    try
                    {
                        SerialPort.Write(line + endOfLineCharacters);
                    }
                    catch (OutputBufferDiscardedException)
                    {
                    }

                    // Cancellation is checked after every write. The line written at that moment
                    // is not logged, and the end sequence and closing delay are skipped.
                    cancelled = !File.Exists(Files.SendingNotCancelled);

                    if (cancelled)
                    {
                        break;
                    }

                    LogSendFile(line + Environment.NewLine);
                }
            }

            if (!cancelled)
            {
                string sendingEndOfProgramCharacters =
                    RS232.GetCharacters(Configuration.SendingEndOfProgramCharacters);

                if (sendingEndOfProgramCharacters.Length > 0)
                {
                    SerialPort.Write(sendingEndOfProgramCharacters + endOfLineCharacters);
                }

                RS232.SleepForPortClosing();
            }

            ClosePort();

            File.Delete(Files.SendingInProgress);
        }

        /// <summary>
        /// Used only when StartFromMachine is set: it blocks until the machine sends Xon or the
        /// user cancels. It returns true when cancelled (port closed, SendingInProgress deleted)
        /// and false when sending should go ahead.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static bool SendFromMachine()
        {
            if (!Configuration.StartFromMachine)
            {
                return false;
            }

            // Subscribed before the wait, so an Xon arriving at any point during the wait releases
            // it.
            SerialPort.DataReceived += DataReceivedStartFromMachine;

            var notCancelledThread = new Thread(
                delegate()
                    {
                        try
                        {
                            while (true)
                            {
                                Thread.Sleep(100);

                                if (!File.Exists(Files.SendingNotCancelled))
                                {
                                    break;
                                }

                                if (AbortWaitingForCancelation)
                                {
                                    return;
                                }
                            }

                            // On cancel, the port is closed here and the main thread is woken
                            // through the same event that Xon would set.
                            ClosePort();

                            SendToMachineStarted.Set();
                        }
                        catch (Exception exception)
                        {
                            HandleException(exception);
                        }
                    });
            notCancelledThread.Start();

            // Blocks until either the Xon handler or the cancel branch of the polling thread sets
            // the event.
            SendToMachineStarted.WaitOne();

            SerialPort.DataReceived -= DataReceivedStartFromMachine;

            // If the cancel file still exists, the wake-up came from Xon. The polling thread is
            // told to exit and joined before sending starts.
            if (File.Exists(Files.SendingNotCancelled))
            {
                AbortWaitingForCancelation = true;

                notCancelledThread.Join();

                Configuration.StartFromMachine = false;
                return false;
            }

            // This is the cancelled case: the polling thread has already closed the port and set
            // the event, so the join returns once it exits.
            notCancelledThread.Join();

            File.Delete(Files.SendingInProgress);

            return true;
        }

        /// <summary>
        /// Encoding.ASCII yields one byte per character, with non-ASCII characters becoming '?', so
        /// line.Length equals the byte count. Each call reopens the log in Append mode, creating it
        /// if it is missing.
        /// </summary>
        private static void LogSendFile(string line)
        {
            using (FileStream logSend = File.Open(
                Files.SendLog,
                FileMode.Append))
            {
                byte[] codeBytes = Encoding.ASCII.GetBytes(line);
                logSend.Write(codeBytes, 0, line.Length);
            }
        }

        /// <summary>
        /// Received bytes are logged by DataReceived on the port's event thread. Meanwhile the main
        /// thread only sleeps until the controller deletes ReceivingNotCancelled, then writes the
        /// end sequence, closes the port and deletes ReceivingInProgress.
        /// </summary>
        private static void ReceiveFromMachine()
        {
            SetHandShaking(Configuration.Handshake);

            SerialPort.DataReceived += DataReceived;

            string endOfLineCharacters =
                RS232.GetCharacters(Configuration.EndOfLineCharacters);

            string receivingStartOfProgramCharacters =
                RS232.GetCharacters(Configuration.ReceivingStartOfProgramCharacters);

            if (receivingStartOfProgramCharacters.Length > 0)
            {
                SerialPort.Write(receivingStartOfProgramCharacters + endOfLineCharacters);
            }

            // The do-while sleeps at least once, even if the cancel file is already gone.
            do
            {
                Thread.Sleep(100);
            }
            while (File.Exists(Files.ReceivingNotCancelled));

            string receivingEndOfProgramCharacters =
                RS232.GetCharacters(configuration.ReceivingEndOfProgramCharacters);

            if (receivingEndOfProgramCharacters.Length > 0)
            {
                SerialPort.Write(receivingEndOfProgramCharacters + endOfLineCharacters);
            }

            ClosePort();

            File.Delete(Files.ReceivingInProgress);
        }

        /// <summary>
        /// A missing or malformed configuration file throws here, and Main reports the exception
        /// through HandleException.
        /// </summary>
        private static Configuration GetConfiguration()
        {
            var serializer = new XmlSerializer(typeof(Configuration));
            using (TextReader reader = new StreamReader(Files.Configuration))
            {
                 return (Configuration)serializer.Deserialize(reader);
            }
        }

        private static void LogReceiveFile(string code)
        {
            using (FileStream logReceive = File.Open(
                Files.ReceiveLog,
                FileMode.Append))
            {
                byte[] codeBytes = Encoding.ASCII.GetBytes(code);
                logReceive.Write(codeBytes, 0, code.Length);
            }
        }

        /// <summary>
        /// Reports an error to the controller and waits for it to be acknowledged. The message and
        /// stack trace are written first, then ExceptionBufferFull is created and
        /// ExceptionBufferEmpty deleted. The calling thread blocks until the controller deletes
        /// ExceptionBufferFull. Exceptions built but never thrown, such as those from
        /// ErrorReceived, have a null StackTrace, which is written as an empty string.
        /// </summary>
        private static void HandleException(Exception exception)
        {
            Files.WriteAllText(Files.ExceptionDetails, exception.Message);
            Files.WriteAllText(Files.StackTrace, exception.StackTrace ?? string.Empty);

            Files.CreateFile(Files.ExceptionBufferFull);
            File.Delete(Files.ExceptionBufferEmpty);

            while (File.Exists(Files.ExceptionBufferFull))
            {
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Only the first byte of each batch is checked, and the rest is dropped. For example, a
        /// batch of 17, 65 counts as Xon. The configured handshake is applied before the sender is
        /// released, so the program is written under flow control.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void DataReceivedStartFromMachine(
            object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                int bytesToRead = SerialPort.BytesToRead;
                var data = new byte[bytesToRead];
                SerialPort.Read(data, 0, bytesToRead);

                if (data[0] == 17) // Xon
                {
                    SetHandShaking(Configuration.Handshake);
                    SendToMachineStarted.Set();
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
        }

        /// <summary>
        /// Serializes DataReceived calls so that appends to the receive log do not interleave.
        /// </summary>
        private static readonly object thisLock = new object();

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void DataReceived(
            object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                lock (thisLock)
                {
                    int bytesToRead = SerialPort.BytesToRead;
                    var data = new byte[bytesToRead];
                    SerialPort.Read(data, 0, bytesToRead);

                    // Carriage returns and the control characters 0x11 to 0x14 are removed. For
                    // example, "G01\r\n\x13" is logged as "G01\n".
                    string receivedData = Encoding.ASCII.GetString(data);
                    receivedData = receivedData.Replace("\r", string.Empty);
                    receivedData = receivedData.Replace("\x13", string.Empty); // Xoff
                    receivedData = receivedData.Replace("\x12", string.Empty);
                    receivedData = receivedData.Replace("\x14", string.Empty);
                    receivedData = receivedData.Replace("\x11", string.Empty); // Xon

                    LogReceiveFile(receivedData);                    
                }
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
        }

        /// <summary>
        /// Framing, overrun, overflow, parity and full-buffer errors are reported as IOExceptions
        /// with their messages. Any other error type is ignored.
        /// </summary>
        private static void ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            if (e.EventType == SerialError.Frame)
            {
                HandleException(new IOException(IOSerialCommunicationsStrings.FramingError));
            }
            else if (e.EventType == SerialError.Overrun)
            {
                HandleException(new IOException(IOSerialCommunicationsStrings.BufferOverrun));
            }
            else if (e.EventType == SerialError.RXOver)
            {
                HandleException(new IOException(IOSerialCommunicationsStrings.BufferOverflow));
            }
            else if (e.EventType == SerialError.RXParity)
            {
                HandleException(new IOException(IOSerialCommunicationsStrings.ParityError));
            }
            else if (e.EventType == SerialError.TXFull)
            {
                HandleException(new IOException(IOSerialCommunicationsStrings.BufferFull));
            }
        }

        /// <summary>
        /// Order matters here: the configuration must be loaded before SetupPort reads it, and the
        /// event must exist before the send path waits on it. ErrorReceived is attached before the
        /// port opens.
        /// </summary>
        [STAThread]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();

                Configuration = GetConfiguration();

                SendToMachineStarted = new AutoResetEvent(false);

                SerialPort = new SerialPort();
                SerialPort.ErrorReceived += ErrorReceived;

                SetupPort();

                // With no arguments this throws IndexOutOfRangeException, which the catch below
                // reports. An argument matching neither constant sends and receives nothing.
                if (args[0] == RS232.SEND_TO_MACHINE)
                {
                    ncCode = File.ReadAllLines(Files.NcCode);
                    // The discard watcher is started before sending, so it can act while
                    // SendToMachine is writing lines.
                    CancelSendToMachine();
                    SendToMachine();
                }
                else if (args[0] == RS232.RECIEVE_FROM_MACHINE)
                {
                    ReceiveFromMachine();
                }

                SendToMachineStarted.Close();
            }
            catch (Exception exception)
            {
                HandleException(exception);
            }
        }

        /// <summary>
        /// A handshake value outside these three cases leaves the port's current handshake
        /// unchanged.
        /// </summary>
        private static void SetHandShaking(Handshake handshake)
        {
            switch (handshake)
            {
                case Handshake.None:
                    SerialPort.Handshake = GaldeLia.IO.Ports.Handshake.None;
                    break;
                case Handshake.XonXoff:
                    // Xon / Xoff
                    // Specifies that the Xon/Xoff method 
                    // is used to control the flow of 
                    // data between the DTE and DCE.
                    SerialPort.Handshake = GaldeLia.IO.Ports.Handshake.XOnXOff;
                    break;
                case Handshake.RequestToSend:
                    // Request to Send
                    // Clear to Send
                    // Specifies that the Request-to-Send 
                    // hardware flow control protocol 
                    // is use to control the flow of 
                    // data between the DTE and DCE
                    SerialPort.Handshake = GaldeLia.IO.Ports.Handshake.RequestToSend;
                    break;
            }
        }

        #region Port

        private static EventWaitHandle sendToMachineStarted;
        private static Configuration configuration;
        /// <summary>
        /// Lines read from Files.NcCode in Main, before the send path runs.
        /// </summary>
        private static string[] ncCode;
        private static SerialPort serialPort;
        private static bool abortWaitingForCancelation;

        /// <summary>
        /// Closes the port, then reopens it with RTS and DTR raised and no handshake. Parity, stop
        /// bits, baud rate, data bits and null discarding are applied after Open.
        /// </summary>
        public static void SetupPort()
        {
            ClosePort();
            
            SerialPort.Handshake = GaldeLia.IO.Ports.Handshake.None;
            SerialPort.PortName = Configuration.PortName;
            SerialPort.RtsEnable = true;
            SerialPort.DtrEnable = true;
            SerialPort.Open();

            // Set parity
            if (Configuration.Parity == Parity.None)
            {
                SerialPort.Parity = GaldeLia.IO.Ports.Parity.None;
            }
            else if (Configuration.Parity == Parity.Even)
            {
                SerialPort.Parity = GaldeLia.IO.Ports.Parity.Even;
            }
            else
            {
                // Any configured parity other than None or Even is treated as Odd.
                SerialPort.Parity = GaldeLia.IO.Ports.Parity.Odd;
            }

            // Set stop bits
            if (Configuration.StopBits == StopBits.One)
            {
                SerialPort.StopBits = GaldeLia.IO.Ports.StopBits.One;
            }
            else if (Configuration.StopBits == StopBits.OnePointFive)
            {
                SerialPort.StopBits = GaldeLia.IO.Ports.StopBits.OnePointFive;
            }
            else
            {
                // Any configured stop-bit setting other than One or OnePointFive is treated as
                // Two.
                SerialPort.StopBits = GaldeLia.IO.Ports.StopBits.Two;
            }

            SerialPort.BaudRate = Configuration.BaudRate;
            SerialPort.DataBits = Configuration.DataBits;
            SerialPort.DiscardNull = Configuration.DiscardNulls;
        }

        /// <summary>
        /// Every close is followed by a 200 ms pause, so SetupPort and the end of each send or
        /// receive wait that long before going on.
        /// </summary>
        public static void ClosePort()
        {
            SerialPort.Close();
            Thread.Sleep(200);
        }

        #endregion Port

        #endregion Methods
    }
}
