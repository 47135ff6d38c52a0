/*
 * Hosts an NC program in a syntax editor and links it to RS232 machines. The machine list is
 * loaded from RS232 when the window is built and again after Configure. Send splits the editor
 * text into lines, but only after every NumberBox on the form passes evaluation. Code received
 * from a machine arrives through a static RS232 event and replaces the editor text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using GaldeLia.Controls;
using GaldeLia.Controls.SlimDX;
using GaldeLia.RS232Service;

namespace GaldeLia.Example
{
    /// <summary>
    /// The example's one window: an NC program in a syntax editor, the RS232 machines with
    /// Configure, Send and Receive, Find/Replace and Go To, a feed rate, and a Direct3D panel.
    /// </summary>
    public sealed class MainForm : Form
    {
        /// <summary>
        /// Passed to the RS232 configure and send calls so their dialogs can open help topics.
        /// </summary>
        private const string HelpFile = "GaldeLia.chm";
        private readonly SyntaxEditor editor = new SyntaxEditor();
        private readonly ComboBox machines = new ComboBox();
        private readonly NumberBox feedRate = new NumberBox();
        private readonly SyntaxEditorFindReplace findReplace;

        /// <summary>Initializes a new instance of the <see cref="MainForm"/> class.</summary>
        /// <param name="programFile">The NC program to open, or null.</param>
        public MainForm(string programFile)
        {
            Text = "GaldeLia example";
            ClientSize = new Size(760, 520);

            editor.Dock = DockStyle.Fill;
            if (programFile != null)
            {
                // Windows line endings become bare line feeds before the text reaches the editor.
                editor.Text = File.ReadAllText(programFile).Replace("\r\n", "\n");
            }

            FlowLayoutPanel tools = new FlowLayoutPanel();
            tools.Dock = DockStyle.Top;
            tools.AutoSize = true;
            machines.DropDownStyle = ComboBoxStyle.DropDownList;
            machines.Width = 160;
            tools.Controls.Add(machines);
            tools.Controls.Add(Button("Configure", ConfigureClicked));
            tools.Controls.Add(Button("Send", SendClicked));
            tools.Controls.Add(Button("Receive", ReceiveClicked));
            tools.Controls.Add(Button("Find/Replace", FindReplaceClicked));
            tools.Controls.Add(Button("Go To", GoToClicked));
            tools.Controls.Add(new Label { Text = "Feed rate", AutoSize = true, Margin = new Padding(6, 8, 0, 0) });
            feedRate.MustBeGreaterThanZero = true;
            feedRate.Value = 300;
            tools.Controls.Add(feedRate);

            Controls.Add(editor);
            // The Direct3D panel is added only when the video card reports a valid device, so the
            // form may have no 3D view.
            if (!Direct3DControl.VideoCardSettings().DeviceNotValid)
            {
                Direct3DControl view = new Direct3DControl();
                view.Dock = DockStyle.Right;
                view.Width = 240;
                Controls.Add(view);
            }
            // Added last, the tool strip docks first and spans the top. The view then takes the
            // right edge and the editor fills what remains.
            Controls.Add(tools);

            findReplace = new SyntaxEditorFindReplace(editor, false);
            findReplace.Owner = this;
            // The event is static, so this handler is removed in OnFormClosed; otherwise the
            // closed form would stay referenced.
            RS232.NcCodeReceivedCompletionEvent += NcCodeReceived;
            ReadMachines(null);
        }

        /// <summary>Releases the Direct3D device when the window closes.</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            RS232.NcCodeReceivedCompletionEvent -= NcCodeReceived;
            // Called whether or not a view was created.
            Direct3DControl.DisposeDevice();
            base.OnFormClosed(e);
        }

        private static GaldeLia.Controls.SimpleButton Button(string text, EventHandler click)
        {
            GaldeLia.Controls.SimpleButton button = new GaldeLia.Controls.SimpleButton();
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Reloads the names and keeps the earlier choice if it still exists, else selects the
        /// first name, else none.
        /// </summary>
        private void ReadMachines(string selected)
        {
            machines.Items.Clear();
            machines.Items.AddRange(RS232.Machines);
            if (selected != null && machines.Items.Contains(selected))
            {
                machines.SelectedItem = selected;
            }
            else if (machines.Items.Count > 0)
            {
                machines.SelectedIndex = 0;
            }
        }

        private void ConfigureClicked(object sender, EventArgs e)
        {
            // Read before the dialog because ReadMachines clears the list afterwards.
            string selected = (string)machines.SelectedItem;
            RS232.ShowConfigureDialog(HelpFile, "RS232.html", selected);
            ReadMachines(selected);
        }

        private void SendClicked(object sender, EventArgs e)
        {
            string machine = (string)machines.SelectedItem;
            // EvaluateNumberBoxes returns true on an error, so an invalid feed rate stops the send
            // and the failing box shows its error.
            if (machine == null || NumberBox.EvaluateNumberBoxes(this))
            {
                return;
            }
            // Carriage returns are dropped and trailing line feeds trimmed, so "G0\nG1\n\n" sends
            // two lines. An empty editor sends one empty line.
            List<string> lines = new List<string>(editor.Text.Replace("\r", "").TrimEnd('\n').Split('\n'));
            RS232.SendToMachine(lines, RS232.GetMachine(machine), this, machine, HelpFile);
        }

        private void ReceiveClicked(object sender, EventArgs e)
        {
            string machine = (string)machines.SelectedItem;
            if (machine != null)
            {
                RS232.ReceiveFromMachine(machine, this);
            }
        }

        private void NcCodeReceived(object sender, NcCodeReceivedCompletionEventArgs e)
        {
            editor.Text = e.NcCode;
        }

        private void FindReplaceClicked(object sender, EventArgs e)
        {
            // Activate brings an already open modeless dialog to the front.
            findReplace.Show();
            findReplace.Activate();
        }

        private void GoToClicked(object sender, EventArgs e)
        {
            using (SyntaxEditorGoTo goTo = new SyntaxEditorGoTo(editor))
            {
                goTo.ShowDialog(this);
            }
        }

        /// <summary>Starts the example with the NC program named on the command line.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // The first argument, if given, names the program file to open.
            Application.Run(new MainForm(args.Length > 0 ? args[0] : null));
        }
    }
}
