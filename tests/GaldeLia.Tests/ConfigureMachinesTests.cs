/*
 * Exercises how RS232 machine configurations are kept and edited: the named-machine store that
 * RS232 lists, reads and deletes, the configure and settings dialogs, the help button, and the
 * conversion of bracketed codes into end-of-line characters. Tests that touch the store add a
 * random suffix to each machine name and delete what they create, so runs do not clash with each
 * other or with machines already saved. The long dialog test lists, in order, what to do in each
 * dialog it expects, then opens the configure dialog. Afterwards it checks the messages shown and
 * the state left in the store.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GaldeLia.Controls;
using GaldeLia.RS232Service;
using GaldeLia.RS232Service.Enums;
using Xunit;

namespace GaldeLiaTests
{
    /// <summary>Configuring RS232 machines: the store, the dialogs and the end-of-line codes.</summary>
    public class ConfigureMachinesTests
    {
        /// <summary>
        /// Baud rate, handshake, parity, data bits and stop bits all differ from the defaults a new
        /// machine gets in the dialog test, so a round trip that silently fell back to defaults
        /// would fail.
        /// </summary>
        private static Configuration Sample(string port)
        {
            return new Configuration(port, Handshake.RequestToSend, 19200, Parity.Odd, StopBits.Two, 8,
                "<10>", "<37>", "<37><13>", "<18>", "<20>", true, false, "(", 0, true);
        }

        /// <summary>
        /// Reflection covers every public property of Configuration, so a property added later is
        /// compared without changing this helper.
        /// </summary>
        private static void AssertSame(Configuration expected, Configuration actual)
        {
            foreach (System.Reflection.PropertyInfo property in typeof(Configuration).GetProperties())
            {
                Assert.Equal(property.GetValue(expected, null), property.GetValue(actual, null));
            }
        }

        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so names look like "Store-" followed
        /// by eight hex digits.
        /// </summary>
        private static string Unique(string name)
        {
            return name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void StoredMachinesCanBeListedReadAndDeleted()
        {
            string name = Unique("Store");
            Configuration configuration = Sample("/dev/ttyS1");

            RS232.CreateMachine(name, configuration);
            Assert.Contains(name, RS232.Machines);
            AssertSame(configuration, RS232.GetMachine(name));

            RS232.DeleteMachine(name);
            Assert.DoesNotContain(name, RS232.Machines);
            // Asking for a machine by the empty name gives null rather than throwing.
            Assert.Null(RS232.GetMachine(""));
        }

        [Fact]
        public void TheConfigureDialogCreatesEditsRenamesAndDeletesMachines()
        {
            string existing = Unique("Lathe");
            string created = Unique("Mill");
            string renamed = created + "-renamed";
            string blocked = created + "-blocked";
            // This port is meant not to exist, so when the machine is opened later the settings
            // dialog has to report it.
            RS232.CreateMachine(existing, Sample("/dev/ttyGone"));
            // A folder where the machine's file would go makes saving under that name fail.
            string store = (string)typeof(RS232).GetProperty("Rs232Directory",
                System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null, null);
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(store, blocked + ".xml"));

            using (Ui ui = new Ui())
            {
                // The configure dialog opens with the machine passed to ShowConfigureDialog
                // already selected.
                ui.When<ConfigureDialog>(dialog =>
                {
                    ListBoxControl list = Ui.Field<ListBoxControl>(dialog, "machinesListBoxControl");
                    Assert.Equal(existing, list.SelectedItem);
                    Ui.ClickLater(Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "newSimpleButton"));
                });
                // New opens the settings dialog with defaults; the port is the first name from
                // GetPortNames, or null when there is none.
                ui.When<SettingsDialog>(dialog =>
                {
                    Configuration defaults = dialog.Configuration;
                    Assert.Equal(9600, defaults.BaudRate);
                    Assert.Equal(Handshake.XonXoff, defaults.Handshake);
                    Assert.Equal(Parity.Even, defaults.Parity);
                    Assert.Equal(7, defaults.DataBits);
                    Assert.Equal(StopBits.One, defaults.StopBits);
                    Assert.Equal("<13><10>", defaults.EndOfLineCharacters);
                    Assert.Equal(RS232.GetPortNames().FirstOrDefault(), defaults.PortName);
                    dialog.machineNameFileNameTextEdit.Text = created;
                    Ui.ClickLater(Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "oKSimpleButton"));
                });
                // After OK the new machine is saved and becomes the selection.
                ui.When<ConfigureDialog>(dialog =>
                {
                    ListBoxControl list = Ui.Field<ListBoxControl>(dialog, "machinesListBoxControl");
                    Assert.Equal(created, list.SelectedItem);
                    Ui.ClickLater(Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "editSimpleButton"));
                });
                // Saving under this name fails because a folder holds the machine file's path;
                // this is the first message checked at the end.
                ui.When<SettingsDialog>(dialog =>
                {
                    dialog.machineNameFileNameTextEdit.Text = blocked;
                    Ui.ClickLater(Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "oKSimpleButton"));
                });
                // After the failed save the old entry is still listed. The test selects it again
                // rather than relying on what stays selected after the failure.
                ui.When<ConfigureDialog>(dialog =>
                {
                    ListBoxControl list = Ui.Field<ListBoxControl>(dialog, "machinesListBoxControl");
                    Assert.Contains(created, list.Items.Cast<string>());
                    list.SelectedItem = created;
                    Ui.ClickLater(Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "editSimpleButton"));
                });
                ui.When<SettingsDialog>(dialog =>
                {
                    // Edit fills the name box with the machine being edited, so changing it
                    // renames the machine.
                    Assert.Equal(created, dialog.machineNameFileNameTextEdit.Text);
                    dialog.machineNameFileNameTextEdit.Text = renamed;
                    Ui.ClickLater(Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "oKSimpleButton"));
                });
                // A rename replaces the old entry instead of adding a second one.
                ui.When<ConfigureDialog>(dialog =>
                {
                    ListBoxControl list = Ui.Field<ListBoxControl>(dialog, "machinesListBoxControl");
                    Assert.Equal(renamed, list.SelectedItem);
                    Assert.DoesNotContain(created, list.Items.Cast<string>());
                    list.SelectedItem = existing;
                    // The double-click is posted to the message queue, so it runs after this
                    // handler returns and opens the settings dialog like Edit.
                    list.BeginInvoke((MethodInvoker)delegate
                    {
                        Ui.Call(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                    });
                });
                // The stored port is not among the machine's ports. It is flagged in the error
                // provider, but the other stored fields still load. Cancel leaves the stored
                // machine untouched.
                ui.When<SettingsDialog>(dialog =>
                {
                    Assert.Contains("/dev/ttyGone", dialog.errorProvider.GetError(dialog.portsComboBoxEdit));
                    Assert.Equal(Handshake.RequestToSend, dialog.Configuration.Handshake);
                    Ui.ClickLater(Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "cancelSimpleButton"));
                });
                // Delete asks for confirmation, which is the second message checked at the end;
                // answering Yes removes the machine.
                ui.When<ConfigureDialog>(dialog =>
                {
                    ListBoxControl list = Ui.Field<ListBoxControl>(dialog, "machinesListBoxControl");
                    list.SelectedItem = renamed;
                    ui.MessageBoxAnswer = DialogResult.Yes;
                    Ui.ClickLater(Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "deleteSimpleButton"));
                });
                ui.When<ConfigureDialog>(dialog =>
                {
                    ListBoxControl list = Ui.Field<ListBoxControl>(dialog, "machinesListBoxControl");
                    Assert.DoesNotContain(renamed, list.Items.Cast<string>());
                    Ui.ClickLater(Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "closeSimpleButton"));
                });

                // Opens the configure dialog with the first machine selected; the steps above then
                // run in the order they were listed.
                RS232.ShowConfigureDialog("help.chm", "RS232.html", existing);

                ui.AssertDone();
                // The unknown port appears only in the error provider, so exactly two messages are
                // expected: the write failure and the delete question.
                Assert.Equal(2, ui.Messages.Count);
                Assert.StartsWith("Error writing the machine configuration.", ui.Messages[0]);
                Assert.Equal("Are you sure you want to delete the machine '" + renamed + "'?", ui.Messages[1]);
            }
            // Removing the blocking folder keeps the store directory holding only machine files.
            System.IO.Directory.Delete(System.IO.Path.Combine(store, blocked + ".xml"));

            // The cancelled edit left the first machine's handshake as stored, and the renamed
            // machine is gone from the store as well as from the list.
            Assert.Contains(existing, RS232.Machines);
            Assert.DoesNotContain(renamed, RS232.Machines);
            Assert.Equal(Handshake.RequestToSend, RS232.GetMachine(existing).Handshake);
            RS232.DeleteMachine(existing);
        }

        [Fact]
        public void SettingsDialogGivesBackEveryFieldItWasGiven()
        {
            // A port the machine really has is used so the port survives the round trip; First
            // throws when there are no serial ports.
            string port = RS232.GetPortNames().First();
            Configuration configuration = Sample(port);

            using (SettingsDialog dialog = new SettingsDialog("help.chm", "RS232.html"))
            {
                dialog.Configuration = configuration;
                AssertSame(configuration, dialog.Configuration);
            }
        }

        [Fact]
        public void SettingsDialogStaysOpenWithoutANameOrAnEndOfLineCharacter()
        {
            // Closing with OK is refused while a field is invalid, so the dialog stays visible.
            using (Ui ui = new Ui())
            using (SettingsDialog dialog = new SettingsDialog("help.chm", "RS232.html"))
            {
                Ui.Show(dialog);
                FileNameTextEdit name = dialog.machineNameFileNameTextEdit;
                TextEdit endOfLine = Ui.Field<TextEdit>(dialog, "endOfLineCharactersTextEdit");
                // "CR LF" has no bracketed code, so it yields no characters, as the last test
                // shows, and counts as invalid.
                endOfLine.Text = "CR LF";

                dialog.DialogResult = DialogResult.OK;
                dialog.Close();
                Assert.True(dialog.Visible);
                Assert.Equal("Machine name not specifled", dialog.errorProvider.GetError(name));
                Assert.Equal("You must have at least valid one end of line character", dialog.errorProvider.GetError(endOfLine));

                // Clicking the name box clears both errors together, not only the name error.
                Ui.Call(name, "OnClick", EventArgs.Empty);
                Assert.Equal("", dialog.errorProvider.GetError(name));
                Assert.Equal("", dialog.errorProvider.GetError(endOfLine));

                // Validating the name reports a '/' as a message box rather than in the error
                // provider.
                name.Text = "Mill/2";
                Ui.Validate(name);
                Assert.Equal(new[] { "The character '/' cannot be used in a machine name." }, ui.Messages.ToArray());

                // With a valid name and a code that yields a carriage return, OK closes the
                // dialog.
                name.Text = "Mill 2";
                endOfLine.Text = "<13>";
                dialog.DialogResult = DialogResult.OK;
                dialog.Close();
                Assert.False(dialog.Visible);
            }
        }

        [Fact]
        public void HelpOpensTheGivenPageOfTheHelpFile()
        {
            // Mono's Help.ShowHelp starts the viewer that MONO_HELP_VIEWER names with "file::/page".
            string viewer = System.IO.Path.GetTempFileName();
            // The viewer script writes its arguments to this file. chmod makes the script
            // executable, so this test needs a Unix-like system.
            string opened = viewer + ".opened";
            System.IO.File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" > '" + opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
            string before = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
            try
            {
                using (SettingsDialog dialog = new SettingsDialog("help.chm", "RS232.html"))
                {
                    Ui.Show(dialog);
                    Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "helpSimpleButton").PerformClick();
                    // The viewer runs as a separate process, so the test polls for up to 5000 ms
                    // until the file has content.
                    Assert.True(Ui.WaitFor(() => System.IO.File.Exists(opened) && new System.IO.FileInfo(opened).Length > 0, 5000));
                    Assert.Equal("help.chm::/RS232.html", System.IO.File.ReadAllText(opened).Trim());
                }
            }
            finally
            {
                // The earlier value is restored even if the test fails, so later tests do not
                // start the script.
                Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", before);
                System.IO.File.Delete(viewer);
                System.IO.File.Delete(opened);
            }
        }

        /// <summary>
        /// Each &lt;n&gt; becomes the character with code n and text outside brackets is dropped:
        /// "x&lt;65&gt; &lt;9&gt;y&lt;007&gt;" gives 'A', tab and bell, with leading zeros allowed.
        /// Code 127 is kept but &lt;128&gt; is dropped, so "CR LF &lt;128&gt;" gives an empty
        /// string.
        /// </summary>
        [Fact]
        public void GetCharactersTurnsBracketedCodesIntoCharactersAndDropsTheRest()
        {
            Assert.Equal("\r\n", RS232.GetCharacters("<13><10>"));
            Assert.Equal("A\t\a", RS232.GetCharacters("x<65> <9>y<007>"));
            Assert.Equal("lw\x7f", RS232.GetCharacters("<108><119><127>"));
            Assert.Equal("", RS232.GetCharacters("CR LF <128>"));
        }
    }
}
