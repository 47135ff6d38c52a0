using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GaldeLia.RS232Service;
using GaldeLia.RS232Service.Enums;
using Xunit;

namespace GaldeLiaTests
{
    /// <summary>
    /// The transfer process against the stand-in machine: send (also started by the machine, and
    /// cancelled), receive and its errors; and the host showing the process's errors.
    /// </summary>
    public class TransferTests
    {
        /// <summary>
        /// Builds the one configuration the tests share; only the last argument changes between
        /// tests, and the error test changes the port afterwards.
        /// </summary>
        private static Configuration Machine(bool startFromMachine)
        {
            return new Configuration(SerialMachine.Port, Handshake.XonXoff, 9600, Parity.Even, StopBits.One, 7,
                "<13><10>", "<37>", "<77><51><48>", "<18>", "<20>", true, true, "(", 0, startFromMachine);
        }

        /// <summary>
        /// "(SET UP)" is the only line here that starts with "(".
        /// </summary>
        private static readonly string[] Program = { "O1000", "(SET UP)", "G01 X10 (CUT)", "M30" };

        [Fact]
        public void SendingWritesTheStartEveryLineNotIgnoredAndTheEnd()
        {
            using (SerialMachine machine = new SerialMachine("store", null))
            {
                Process transfer = SerialMachine.StartTransfer(RS232.SEND_TO_MACHINE, Machine(false), Program);

                // The process removes SendingInProgress when the send ends; the machine's copy is
                // then awaited separately because it may still be arriving.
                Assert.True(SerialMachine.WaitUntilGone("SendingInProgress", 20000));
                Assert.True(transfer.WaitForExit(10000));
                Assert.True(SerialMachine.WaitFor(() => machine.Received.EndsWith("M30\r\n", StringComparison.Ordinal), 5000));
                // Expected on the machine: a "%" line before the program, "(SET UP)" left out, and
                // an extra "M30" line after the program's own; the send log holds only the program
                // lines that were sent, with the platform's line ends.
                Assert.Equal("%\r\nO1000\r\nG01 X10 (CUT)\r\nM30\r\nM30\r\n", machine.Received);
                Assert.Equal("O1000" + Environment.NewLine + "G01 X10 (CUT)" + Environment.NewLine + "M30" + Environment.NewLine,
                    File.ReadAllText(SerialMachine.InFolder("SendLog.txt")));
            }
        }

        [Fact]
        public void StartFromMachineSendsNothingUntilTheMachineSendsXon()
        {
            using (SerialMachine machine = new SerialMachine("start", "4"))
            {
                Process transfer = SerialMachine.StartTransfer(RS232.SEND_TO_MACHINE, Machine(true), Program);

                // For 2.5 s after the start the machine has received nothing and the send is still
                // in progress, so the transfer waits for the machine to start it.
                System.Threading.Thread.Sleep(2500);
                Assert.Equal("", machine.Received);
                Assert.True(File.Exists(SerialMachine.InFolder("SendingInProgress")));

                Assert.True(SerialMachine.WaitUntilGone("SendingInProgress", 20000));
                Assert.True(transfer.WaitForExit(10000));
                Assert.StartsWith("%\r\nO1000\r\nG01 X10 (CUT)\r\n", machine.Received);
            }
        }

        [Fact]
        public void CancellingWhileTheMachineHoldsDiscardsTheOutBufferAndStops()
        {
            // 20000 lines, so the send cannot finish while the machine holds it.
            string[] program = Enumerable.Range(1, 20000).Select(line => "N" + line + " G01 X1 Y2 Z3").ToArray();
            using (SerialMachine machine = new SerialMachine("hold", null))
            {
                Process transfer = SerialMachine.StartTransfer(RS232.SEND_TO_MACHINE, Machine(false), program);
                // Once the first bytes arrive, one more second passes before the length is taken;
                // the test expects no further byte after that point.
                Assert.True(SerialMachine.WaitFor(() => machine.Received.Length > 0, 10000));
                System.Threading.Thread.Sleep(1000);
                int held = machine.Received.Length;

                // Deleting SendingNotCancelled requests the cancel; 1.5 s later the send must
                // still be in progress, and it only ends once OutBufferNotDiscarded is deleted
                // too.
                File.Delete(SerialMachine.InFolder("SendingNotCancelled"));
                System.Threading.Thread.Sleep(1500);
                Assert.True(File.Exists(SerialMachine.InFolder("SendingInProgress")));
                File.Delete(SerialMachine.InFolder("OutBufferNotDiscarded"));

                Assert.True(SerialMachine.WaitUntilGone("SendingInProgress", 10000));
                Assert.True(transfer.WaitForExit(10000));
                // No byte arrived after the hold, and no error marker was left behind.
                Assert.Equal(held, machine.Received.Length);
                Assert.False(File.Exists(SerialMachine.InFolder("ExceptionBufferFull")));
            }
        }

