using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using GaldeLia.RS232Service;

namespace GaldeLiaTests
{
    /// <summary>
    /// The stand-in machine of stubs/serial-machine on /dev/ttyUSB9, and the transfer process
    /// started on prepared files in its own folder.
    /// </summary>
    internal sealed class SerialMachine : IDisposable
    {
        public const string Port = "/dev/ttyUSB9";
        // The test assembly's own folder (xunit may run a shadow copy of it elsewhere).
        private static readonly string Bin = Path.GetDirectoryName(new Uri(typeof(SerialMachine).Assembly.CodeBase).LocalPath);
        private static readonly string Root = FindRoot();
        private readonly Process script;
        private readonly string received = Path.GetTempFileName();

        /// <summary>Starts the machine in a mode of the script (store, send FILE, start SECS, hold).</summary>
        public SerialMachine(string mode, string argument)
        {
            string arguments = mode == "send"
                ? "send \"" + argument + "\" \"" + received + "\""
                : mode + " \"" + received + "\"" + (argument == null ? "" : " " + argument);
            script = Start("bash", "\"" + Path.Combine(Root, "stubs/serial-machine/serial-machine") + "\" " + arguments);
            if (!script.StandardOutput.ReadLine().StartsWith("machine ready", StringComparison.Ordinal))
            {
                throw new InvalidOperationException("The stand-in machine did not start.");
            }
        }

        /// <summary>Gets the folder where the transfer process keeps its files (its Company's).</summary>
        public static string Folder
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "GaldeLia", "Temp\\RS232");
            }
        }

        /// <summary>Gets what the machine has received so far.</summary>
        public string Received
        {
            get { return File.ReadAllText(received); }
        }

        /// <summary>Gets the path of a file in the transfer process's folder.</summary>
        public static string InFolder(string name)
        {
            return Path.Combine(Folder, name);
        }

        /// <summary>
        /// Lays the files that RS232 lays for a transfer (configuration, program, markers) and
        /// starts the transfer process with the pty library.
        /// </summary>
        public static Process StartTransfer(string argument, Configuration configuration, string[] program)
        {
            Directory.CreateDirectory(Folder);
            foreach (string file in Directory.GetFiles(Folder))
            {
                File.Delete(file);
            }
            using (TextWriter writer = new StreamWriter(InFolder("Configuration.xml")))
            {
                new XmlSerializer(typeof(Configuration)).Serialize(writer, configuration);
            }
            File.WriteAllLines(InFolder("NcCode.txt"), program ?? new string[0]);
            foreach (string name in new[] { "SendLog.txt", "ReceiveLog.txt", "ExceptionBufferEmpty", "SendingInProgress",
                "ReceivingInProgress", "SendingNotCancelled", "ReceivingNotCancelled", "OutBufferNotDiscarded" })
            {
                File.WriteAllText(InFolder(name), "");
            }

            string exe = Path.Combine(Bin,
                "GaldeLia.IO.SerialCommunications.exe");
            Process transfer = Start("mono", "\"" + exe + "\" " + argument);
            return transfer;
        }

        /// <summary>Waits until the file is gone.</summary>
        public static bool WaitUntilGone(string name, int milliseconds)
        {
            return WaitFor(() => !File.Exists(InFolder(name)), milliseconds);
        }

        /// <summary>Waits until the condition holds.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>Stops the machine.</summary>
        public void Dispose()
        {
            if (!script.HasExited)
            {
                Start("kill", "-TERM " + script.Id).WaitForExit();
                script.WaitForExit(5000);
            }
            File.Delete(received);
        }

        private static Process Start(string program, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(program, arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Root, "stubs/serial-machine/bin/libptyshim.so");
            return Process.Start(start);
        }

        private static string FindRoot()
        {
            string folder = Bin;
            while (!File.Exists(Path.Combine(folder, "stubs/serial-machine/serial-machine")))
            {
                folder = Path.GetDirectoryName(folder);
            }
            return folder;
        }
    }
}
