/*
 * A dialog that shows the machine names held by RS232 and lets the user add, edit or delete them
 * through a SettingsDialog. Each handler changes the store through RS232 and then calls
 * PopulateMachinesList, which rebuilds the list and reselects the name passed to it. The help file
 * and page are kept from the constructor for each SettingsDialog. Storage failures of the types
 * each handler catches are shown with the same ErrorOpeningMachineConfiguration message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

using DevExpress.XtraEditors;

using GaldeLia.Controls;

namespace GaldeLia.RS232Service
{
    /// <summary>
    /// Lists the saved machine settings and lets the user create, edit or delete them. Close only
    /// dismisses the dialog, returning DialogResult.Cancel.
    /// </summary>
    public class ConfigureDialog : XtraForm
    {
        #region Private Fields

        /// <summary>
        /// Dispose disposes this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label machinesLabel;
        private TableLayoutPanel configureMachinesTableLayoutPanel;
        private DevExpress.XtraEditors.ListBoxControl machinesListBoxControl;
        private TableLayoutPanel buttonsTableLayoutPanel;
        private DevExpress.XtraEditors.SimpleButton newSimpleButton;
        private DevExpress.XtraEditors.SimpleButton closeSimpleButton;
        private DevExpress.XtraEditors.SimpleButton deleteSimpleButton;
        private DevExpress.XtraEditors.SimpleButton editSimpleButton;
        /// <summary>
        /// Set once by the constructor and read only when a SettingsDialog is created.
        /// </summary>
        private string helpFile;
        private string helpPage;

        #endregion

        #region Constructors
        /// <summary>
        /// The help file and page are passed on to every SettingsDialog. selectedMachine is
        /// preselected when it is not null or empty.
        /// </summary>
        public ConfigureDialog(string helpFile, string helpPage, string selectedMachine)
        {
            // Must run before PopulateMachinesList, because machinesListBoxControl is created here
            // and would still be null otherwise.
            this.InitializeComponent();
            this.HelpFile = helpFile;
            this.HelpPage = helpPage;
            this.PopulateMachinesList(selectedMachine);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// When disposing is true, the component container is released, and the base form then
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Private wrapper around helpFile; it adds no checks.
        /// </summary>
        private string HelpFile
        {
            get
            {
                return helpFile;
            }
            set
            {
                helpFile = value;
            }
        }

        private string HelpPage
        {
            get
            {
                return helpPage;
            }
            set
            {
                helpPage = value;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds the list from RS232.Machines on every call, so the list always reflects the
        /// stored settings rather than earlier edits to it.
        /// </summary>
        private void PopulateMachinesList(string selectedMachine)
        {
            // Read fresh from the store on each call, so a rename or delete made by another
            // handler shows up here.
            string [] machines = RS232.Machines;

            // Clearing before the empty check means deleting the last machine leaves an empty list
            // instead of a stale name.
            this.machinesListBoxControl.Items.Clear();

            // An empty store also skips the selection step, since there is nothing to select.
            if (machines.Length == 0) return;

            // Items keep the order in which RS232.Machines returns them.
            foreach (string machine in machines)
                this.machinesListBoxControl.Items.Add(machine);

            // Passing null or an empty string leaves nothing selected.
            if (!string.IsNullOrEmpty(selectedMachine))
                this.machinesListBoxControl.SelectedItem = selectedMachine;
        }

        #endregion

        #region Event Handlers

        private void newSimpleButton_Click(object sender, EventArgs e)
        {
            // The dialog's text box and Configuration are read after ShowDialog returns but inside
            // the using block, before the dialog is disposed.
            using (SettingsDialog dialog = new SettingsDialog(this.HelpFile, this.HelpPage))
            {
                dialog.Text = "Settings - New";
                // Cancel closes without saving anything.
                if (dialog.ShowDialog() != DialogResult.OK) return;

                // Only these three exception types are reported to the user. Any other exception
                // leaves the handler.
                try
                {
                    // An empty name closes the dialog with OK but saves nothing and shows no
                    // message.
                    if (dialog.machineNameFileNameTextEdit.Text.Length > 0)
                    {
                        // Saving comes before the refresh, so the refreshed list already contains
                        // the new name and can select it.
                        RS232.CreateMachine(dialog.machineNameFileNameTextEdit.Text, dialog.Configuration);
                        this.PopulateMachinesList(dialog.machineNameFileNameTextEdit.Text);
                    }
                }
                catch (NotSupportedException ex)
                {
                    // The resource string is formatted with a line break and the exception message
                    // as its two arguments.
                    GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (UnauthorizedAccessException ex)
                {
                    GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (System.IO.IOException ex)
                {
                    GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Loads the selected machine, shows it in a SettingsDialog and saves the result, possibly
        /// under a new name.
        /// </summary>
        private void editSimpleButton_Click(object sender, EventArgs e)
        {
            // With nothing selected there is nothing to edit. This also covers a double-click on
            // an empty list.
            if (this.machinesListBoxControl.SelectedIndex == -1) return;
            // The cast holds because PopulateMachinesList adds only strings to the list.
            string machine = (string)this.machinesListBoxControl.SelectedItem;
            // Failures from loading the settings and from saving them are all reported with the
            // same message, and the list is then not refreshed.
            try
            {
                // Loading comes before the dialog is created, so a failed load shows the error
                // message and the dialog never opens.
                Configuration configuration = RS232.GetMachine(machine);
                using (SettingsDialog dialog = new SettingsDialog(this.HelpFile, this.HelpPage))
                {
                    //check whether the port listed in the machine file is valid - if not,
                    //alert the user
                    var portNames = new List<string>();
                    // The saved port is checked against the port names the settings dialog offers.
                    foreach (string portName in dialog.portsComboBoxEdit.Properties.Items)
                    {
                        // Each item is cast to string as it is read.
                        portNames.Add(portName);
                    }
                    // List.Contains compares case-sensitively, so "com3" would not match "COM3". A
                    // missing port only sets an error marker; the dialog still opens so the user
                    // can pick another port.
                    if (!portNames.Contains(configuration.PortName))
                    {
                        dialog.errorProvider.SetError(dialog.portsComboBoxEdit,
                          configuration.PortName + " is saved in the setting file but does not exist, choose correct port and click OK to save.");
                    }
                    dialog.Configuration = configuration;
                    // The current name is prefilled, so leaving it unchanged saves over the same
                    // machine. Unlike New, this path does not check for an empty name; the text
                    // goes to CreateMachine as it is.
                    dialog.machineNameFileNameTextEdit.Text = machine;
                    dialog.Text = "Settings - Editing";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The new entry is saved first, and the old one is deleted only once the
                        // machine is stored under its new name, so a changed name in the text box
                        // renames the machine and a failed save keeps the old settings.
                        RS232.CreateMachine(dialog.machineNameFileNameTextEdit.Text, dialog.Configuration);
                        // Example: "Lathe" renamed to "Mill" is saved as "Mill", "Mill" is then
                        // found in Machines, "Lathe" is deleted, and the list reselects "Mill".
                        // With the name unchanged, the != test fails and nothing is deleted. Both
                        // comparisons are ordinal, so a change of case alone counts as a new name.
                        if (dialog.machineNameFileNameTextEdit.Text != machine && RS232.Machines.Contains(dialog.machineNameFileNameTextEdit.Text))
                        {
                            RS232.DeleteMachine(machine);
                        }
                        this.PopulateMachinesList(dialog.machineNameFileNameTextEdit.Text);
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                // Only this handler catches InvalidOperationException. The other handlers let it
                // pass.
                GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                // DirectoryNotFoundException derives from IOException, so C# requires it to be
                // caught before the IOException clause.
                GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (NotSupportedException ex)
            {
                GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (UnauthorizedAccessException ex)
            {
                GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.IO.IOException ex)
            {
                GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks for confirmation, then deletes the selected machine from the store and rebuilds the
        /// list.
        /// </summary>
        private void deleteSimpleButton_Click(object sender, EventArgs e)
        {
            // Without a selection, no confirmation is shown and nothing is deleted.
            if (this.machinesListBoxControl.SelectedIndex == -1) return;
            string machine = (string)this.machinesListBoxControl.SelectedItem;
            try
            {
                // Answering No leaves the stored settings and the list unchanged.
                if (GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.AreYouSure, machine), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // If this throws, the refresh below is skipped and the list still shows the
                    // machine.
                    RS232.DeleteMachine(machine);
                    // The deleted machine is gone, so no selection is restored.
                    this.PopulateMachinesList(string.Empty);
                }
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                // Caught ahead of the IOException clause for the same derived-type reason as in
                // the Edit handler.
                GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (UnauthorizedAccessException ex)
            {
                GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.IO.IOException ex)
            {
                GaldeLia.Controls.MessageBox.Show(string.Format(CultureInfo.CurrentCulture, RS232ServiceStrings.ErrorOpeningMachineConfiguration, Environment.NewLine, ex.Message), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The mouse position in e is not used. A double-click anywhere on the control edits
        /// whatever is selected when the event fires.
        /// </summary>
        private void machinesListBoxControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click reuses the Edit path, including its no-selection guard.
            this.editSimpleButton_Click(this, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Builds a two-column table with the list in a 200-pixel column and the buttons in a
        /// 102-pixel column of four equal rows (New, Edit, Delete, Close), and wires the Click and
        /// MouseDoubleClick handlers. Close has no Click handler; it is the form's CancelButton, so
        /// Escape also closes the dialog. The form grows and shrinks to fit its content.
        /// </summary>
        private void InitializeComponent()
        {
            this.machinesLabel = new System.Windows.Forms.Label();
            this.configureMachinesTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.machinesListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.newSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.deleteSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.editSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.configureMachinesTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.machinesListBoxControl)).BeginInit();
            this.buttonsTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // machinesLabel
            // 
            this.machinesLabel.AutoSize = true;
            this.machinesLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machinesLabel.Location = new System.Drawing.Point(3, 0);
            this.machinesLabel.Name = "machinesLabel";
            this.machinesLabel.Size = new System.Drawing.Size(194, 13);
            this.machinesLabel.TabIndex = 0;
            this.machinesLabel.Text = "Machines:";
            this.machinesLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // configureMachinesTableLayoutPanel
            // 
            this.configureMachinesTableLayoutPanel.AutoSize = true;
            this.configureMachinesTableLayoutPanel.ColumnCount = 2;
            this.configureMachinesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.configureMachinesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.configureMachinesTableLayoutPanel.Controls.Add(this.machinesLabel, 0, 0);
            this.configureMachinesTableLayoutPanel.Controls.Add(this.machinesListBoxControl, 0, 1);
            this.configureMachinesTableLayoutPanel.Controls.Add(this.buttonsTableLayoutPanel, 1, 1);
            this.configureMachinesTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configureMachinesTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this.configureMachinesTableLayoutPanel.Name = "configureMachinesTableLayoutPanel";
            this.configureMachinesTableLayoutPanel.RowCount = 2;
            this.configureMachinesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.configureMachinesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.configureMachinesTableLayoutPanel.Size = new System.Drawing.Size(302, 285);
            this.configureMachinesTableLayoutPanel.TabIndex = 6;
            // 
            // machinesListBoxControl
            // 
            this.machinesListBoxControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machinesListBoxControl.Location = new System.Drawing.Point(3, 16);
            this.machinesListBoxControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.machinesListBoxControl.LookAndFeel.UseWindowsXPTheme = true;
            this.machinesListBoxControl.Name = "machinesListBoxControl";
            this.machinesListBoxControl.Size = new System.Drawing.Size(194, 266);
            this.machinesListBoxControl.TabIndex = 1;
            this.machinesListBoxControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.machinesListBoxControl_MouseDoubleClick);
            // 
            // buttonsTableLayoutPanel
            // 
            this.buttonsTableLayoutPanel.AutoSize = true;
            this.buttonsTableLayoutPanel.ColumnCount = 1;
            this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonsTableLayoutPanel.Controls.Add(this.newSimpleButton, 0, 0);
            this.buttonsTableLayoutPanel.Controls.Add(this.closeSimpleButton, 0, 3);
            this.buttonsTableLayoutPanel.Controls.Add(this.deleteSimpleButton, 0, 2);
            this.buttonsTableLayoutPanel.Controls.Add(this.editSimpleButton, 0, 1);
            this.buttonsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsTableLayoutPanel.Location = new System.Drawing.Point(200, 13);
            this.buttonsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
            this.buttonsTableLayoutPanel.RowCount = 4;
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.buttonsTableLayoutPanel.Size = new System.Drawing.Size(102, 272);
            this.buttonsTableLayoutPanel.TabIndex = 6;
            // 
            // newSimpleButton
            // 
            this.newSimpleButton.Location = new System.Drawing.Point(5, 3);
            this.newSimpleButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.newSimpleButton.Name = "newSimpleButton";
            this.newSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.newSimpleButton.TabIndex = 2;
            this.newSimpleButton.Text = "New";
            this.newSimpleButton.Click += new System.EventHandler(this.newSimpleButton_Click);
            // 
            // closeSimpleButton
            // 
            this.closeSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.closeSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeSimpleButton.Location = new System.Drawing.Point(5, 246);
            this.closeSimpleButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.closeSimpleButton.Name = "closeSimpleButton";
            this.closeSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.closeSimpleButton.TabIndex = 5;
            this.closeSimpleButton.Text = "Close";
            // 
            // deleteSimpleButton
            // 
            this.deleteSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.deleteSimpleButton.Location = new System.Drawing.Point(5, 158);
            this.deleteSimpleButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.deleteSimpleButton.Name = "deleteSimpleButton";
            this.deleteSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.deleteSimpleButton.TabIndex = 4;
            this.deleteSimpleButton.Text = "Delete";
            this.deleteSimpleButton.Click += new System.EventHandler(this.deleteSimpleButton_Click);
            // 
            // editSimpleButton
            // 
            this.editSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.editSimpleButton.Location = new System.Drawing.Point(5, 90);
            this.editSimpleButton.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.editSimpleButton.Name = "editSimpleButton";
            this.editSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.editSimpleButton.TabIndex = 3;
            this.editSimpleButton.Text = "Edit";
            this.editSimpleButton.Click += new System.EventHandler(this.editSimpleButton_Click);
            // 
            // ConfigureDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.closeSimpleButton;
            this.ClientSize = new System.Drawing.Size(322, 305);
            this.Controls.Add(this.configureMachinesTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigureDialog";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure Machines (RS232)";
            this.configureMachinesTableLayoutPanel.ResumeLayout(false);
            this.configureMachinesTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.machinesListBoxControl)).EndInit();
            this.buttonsTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