        [Fact]
        public void ReceivingLogsTheProgramWithoutControlCharactersUntilFinished()
        {
            string program = Path.GetTempFileName();
            // The program mixes NUL and other control characters into its lines; the log must hold
            // only the printable text, with CR dropped.
            File.WriteAllText(program, "%\r\nO2000\r\nG00 X0\0\x13\r\nM30\x11\x12\x14\r\n%\r\n", Encoding.ASCII);
            try
            {
                using (SerialMachine machine = new SerialMachine("send", program))
                {
                    Process transfer = SerialMachine.StartTransfer(RS232.RECIEVE_FROM_MACHINE, Machine(false), null);

                    string log = SerialMachine.InFolder("ReceiveLog.txt");
                    // Requiring more than 2 characters keeps the wait from ending on the first
                    // line, "%\n", which also ends with "%\n".
                    Assert.True(SerialMachine.WaitFor(() => File.ReadAllText(log).EndsWith("%\n", StringComparison.Ordinal) &&
                        File.ReadAllText(log).Length > 2, 10000));
                    Assert.Equal("%\nO2000\nG00 X0\nM30\n%\n", File.ReadAllText(log));
                    // The final "%" does not end a receive: it goes on until ReceivingNotCancelled
                    // is deleted.
                    Assert.True(File.Exists(SerialMachine.InFolder("ReceivingInProgress")));

                    File.Delete(SerialMachine.InFolder("ReceivingNotCancelled"));
                    Assert.True(SerialMachine.WaitUntilGone("ReceivingInProgress", 10000));
                    Assert.True(transfer.WaitForExit(10000));
                    // The six bytes the transfer writes to the machine during the receive and its
                    // cancel, compared exactly as sent.
                    Assert.True(SerialMachine.WaitFor(() => machine.Received.Length == 6, 5000));
                    Assert.Equal("\x12\r\n\x14\r\n", machine.Received);
                }
            }
            finally
            {
                File.Delete(program);
            }
        }

        [Fact]
        public void AnErrorLeavesItsMarkersAndTheProcessEndsOnceTheHostHasReadIt()
        {
            Configuration missing = Machine(false);
            missing.PortName = "/dev/ttyUSB8";
            Process transfer = SerialMachine.StartTransfer(RS232.SEND_TO_MACHINE, missing, Program);

            // The process removes ExceptionBufferEmpty, creates ExceptionBufferFull and writes the
            // details and a stack trace naming SetupPort, then keeps running until the reader
            // deletes ExceptionBufferFull.
            Assert.True(SerialMachine.WaitUntilGone("ExceptionBufferEmpty", 20000));
            Assert.True(File.Exists(SerialMachine.InFolder("ExceptionBufferFull")));
            Assert.NotEmpty(File.ReadAllText(SerialMachine.InFolder("ExceptionDetails.txt")));
            Assert.Contains("SetupPort", File.ReadAllText(SerialMachine.InFolder("StackTrace.txt")));
            Assert.False(transfer.WaitForExit(500));

            File.Delete(SerialMachine.InFolder("ExceptionBufferFull"));
            Assert.True(transfer.WaitForExit(10000));

            // A configuration it cannot read is reported the same way.
            transfer = SerialMachine.StartTransfer(RS232.RECIEVE_FROM_MACHINE, missing, null);
            // Overwritten right after the process starts; the test expects the process to read
            // this text instead of the configuration StartTransfer wrote.
            File.WriteAllText(SerialMachine.InFolder("Configuration.xml"), "not a configuration");
            Assert.True(SerialMachine.WaitUntilGone("ExceptionBufferEmpty", 20000));
            File.Delete(SerialMachine.InFolder("ExceptionBufferFull"));
            Assert.True(transfer.WaitForExit(10000));
        }

        [Fact]
        public void TheHostShowsTheTransferProcessErrorAndClearsTheMarkers()
        {
            using (Form form = new Form())
            using (Ui ui = new Ui())
            {
                Ui.Show(form);
                // RS232 makes its folder when first used; this test may be the first.
                Directory.CreateDirectory(Files.TempRS232Directory);
                // With ExceptionBufferEmpty present the host's check has nothing to show; 500 ms
                // of message pumping, with a condition that never holds, confirms no message box
                // appears.
                Files.CreateFile(Files.ExceptionBufferEmpty);
                // CheckForException is private and static; after this call its timer keeps
                // checking the markers, which is why the finally block stops that timer.
                MethodInfo check = typeof(RS232).GetMethod("CheckForException", BindingFlags.Static | BindingFlags.NonPublic);
                check.Invoke(null, null);
                try
                {
                    Ui.WaitFor(() => false, 500);
                    Assert.Empty(ui.Messages);

                    // Details and stack trace are written before the markers change, so they are
                    // in place when the host sees ExceptionBufferEmpty gone.
                    Files.WriteAllText(Files.ExceptionDetails, "The port /dev/ttyUSB8 does not exist.");
                    Files.WriteAllText(Files.StackTrace, "at Program.SetupPort()");
                    Files.CreateFile(Files.ExceptionBufferFull);
                    File.Delete(Files.ExceptionBufferEmpty);

                    // The host shows only the details text, then puts ExceptionBufferEmpty back
                    // and deletes ExceptionBufferFull.
                    Assert.True(Ui.WaitFor(() => ui.Messages.Count > 0, 5000));
                    Assert.Equal(new[] { "The port /dev/ttyUSB8 does not exist." }, ui.Messages.ToArray());
                    Assert.True(Ui.WaitFor(() => File.Exists(Files.ExceptionBufferEmpty), 2000));
                    Assert.False(File.Exists(Files.ExceptionBufferFull));
                }
                finally
                {
                    ((Timer)typeof(RS232).GetProperty("CheckForExceptionTimer", BindingFlags.Static | BindingFlags.NonPublic)
                        .GetValue(null, null)).Stop();
                }
            }
        }
    }
}
