/*
 * Collects the serial-link settings for a machine in a fixed-size dialog. It can turn those
 * settings into a Configuration value, or fill the controls from one. The constructor builds the
 * controls, fills the port, handshake, stop-bit and parity lists, and picks defaults. Callers may
 * then assign Configuration to load saved values, and read it back after the dialog closes. When
 * the dialog closes with OK, the FormClosing handler requires a machine name and at least one
 * end-of-line character that RS232.GetCharacters produces; if either is missing, it cancels the
 * close. The error marks it sets stay until the machine-name box is clicked.
 */
#region Using directives

using System;
using System.Globalization;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using GaldeLia.Controls;
using GaldeLia.RS232Service.Enums;
using MessageBox = GaldeLia.Controls.MessageBox;

#endregion Using directives

namespace GaldeLia.RS232Service
{
    /// <summary>
    /// Form to collect all the settings for a RS 232 Session
    /// </summary>
    public class SettingsDialog : XtraForm
    {
        /// <summary>
        /// The help file and page given to the constructor, passed unchanged to Help.ShowHelp when
        /// the Help button is clicked.
        /// </summary>
        private string helpFile;
        private string helpPage;
        #region Component Designer generated code
        /// <summary>
        /// Owns the error provider, so disposing this container in Dispose also releases that
        /// provider.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the port-settings table and spans both rows of the outer table in column 0, so the
        /// Port Settings box runs the full height of the dialog.
        /// </summary>
        private System.Windows.Forms.GroupBox portSettingsGroupBox;
        private System.Windows.Forms.GroupBox charactersToSendAtEndOfLineGroupBox;
        private System.Windows.Forms.GroupBox sendCharactersToSendAtGroupBox;
        private System.Windows.Forms.Label sendEndOfProgramLabel;
        private System.Windows.Forms.Label sendStartOfProgramLabel;
        /// <summary>
        /// Anchored top, left and right rather than docked, it sits in column 2, row 0 of the outer
        /// table, above the button panel in row 1.
        /// </summary>
        private System.Windows.Forms.GroupBox receivingGroupBox;
        /// <summary>
        /// Docked in column 1 and spanning both rows, it holds the start and end of program texts,
        /// the end-of-line text, two check boxes and the ignore-lines text.
        /// </summary>
        private System.Windows.Forms.GroupBox sendingGroupBox;
        private System.Windows.Forms.GroupBox receiveCharactersToSendAtGroupBox;
        private System.Windows.Forms.Label receiveEndOfProgramLabel;
        private System.Windows.Forms.Label receiveStartOfProgramLabel;
        /// <summary>
        /// Shows error icons next to the machine-name and end-of-line boxes when a check in
        /// SettingsDialog_FormClosing fails.
        /// </summary>
        internal System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.Label baudRateLabel;
        private System.Windows.Forms.Label handShakingLabel;
        private System.Windows.Forms.Label parityLabel;
        private System.Windows.Forms.Label dataBitsLabel;
        private System.Windows.Forms.Label stopBitsLabel;
        private System.Windows.Forms.Label machineNameLabel;
        /// <summary>
        /// The machine name is typed here and checked on OK, but neither the getter nor the setter
        /// of Configuration reads or writes it.
        /// </summary>
        internal GaldeLia.Controls.FileNameTextEdit machineNameFileNameTextEdit;
        /// <summary>
        /// Filled in the constructor from RS232.GetPortNames. Its text editor is disabled, so the
        /// user can only pick from that list. If no port is found, it has no items and no
        /// selection.
        /// </summary>
        internal DevExpress.XtraEditors.ComboBoxEdit portsComboBoxEdit;
        /// <summary>
        /// Has no items from the designer. The constructor fills it, and the parity and handshake
        /// lists, with boxed enum values, which the Configuration getter unboxes directly.
        /// </summary>
        internal DevExpress.XtraEditors.ComboBoxEdit stopBitsComboBoxEdit;
        internal DevExpress.XtraEditors.ComboBoxEdit parityComboBoxEdit;
        internal DevExpress.XtraEditors.ComboBoxEdit handShakingComboBoxEdit;
        /// <summary>
        /// Holds the strings "7" and "8" from InitializeComponent. The getter parses the selected
        /// one with Convert.ToInt32, and the setter selects one by formatting DataBits, so 8
        /// selects "8" at index 1.
        /// </summary>
        internal DevExpress.XtraEditors.ComboBoxEdit dataBitsComboBoxEdit;
        /// <summary>
        /// Holds fourteen rate strings from "110" to "256000". If nothing is selected, SelectedItem
        /// is null and the getter's Convert.ToInt32 yields 0 rather than throwing.
        /// </summary>
        internal DevExpress.XtraEditors.ComboBoxEdit baudRateComboBoxEdit;
        /// <summary>
        /// Despite its name, this box maps to SendingStartOfProgramCharacters in both the getter
        /// and the setter of Configuration.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit sendStartOfFileProgramTextEdit;
        private DevExpress.XtraEditors.TextEdit sendEndOfProgramCharactersTextEdit;
        /// <summary>
        /// Keeps the end-of-line text exactly as typed. Configuration stores that raw text, and
        /// only the OK check in SettingsDialog_FormClosing converts it with RS232.GetCharacters.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit endOfLineCharactersTextEdit;
        private DevExpress.XtraEditors.TextEdit receiveEndOfProgramCharactersTextEdit;
        /// <summary>
        /// This box and the receive end-of-program box are copied to and from Configuration
        /// unchanged. No check is made on either.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit receiveStartOfProgramCharactersTextEdit;
        /// <summary>
        /// No EditValue is set in InitializeComponent, so this box starts unchecked, while Send
        /// Spaces and Discard Nulls start checked.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit startSendingFromMachineCheckEdit;
        private DevExpress.XtraEditors.CheckEdit sendSpacesCheckEdit;
        private DevExpress.XtraEditors.CheckEdit discardNullsCheckEdit;
        /// <summary>
        /// Carries DialogResult.OK, which is the value SettingsDialog_FormClosing tests before
        /// running its machine-name and end-of-line checks.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton oKSimpleButton;
        /// <summary>
        /// It has no DialogResult, so clicking it only opens help through helpSimpleButton_Click
        /// and leaves the dialog open.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton helpSimpleButton;
        /// <summary>
        /// Carries DialogResult.Cancel, so closing through it skips both checks in
        /// SettingsDialog_FormClosing.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        /// <summary>
        /// The outer grid has three fixed 250-pixel columns, a fixed 300-pixel first row and an
        /// auto-sized second row that holds the buttons.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel settingsTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel buttonsTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel portSettingsTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel sendCharactersToSendTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel receiveCharactersToSendTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel sendingTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel receivingTableLayoutPanel;
        /// <summary>
        /// Its text is passed through Configuration as IgnoreLinesBeginingWith without any
        /// conversion or check.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit ignoreLinesBeginingWithTextEdit;
        private System.Windows.Forms.Label ignoreLinesBeginingWithLabel;
        private System.Windows.Forms.TableLayoutPanel endOfLineTableLayoutPanel;

        #endregion Component Designer generated code

        #region Construction & destruction

        /// <summary>
        /// Creates a new SettingsDialog
        /// </summary>
        /// <param name="helpFile">Filename of Help file.</param>
        /// <param name="helpPage">Page to display when help button clicked.</param>
        public SettingsDialog(string helpFile, string helpPage)
        {
            // Must run first: every control field used below is created here, and the baud-rate
            // and data-bit lists get their string items here.
            InitializeComponent();
            // Both values are kept only so helpSimpleButton_Click can pass them to Help.ShowHelp.
            // Neither is checked here.
            this.HelpFile = helpFile;
            this.HelpPage = helpPage;

            // load in the com port combo box
            foreach (string portName in RS232.GetPortNames())
            {
                // Port names are added as strings, which is the type the Configuration getter
                // casts SelectedItem back to.
                this.portsComboBoxEdit.Properties.Items.Add(portName);
            }

            // load in the hand shaking combo box
            foreach (Handshake shaking in Enum.GetValues(
                typeof(Handshake)))
            {
                // Items are boxed enum values, so the getter can cast SelectedItem straight back
                // to Handshake; the same holds for stop bits and parity below.
                this.handShakingComboBoxEdit.Properties.Items.Add(shaking);
            }

            // load in the stop bits combo box
            foreach (StopBits bits in Enum.GetValues(
                typeof(StopBits)))
            {
                this.stopBitsComboBoxEdit.Properties.Items.Add(bits);
            }

            // load in the Parity combo box
            foreach (Parity parity in Enum.GetValues(
                typeof(Parity)))
            {
                this.parityComboBoxEdit.Properties.Items.Add(parity);
            }

            // set all combo boxes to defaults
            if (this.portsComboBoxEdit.Properties.Items.Count != 0)
            {
                // With no ports found, the port list is left without a selection.
                this.portsComboBoxEdit.SelectedIndex = 0;
            }
            // Indices count into the item lists: baud-rate index 6 of "110", "300", "600", "1200",
            // "2400", "4800", "9600" is "9600", and data-bits index 0 is "7". Handshake and parity
            // index 1 is the second value Enum.GetValues returns, which it sorts by numeric value;
            // stop-bits index 0 is the first.
            this.baudRateComboBoxEdit.SelectedIndex = 6;    // 9600
            this.handShakingComboBoxEdit.SelectedIndex = 1;
            this.parityComboBoxEdit.SelectedIndex = 1;
            this.dataBitsComboBoxEdit.SelectedIndex = 0;    // 7
            this.stopBitsComboBoxEdit.SelectedIndex = 0;

            // The default end-of-line text is kept as typed and is only converted by
            // RS232.GetCharacters when the OK check runs.
            this.endOfLineCharactersTextEdit.Text = @"<13><10>";

            this.machineNameFileNameTextEdit.Focus();
        }

        #region Properties

        /// <summary>
        /// Gets/sets help file
        /// </summary>
        private string HelpFile
        {
            get { return helpFile; }
            set { helpFile=value; }
        }

        /// <summary>
        /// Gets/sets help page
        /// </summary>
        private string HelpPage
        {
            get { return helpPage; }
            set { helpPage=value; }
        }

        /// <summary>
        /// Get/ sets the configuration in the dialog
        /// </summary>
        internal Configuration Configuration
        {
            // Each read builds a new Configuration from the current control values. Reading it
            // twice gives two separate objects, and later edits to the controls do not change a
            // value already read.
            get
            {
                // Baud rate and data bits are held as text items, so they are parsed with one
                // fixed culture, the same one the setter formats them with; for example "9600"
                // becomes 9600.
                CultureInfo ci = new System.Globalization.CultureInfo("en-GB");

                // The enum casts unbox SelectedItem and throw if it is null, so those lists need a
                // selection when this runs. LineDelay is always passed as 0 here.
                return new Configuration(
                    (string)this.portsComboBoxEdit.SelectedItem,           /* PortName */
                    (Handshake)this.handShakingComboBoxEdit.SelectedItem, /* Handshake */
                    Convert.ToInt32(this.baudRateComboBoxEdit.SelectedItem, ci), /* BaudRate */
                    (Parity)this.parityComboBoxEdit.SelectedItem,        /* Parity */
                    (StopBits)this.stopBitsComboBoxEdit.SelectedItem,        /* StopBits */
                    Convert.ToInt32(this.dataBitsComboBoxEdit.SelectedItem, ci), /* DataBits */
                    this.endOfLineCharactersTextEdit.Text,/* EndOfLineCharacters */
                    this.sendStartOfFileProgramTextEdit.Text,/* SendingStartOfProgramCharacters */
                    this.sendEndOfProgramCharactersTextEdit.Text,/* SendingEndOfProgramCharacters */
                    this.receiveStartOfProgramCharactersTextEdit.Text,/* ReceivingStartOfProgramCharacters */
                    this.receiveEndOfProgramCharactersTextEdit.Text,/* ReceivingEndOfProgramCharacters */
                    this.sendSpacesCheckEdit.Checked,/* SendSpaces */
                    this.discardNullsCheckEdit.Checked,/* DiscardNulls */
                    this.ignoreLinesBeginingWithTextEdit.Text,/* IgnoreLinesBeginingWith */
                    0, /* LineDelay */
                    this.startSendingFromMachineCheckEdit.Checked/* StartFromMachine */
                    );
            }

            set
            {
                // The list items are strings, so each integer is formatted as text with the same
                // culture before it is selected; for example a BaudRate of 19200 selects "19200".
                CultureInfo ci = new System.Globalization.CultureInfo("en-GB");

                // LineDelay is not read here, and the getter always rebuilds the value with a
                // LineDelay of 0, so a line delay set through this property is not kept.
                this.portsComboBoxEdit.SelectedItem = value.PortName;
                this.baudRateComboBoxEdit.SelectedItem = value.BaudRate.ToString(ci);
                this.handShakingComboBoxEdit.SelectedItem = value.Handshake;
                this.parityComboBoxEdit.SelectedItem = value.Parity;
                // DataBits is turned into text so that it matches the string items. A value of 7
                // selects "7" at index 0.
                this.dataBitsComboBoxEdit.SelectedItem = value.DataBits.ToString(ci);
                this.stopBitsComboBoxEdit.SelectedItem = value.StopBits;
                // The end-of-line text is loaded without conversion or checking. A saved value
                // that converts to no characters is caught only when the user presses OK.
                this.endOfLineCharactersTextEdit.Text = value.EndOfLineCharacters;
                this.sendStartOfFileProgramTextEdit.Text = value.SendingStartOfProgramCharacters;
                this.sendEndOfProgramCharactersTextEdit.Text = value.SendingEndOfProgramCharacters;
                this.receiveStartOfProgramCharactersTextEdit.Text = value.ReceivingStartOfProgramCharacters;
                this.receiveEndOfProgramCharactersTextEdit.Text = value.ReceivingEndOfProgramCharacters;
                this.sendSpacesCheckEdit.Checked = value.SendSpaces;
                this.discardNullsCheckEdit.Checked = value.DiscardNulls;
                this.ignoreLinesBeginingWithTextEdit.Text = value.IgnoreLinesBeginingWith;
                this.startSendingFromMachineCheckEdit.Checked = value.StartFromMachine;
            }
        }

        #endregion Properties

        /// <summary>
        /// Dispose of any unmanaged and managed resources
        /// </summary>
        /// <param name="disposing">If true, then also dispose of all managed
        /// resources</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only when disposing is true; base.Dispose then
            // releases the form and its controls.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Construction & destruction

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates the controls etc for the dialog
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.portLabel = new System.Windows.Forms.Label();
            this.baudRateLabel = new System.Windows.Forms.Label();
            this.handShakingLabel = new System.Windows.Forms.Label();
            this.parityLabel = new System.Windows.Forms.Label();
            this.dataBitsLabel = new System.Windows.Forms.Label();
            this.stopBitsLabel = new System.Windows.Forms.Label();
            this.machineNameLabel = new System.Windows.Forms.Label();
            this.portSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.portSettingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataBitsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.machineNameFileNameTextEdit = new GaldeLia.Controls.FileNameTextEdit();
            this.stopBitsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.baudRateComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.parityComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.portsComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.handShakingComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.charactersToSendAtEndOfLineGroupBox = new System.Windows.Forms.GroupBox();
            this.endOfLineCharactersTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.sendCharactersToSendAtGroupBox = new System.Windows.Forms.GroupBox();
            this.sendCharactersToSendTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sendEndOfProgramCharactersTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.sendStartOfFileProgramTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.sendEndOfProgramLabel = new System.Windows.Forms.Label();
            this.sendStartOfProgramLabel = new System.Windows.Forms.Label();
            this.receivingGroupBox = new System.Windows.Forms.GroupBox();
            this.receivingTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.receiveCharactersToSendAtGroupBox = new System.Windows.Forms.GroupBox();
            this.receiveCharactersToSendTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.receiveEndOfProgramLabel = new System.Windows.Forms.Label();
            this.receiveStartOfProgramLabel = new System.Windows.Forms.Label();
            this.receiveEndOfProgramCharactersTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.receiveStartOfProgramCharactersTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.discardNullsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.sendingGroupBox = new System.Windows.Forms.GroupBox();
            this.sendingTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ignoreLinesBeginingWithLabel = new System.Windows.Forms.Label();
            this.startSendingFromMachineCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.sendSpacesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.ignoreLinesBeginingWithTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.oKSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.helpSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.settingsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.buttonsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.endOfLineTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.portSettingsGroupBox.SuspendLayout();
            this.portSettingsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBitsComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameFileNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopBitsComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudRateComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parityComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portsComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handShakingComboBoxEdit.Properties)).BeginInit();
            this.charactersToSendAtEndOfLineGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endOfLineCharactersTextEdit.Properties)).BeginInit();
            this.sendCharactersToSendAtGroupBox.SuspendLayout();
            this.sendCharactersToSendTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendEndOfProgramCharactersTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendStartOfFileProgramTextEdit.Properties)).BeginInit();
            this.receivingGroupBox.SuspendLayout();
            this.receivingTableLayoutPanel.SuspendLayout();
            this.receiveCharactersToSendAtGroupBox.SuspendLayout();
            this.receiveCharactersToSendTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.receiveEndOfProgramCharactersTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveStartOfProgramCharactersTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discardNullsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.sendingGroupBox.SuspendLayout();
            this.sendingTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startSendingFromMachineCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendSpacesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreLinesBeginingWithTextEdit.Properties)).BeginInit();
            this.settingsTableLayoutPanel.SuspendLayout();
            this.buttonsTableLayoutPanel.SuspendLayout();
            this.endOfLineTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // portLabel
            // 
            this.portLabel.AutoSize = true;
            this.portLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portLabel.Location = new System.Drawing.Point(123, 49);
            this.portLabel.Margin = new System.Windows.Forms.Padding(3);
            this.portLabel.Name = "portLabel";
            this.portLabel.Size = new System.Drawing.Size(98, 40);
            this.portLabel.TabIndex = 1;
            this.portLabel.Text = "Port";
            this.portLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // baudRateLabel
            // 
            this.baudRateLabel.AutoSize = true;
            this.baudRateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baudRateLabel.Location = new System.Drawing.Point(123, 95);
            this.baudRateLabel.Margin = new System.Windows.Forms.Padding(3);
            this.baudRateLabel.Name = "baudRateLabel";
            this.baudRateLabel.Size = new System.Drawing.Size(98, 40);
            this.baudRateLabel.TabIndex = 1;
            this.baudRateLabel.Text = "Baud Rate";
            this.baudRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // handShakingLabel
            // 
            this.handShakingLabel.AutoSize = true;
            this.handShakingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.handShakingLabel.Location = new System.Drawing.Point(123, 187);
            this.handShakingLabel.Margin = new System.Windows.Forms.Padding(3);
            this.handShakingLabel.Name = "handShakingLabel";
            this.handShakingLabel.Size = new System.Drawing.Size(98, 40);
            this.handShakingLabel.TabIndex = 1;
            this.handShakingLabel.Text = "Hand Shaking";
            this.handShakingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // parityLabel
            // 
            this.parityLabel.AutoSize = true;
            this.parityLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.parityLabel.Location = new System.Drawing.Point(123, 141);
            this.parityLabel.Margin = new System.Windows.Forms.Padding(3);
            this.parityLabel.Name = "parityLabel";
            this.parityLabel.Size = new System.Drawing.Size(98, 40);
            this.parityLabel.TabIndex = 1;
            this.parityLabel.Text = "Parity";
            this.parityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataBitsLabel
            // 
            this.dataBitsLabel.AutoSize = true;
            this.dataBitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataBitsLabel.Location = new System.Drawing.Point(123, 233);
            this.dataBitsLabel.Margin = new System.Windows.Forms.Padding(3);
            this.dataBitsLabel.Name = "dataBitsLabel";
            this.dataBitsLabel.Size = new System.Drawing.Size(98, 40);
            this.dataBitsLabel.TabIndex = 1;
            this.dataBitsLabel.Text = "Data Bits";
            this.dataBitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stopBitsLabel
            // 
            this.stopBitsLabel.AutoSize = true;
            this.stopBitsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stopBitsLabel.Location = new System.Drawing.Point(123, 279);
            this.stopBitsLabel.Margin = new System.Windows.Forms.Padding(3);
            this.stopBitsLabel.Name = "stopBitsLabel";
            this.stopBitsLabel.Size = new System.Drawing.Size(98, 41);
            this.stopBitsLabel.TabIndex = 1;
            this.stopBitsLabel.Text = "Stop Bits";
            this.stopBitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // machineNameLabel
            // 
            this.machineNameLabel.AutoSize = true;
            this.machineNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.machineNameLabel.Location = new System.Drawing.Point(123, 3);
            this.machineNameLabel.Margin = new System.Windows.Forms.Padding(3);
            this.machineNameLabel.Name = "machineNameLabel";
            this.machineNameLabel.Size = new System.Drawing.Size(98, 40);
            this.machineNameLabel.TabIndex = 1;
            this.machineNameLabel.Text = "Machine Name";
            this.machineNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // portSettingsGroupBox
            // 
            this.portSettingsGroupBox.Controls.Add(this.portSettingsTableLayoutPanel);
            this.portSettingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portSettingsGroupBox.Location = new System.Drawing.Point(10, 10);
            this.portSettingsGroupBox.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.portSettingsGroupBox.Name = "portSettingsGroupBox";
            this.settingsTableLayoutPanel.SetRowSpan(this.portSettingsGroupBox, 2);
            this.portSettingsGroupBox.Size = new System.Drawing.Size(230, 343);
            this.portSettingsGroupBox.TabIndex = 0;
            this.portSettingsGroupBox.TabStop = false;
            this.portSettingsGroupBox.Text = "Port Settings";
            // 
            // portSettingsTableLayoutPanel
            // 
            this.portSettingsTableLayoutPanel.ColumnCount = 2;
            this.portSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.portSettingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.portSettingsTableLayoutPanel.Controls.Add(this.machineNameLabel, 1, 0);
            this.portSettingsTableLayoutPanel.Controls.Add(this.dataBitsComboBoxEdit, 0, 5);
            this.portSettingsTableLayoutPanel.Controls.Add(this.machineNameFileNameTextEdit, 0, 0);
            this.portSettingsTableLayoutPanel.Controls.Add(this.stopBitsComboBoxEdit, 0, 6);
            this.portSettingsTableLayoutPanel.Controls.Add(this.baudRateComboBoxEdit, 0, 2);
            this.portSettingsTableLayoutPanel.Controls.Add(this.stopBitsLabel, 1, 6);
            this.portSettingsTableLayoutPanel.Controls.Add(this.parityComboBoxEdit, 0, 3);
            this.portSettingsTableLayoutPanel.Controls.Add(this.dataBitsLabel, 1, 5);
            this.portSettingsTableLayoutPanel.Controls.Add(this.portLabel, 1, 1);
            this.portSettingsTableLayoutPanel.Controls.Add(this.baudRateLabel, 1, 2);
            this.portSettingsTableLayoutPanel.Controls.Add(this.portsComboBoxEdit, 0, 1);
            this.portSettingsTableLayoutPanel.Controls.Add(this.handShakingLabel, 1, 4);
            this.portSettingsTableLayoutPanel.Controls.Add(this.handShakingComboBoxEdit, 0, 4);
            this.portSettingsTableLayoutPanel.Controls.Add(this.parityLabel, 1, 3);
            this.portSettingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.portSettingsTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.portSettingsTableLayoutPanel.Name = "portSettingsTableLayoutPanel";
            this.portSettingsTableLayoutPanel.RowCount = 7;
            this.portSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.portSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.portSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.portSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.portSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.portSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.portSettingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.portSettingsTableLayoutPanel.Size = new System.Drawing.Size(224, 323);
            this.portSettingsTableLayoutPanel.TabIndex = 0;
            // 
            // dataBitsComboBoxEdit
            // 
            this.dataBitsComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dataBitsComboBoxEdit.Location = new System.Drawing.Point(3, 243);
            this.dataBitsComboBoxEdit.Name = "dataBitsComboBoxEdit";
            this.dataBitsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dataBitsComboBoxEdit.Properties.Items.AddRange(new object[] {
            "7",
            "8"});
            this.dataBitsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dataBitsComboBoxEdit.Size = new System.Drawing.Size(114, 20);
            this.dataBitsComboBoxEdit.TabIndex = 5;
            // 
            // machineNameFileNameTextEdit
            // 
            this.machineNameFileNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.machineNameFileNameTextEdit.Location = new System.Drawing.Point(3, 13);
            this.machineNameFileNameTextEdit.Name = "machineNameFileNameTextEdit";
            this.machineNameFileNameTextEdit.Properties.ValidateOnEnterKey = true;
            this.machineNameFileNameTextEdit.Size = new System.Drawing.Size(114, 20);
            this.machineNameFileNameTextEdit.TabIndex = 0;
            this.machineNameFileNameTextEdit.InvalidCharacterFound += new System.EventHandler<GaldeLia.Controls.InvalidCharacterFoundEventArgs>(this.machineNameFileNameTextEdit_InvalidCharacterFound);
            this.machineNameFileNameTextEdit.Click += new System.EventHandler(this.machineNameFileNameTextEdit_Click);
            // 
            // stopBitsComboBoxEdit
            // 
            this.stopBitsComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.stopBitsComboBoxEdit.Location = new System.Drawing.Point(3, 289);
            this.stopBitsComboBoxEdit.Name = "stopBitsComboBoxEdit";
            this.stopBitsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.stopBitsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.stopBitsComboBoxEdit.Size = new System.Drawing.Size(114, 20);
            this.stopBitsComboBoxEdit.TabIndex = 6;
            // 
            // baudRateComboBoxEdit
            // 
            this.baudRateComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.baudRateComboBoxEdit.Location = new System.Drawing.Point(3, 105);
            this.baudRateComboBoxEdit.Name = "baudRateComboBoxEdit";
            this.baudRateComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.baudRateComboBoxEdit.Properties.Items.AddRange(new object[] {
            "110",
            "300",
            "600",
            "1200",
            "2400",
            "4800",
            "9600",
            "14400",
            "19200",
            "38400",
            "57600",
            "115200",
            "128000",
            "256000"});
            this.baudRateComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.baudRateComboBoxEdit.Size = new System.Drawing.Size(114, 20);
            this.baudRateComboBoxEdit.TabIndex = 2;
            // 
            // parityComboBoxEdit
            // 
            this.parityComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.parityComboBoxEdit.Location = new System.Drawing.Point(3, 151);
            this.parityComboBoxEdit.Name = "parityComboBoxEdit";
            this.parityComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.parityComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.parityComboBoxEdit.Size = new System.Drawing.Size(114, 20);
            this.parityComboBoxEdit.TabIndex = 3;
            // 
            // portsComboBoxEdit
            // 
            this.portsComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.portsComboBoxEdit.Location = new System.Drawing.Point(3, 59);
            this.portsComboBoxEdit.Name = "portsComboBoxEdit";
            this.portsComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.portsComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.portsComboBoxEdit.Size = new System.Drawing.Size(114, 20);
            this.portsComboBoxEdit.TabIndex = 1;
            // 
            // handShakingComboBoxEdit
            // 
            this.handShakingComboBoxEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.handShakingComboBoxEdit.Location = new System.Drawing.Point(3, 197);
            this.handShakingComboBoxEdit.Name = "handShakingComboBoxEdit";
            this.handShakingComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.handShakingComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.handShakingComboBoxEdit.Size = new System.Drawing.Size(114, 20);
            this.handShakingComboBoxEdit.TabIndex = 4;
            // 
            // charactersToSendAtEndOfLineGroupBox
            // 
            this.sendingTableLayoutPanel.SetColumnSpan(this.charactersToSendAtEndOfLineGroupBox, 2);
            this.charactersToSendAtEndOfLineGroupBox.Controls.Add(this.endOfLineTableLayoutPanel);
            this.charactersToSendAtEndOfLineGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.charactersToSendAtEndOfLineGroupBox.Location = new System.Drawing.Point(3, 108);
            this.charactersToSendAtEndOfLineGroupBox.Name = "charactersToSendAtEndOfLineGroupBox";
            this.charactersToSendAtEndOfLineGroupBox.Size = new System.Drawing.Size(218, 70);
            this.charactersToSendAtEndOfLineGroupBox.TabIndex = 1;
            this.charactersToSendAtEndOfLineGroupBox.TabStop = false;
            this.charactersToSendAtEndOfLineGroupBox.Text = "Characters to send at end of line";
            // 
            // endOfLineCharactersTextEdit
            // 
            this.endOfLineCharactersTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.endOfLineCharactersTextEdit.Location = new System.Drawing.Point(3, 15);
            this.endOfLineCharactersTextEdit.Name = "endOfLineCharactersTextEdit";
            this.endOfLineCharactersTextEdit.Size = new System.Drawing.Size(206, 20);
            this.endOfLineCharactersTextEdit.TabIndex = 0;
            // 
            // sendCharactersToSendAtGroupBox
            // 
            this.sendingTableLayoutPanel.SetColumnSpan(this.sendCharactersToSendAtGroupBox, 2);
            this.sendCharactersToSendAtGroupBox.Controls.Add(this.sendCharactersToSendTableLayoutPanel);
            this.sendCharactersToSendAtGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendCharactersToSendAtGroupBox.Location = new System.Drawing.Point(3, 3);
            this.sendCharactersToSendAtGroupBox.Name = "sendCharactersToSendAtGroupBox";
            this.sendCharactersToSendAtGroupBox.Size = new System.Drawing.Size(218, 99);
            this.sendCharactersToSendAtGroupBox.TabIndex = 0;
            this.sendCharactersToSendAtGroupBox.TabStop = false;
            this.sendCharactersToSendAtGroupBox.Text = "Characters to send at:";
            // 
            // sendCharactersToSendTableLayoutPanel
            // 
            this.sendCharactersToSendTableLayoutPanel.AutoSize = true;
            this.sendCharactersToSendTableLayoutPanel.ColumnCount = 2;
            this.sendCharactersToSendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.sendCharactersToSendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sendCharactersToSendTableLayoutPanel.Controls.Add(this.sendEndOfProgramCharactersTextEdit, 0, 1);
            this.sendCharactersToSendTableLayoutPanel.Controls.Add(this.sendStartOfFileProgramTextEdit, 0, 0);
            this.sendCharactersToSendTableLayoutPanel.Controls.Add(this.sendEndOfProgramLabel, 1, 1);
            this.sendCharactersToSendTableLayoutPanel.Controls.Add(this.sendStartOfProgramLabel, 1, 0);
            this.sendCharactersToSendTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendCharactersToSendTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.sendCharactersToSendTableLayoutPanel.Name = "sendCharactersToSendTableLayoutPanel";
            this.sendCharactersToSendTableLayoutPanel.RowCount = 2;
            this.sendCharactersToSendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sendCharactersToSendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sendCharactersToSendTableLayoutPanel.Size = new System.Drawing.Size(212, 79);
            this.sendCharactersToSendTableLayoutPanel.TabIndex = 0;
            // 
            // sendEndOfProgramCharactersTextEdit
            // 
            this.sendEndOfProgramCharactersTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sendEndOfProgramCharactersTextEdit.Location = new System.Drawing.Point(3, 49);
            this.sendEndOfProgramCharactersTextEdit.Name = "sendEndOfProgramCharactersTextEdit";
            this.sendEndOfProgramCharactersTextEdit.Size = new System.Drawing.Size(94, 20);
            this.sendEndOfProgramCharactersTextEdit.TabIndex = 2;
            // 
            // sendStartOfFileProgramTextEdit
            // 
            this.sendStartOfFileProgramTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.sendStartOfFileProgramTextEdit.Location = new System.Drawing.Point(3, 9);
            this.sendStartOfFileProgramTextEdit.Name = "sendStartOfFileProgramTextEdit";
            this.sendStartOfFileProgramTextEdit.Size = new System.Drawing.Size(94, 20);
            this.sendStartOfFileProgramTextEdit.TabIndex = 0;
            // 
            // sendEndOfProgramLabel
            // 
            this.sendEndOfProgramLabel.AutoSize = true;
            this.sendEndOfProgramLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendEndOfProgramLabel.Location = new System.Drawing.Point(103, 42);
            this.sendEndOfProgramLabel.Margin = new System.Windows.Forms.Padding(3);
            this.sendEndOfProgramLabel.Name = "sendEndOfProgramLabel";
            this.sendEndOfProgramLabel.Size = new System.Drawing.Size(106, 34);
            this.sendEndOfProgramLabel.TabIndex = 3;
            this.sendEndOfProgramLabel.Text = "End of program";
            this.sendEndOfProgramLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sendStartOfProgramLabel
            // 
            this.sendStartOfProgramLabel.AutoSize = true;
            this.sendStartOfProgramLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendStartOfProgramLabel.Location = new System.Drawing.Point(103, 3);
            this.sendStartOfProgramLabel.Margin = new System.Windows.Forms.Padding(3);
            this.sendStartOfProgramLabel.Name = "sendStartOfProgramLabel";
            this.sendStartOfProgramLabel.Size = new System.Drawing.Size(106, 33);
            this.sendStartOfProgramLabel.TabIndex = 1;
            this.sendStartOfProgramLabel.Text = "Start of program";
            this.sendStartOfProgramLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // receivingGroupBox
            // 
            this.receivingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.receivingGroupBox.Controls.Add(this.receivingTableLayoutPanel);
            this.receivingGroupBox.Location = new System.Drawing.Point(510, 10);
            this.receivingGroupBox.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.receivingGroupBox.Name = "receivingGroupBox";
            this.receivingGroupBox.Size = new System.Drawing.Size(292, 152);
            this.receivingGroupBox.TabIndex = 3;
            this.receivingGroupBox.TabStop = false;
            this.receivingGroupBox.Text = "Receiving";
            // 
            // receivingTableLayoutPanel
            // 
            this.receivingTableLayoutPanel.ColumnCount = 1;
            this.receivingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.receivingTableLayoutPanel.Controls.Add(this.receiveCharactersToSendAtGroupBox, 0, 0);
            this.receivingTableLayoutPanel.Controls.Add(this.discardNullsCheckEdit, 0, 1);
            this.receivingTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receivingTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.receivingTableLayoutPanel.Name = "receivingTableLayoutPanel";
            this.receivingTableLayoutPanel.RowCount = 2;
            this.receivingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.receivingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.receivingTableLayoutPanel.Size = new System.Drawing.Size(286, 132);
            this.receivingTableLayoutPanel.TabIndex = 0;
            // 
            // receiveCharactersToSendAtGroupBox
            // 
            this.receiveCharactersToSendAtGroupBox.Controls.Add(this.receiveCharactersToSendTableLayoutPanel);
            this.receiveCharactersToSendAtGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receiveCharactersToSendAtGroupBox.Location = new System.Drawing.Point(3, 3);
            this.receiveCharactersToSendAtGroupBox.Name = "receiveCharactersToSendAtGroupBox";
            this.receiveCharactersToSendAtGroupBox.Size = new System.Drawing.Size(280, 99);
            this.receiveCharactersToSendAtGroupBox.TabIndex = 0;
            this.receiveCharactersToSendAtGroupBox.TabStop = false;
            this.receiveCharactersToSendAtGroupBox.Text = "Characters to send at:";
            // 
            // receiveCharactersToSendTableLayoutPanel
            // 
            this.receiveCharactersToSendTableLayoutPanel.ColumnCount = 2;
            this.receiveCharactersToSendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.receiveCharactersToSendTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.receiveCharactersToSendTableLayoutPanel.Controls.Add(this.receiveEndOfProgramLabel, 1, 1);
            this.receiveCharactersToSendTableLayoutPanel.Controls.Add(this.receiveStartOfProgramLabel, 1, 0);
            this.receiveCharactersToSendTableLayoutPanel.Controls.Add(this.receiveEndOfProgramCharactersTextEdit, 0, 1);
            this.receiveCharactersToSendTableLayoutPanel.Controls.Add(this.receiveStartOfProgramCharactersTextEdit, 0, 0);
            this.receiveCharactersToSendTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receiveCharactersToSendTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.receiveCharactersToSendTableLayoutPanel.Name = "receiveCharactersToSendTableLayoutPanel";
            this.receiveCharactersToSendTableLayoutPanel.RowCount = 2;
            this.receiveCharactersToSendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.receiveCharactersToSendTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.receiveCharactersToSendTableLayoutPanel.Size = new System.Drawing.Size(274, 79);
            this.receiveCharactersToSendTableLayoutPanel.TabIndex = 0;
            // 
            // receiveEndOfProgramLabel
            // 
            this.receiveEndOfProgramLabel.AutoSize = true;
            this.receiveEndOfProgramLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receiveEndOfProgramLabel.Location = new System.Drawing.Point(103, 42);
            this.receiveEndOfProgramLabel.Margin = new System.Windows.Forms.Padding(3);
            this.receiveEndOfProgramLabel.Name = "receiveEndOfProgramLabel";
            this.receiveEndOfProgramLabel.Size = new System.Drawing.Size(168, 34);
            this.receiveEndOfProgramLabel.TabIndex = 1;
            this.receiveEndOfProgramLabel.Text = "End of program";
            this.receiveEndOfProgramLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // receiveStartOfProgramLabel
            // 
            this.receiveStartOfProgramLabel.AutoSize = true;
            this.receiveStartOfProgramLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receiveStartOfProgramLabel.Location = new System.Drawing.Point(103, 3);
            this.receiveStartOfProgramLabel.Margin = new System.Windows.Forms.Padding(3);
            this.receiveStartOfProgramLabel.Name = "receiveStartOfProgramLabel";
            this.receiveStartOfProgramLabel.Size = new System.Drawing.Size(168, 33);
            this.receiveStartOfProgramLabel.TabIndex = 1;
            this.receiveStartOfProgramLabel.Text = "Start of program";
            this.receiveStartOfProgramLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // receiveEndOfProgramCharactersTextEdit
            // 
            this.receiveEndOfProgramCharactersTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.receiveEndOfProgramCharactersTextEdit.Location = new System.Drawing.Point(3, 49);
            this.receiveEndOfProgramCharactersTextEdit.Name = "receiveEndOfProgramCharactersTextEdit";
            this.receiveEndOfProgramCharactersTextEdit.Size = new System.Drawing.Size(94, 20);
            this.receiveEndOfProgramCharactersTextEdit.TabIndex = 1;
            // 
            // receiveStartOfProgramCharactersTextEdit
            // 
            this.receiveStartOfProgramCharactersTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.receiveStartOfProgramCharactersTextEdit.Location = new System.Drawing.Point(3, 9);
            this.receiveStartOfProgramCharactersTextEdit.Name = "receiveStartOfProgramCharactersTextEdit";
            this.receiveStartOfProgramCharactersTextEdit.Size = new System.Drawing.Size(94, 20);
            this.receiveStartOfProgramCharactersTextEdit.TabIndex = 0;
            // 
            // discardNullsCheckEdit
            // 
            this.discardNullsCheckEdit.EditValue = true;
            this.discardNullsCheckEdit.Location = new System.Drawing.Point(3, 108);
            this.discardNullsCheckEdit.Name = "discardNullsCheckEdit";
            this.discardNullsCheckEdit.Properties.AutoWidth = true;
            this.discardNullsCheckEdit.Properties.Caption = "Discard Nulls when Received";
            this.discardNullsCheckEdit.Size = new System.Drawing.Size(159, 19);
            this.discardNullsCheckEdit.TabIndex = 1;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // sendingGroupBox
            // 
            this.sendingGroupBox.Controls.Add(this.sendingTableLayoutPanel);
            this.sendingGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendingGroupBox.Location = new System.Drawing.Point(260, 10);
            this.sendingGroupBox.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.sendingGroupBox.Name = "sendingGroupBox";
            this.settingsTableLayoutPanel.SetRowSpan(this.sendingGroupBox, 2);
            this.sendingGroupBox.Size = new System.Drawing.Size(230, 343);
            this.sendingGroupBox.TabIndex = 1;
            this.sendingGroupBox.TabStop = false;
            this.sendingGroupBox.Text = "Sending";
            // 
            // sendingTableLayoutPanel
            // 
            this.sendingTableLayoutPanel.AutoSize = true;
            this.sendingTableLayoutPanel.ColumnCount = 2;
            this.sendingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.sendingTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sendingTableLayoutPanel.Controls.Add(this.ignoreLinesBeginingWithLabel, 1, 4);
            this.sendingTableLayoutPanel.Controls.Add(this.startSendingFromMachineCheckEdit, 0, 3);
            this.sendingTableLayoutPanel.Controls.Add(this.charactersToSendAtEndOfLineGroupBox, 0, 1);
            this.sendingTableLayoutPanel.Controls.Add(this.sendSpacesCheckEdit, 0, 2);
            this.sendingTableLayoutPanel.Controls.Add(this.sendCharactersToSendAtGroupBox, 0, 0);
            this.sendingTableLayoutPanel.Controls.Add(this.ignoreLinesBeginingWithTextEdit, 0, 4);
            this.sendingTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendingTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.sendingTableLayoutPanel.Name = "sendingTableLayoutPanel";
            this.sendingTableLayoutPanel.RowCount = 5;
            this.sendingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sendingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sendingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.00251F));
            this.sendingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.9975F));
            this.sendingTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sendingTableLayoutPanel.Size = new System.Drawing.Size(224, 323);
            this.sendingTableLayoutPanel.TabIndex = 0;
            // 
            // ignoreLinesBeginingWithLabel
            // 
            this.ignoreLinesBeginingWithLabel.AutoSize = true;
            this.ignoreLinesBeginingWithLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreLinesBeginingWithLabel.Location = new System.Drawing.Point(43, 299);
            this.ignoreLinesBeginingWithLabel.Margin = new System.Windows.Forms.Padding(3);
            this.ignoreLinesBeginingWithLabel.Name = "ignoreLinesBeginingWithLabel";
            this.ignoreLinesBeginingWithLabel.Size = new System.Drawing.Size(178, 21);
            this.ignoreLinesBeginingWithLabel.TabIndex = 5;
            this.ignoreLinesBeginingWithLabel.Text = "Ignore Lines Beginning With";
            this.ignoreLinesBeginingWithLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // startSendingFromMachineCheckEdit
            // 
            this.startSendingFromMachineCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.sendingTableLayoutPanel.SetColumnSpan(this.startSendingFromMachineCheckEdit, 2);
            this.startSendingFromMachineCheckEdit.Location = new System.Drawing.Point(3, 258);
            this.startSendingFromMachineCheckEdit.Name = "startSendingFromMachineCheckEdit";
            this.startSendingFromMachineCheckEdit.Properties.AutoWidth = true;
            this.startSendingFromMachineCheckEdit.Properties.Caption = "Start Sending From Machine";
            this.startSendingFromMachineCheckEdit.Size = new System.Drawing.Size(157, 19);
            this.startSendingFromMachineCheckEdit.TabIndex = 3;
            // 
            // sendSpacesCheckEdit
            // 
            this.sendSpacesCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.sendingTableLayoutPanel.SetColumnSpan(this.sendSpacesCheckEdit, 2);
            this.sendSpacesCheckEdit.EditValue = true;
            this.sendSpacesCheckEdit.Location = new System.Drawing.Point(3, 200);
            this.sendSpacesCheckEdit.Name = "sendSpacesCheckEdit";
            this.sendSpacesCheckEdit.Properties.AutoWidth = true;
            this.sendSpacesCheckEdit.Properties.Caption = "Send Spaces";
            this.sendSpacesCheckEdit.Size = new System.Drawing.Size(84, 19);
            this.sendSpacesCheckEdit.TabIndex = 2;
            // 
            // ignoreLinesBeginingWithTextEdit
            // 
            this.ignoreLinesBeginingWithTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ignoreLinesBeginingWithTextEdit.Location = new System.Drawing.Point(3, 299);
            this.ignoreLinesBeginingWithTextEdit.Name = "ignoreLinesBeginingWithTextEdit";
            this.ignoreLinesBeginingWithTextEdit.Size = new System.Drawing.Size(34, 20);
            this.ignoreLinesBeginingWithTextEdit.TabIndex = 4;
            // 
            // oKSimpleButton
            // 
            this.oKSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.oKSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.oKSimpleButton.Location = new System.Drawing.Point(3, 20);
            this.oKSimpleButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.oKSimpleButton.Name = "oKSimpleButton";
            this.oKSimpleButton.Size = new System.Drawing.Size(63, 23);
            this.oKSimpleButton.TabIndex = 0;
            this.oKSimpleButton.Text = "OK";
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelSimpleButton.Location = new System.Drawing.Point(114, 20);
            this.cancelSimpleButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.Size = new System.Drawing.Size(63, 23);
            this.cancelSimpleButton.TabIndex = 1;
            this.cancelSimpleButton.Text = "Cancel";
            // 
            // helpSimpleButton
            // 
            this.helpSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpSimpleButton.Location = new System.Drawing.Point(226, 20);
            this.helpSimpleButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.helpSimpleButton.Name = "helpSimpleButton";
            this.helpSimpleButton.Size = new System.Drawing.Size(63, 23);
            this.helpSimpleButton.TabIndex = 2;
            this.helpSimpleButton.Text = "Help";
            this.helpSimpleButton.Click += new System.EventHandler(this.helpSimpleButton_Click);
            // 
            // settingsTableLayoutPanel
            // 
            this.settingsTableLayoutPanel.AutoSize = true;
            this.settingsTableLayoutPanel.ColumnCount = 3;
            this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.settingsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.settingsTableLayoutPanel.Controls.Add(this.portSettingsGroupBox, 0, 0);
            this.settingsTableLayoutPanel.Controls.Add(this.sendingGroupBox, 1, 0);
            this.settingsTableLayoutPanel.Controls.Add(this.receivingGroupBox, 2, 0);
            this.settingsTableLayoutPanel.Controls.Add(this.buttonsTableLayoutPanel, 2, 1);
            this.settingsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.settingsTableLayoutPanel.Name = "settingsTableLayoutPanel";
            this.settingsTableLayoutPanel.RowCount = 2;
            this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.settingsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.settingsTableLayoutPanel.Size = new System.Drawing.Size(812, 360);
            this.settingsTableLayoutPanel.TabIndex = 0;
            // 
            // buttonsTableLayoutPanel
            // 
            this.buttonsTableLayoutPanel.AutoSize = true;
            this.buttonsTableLayoutPanel.ColumnCount = 3;
            this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonsTableLayoutPanel.Controls.Add(this.oKSimpleButton, 0, 0);
            this.buttonsTableLayoutPanel.Controls.Add(this.cancelSimpleButton, 1, 0);
            this.buttonsTableLayoutPanel.Controls.Add(this.helpSimpleButton, 2, 0);
            this.buttonsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonsTableLayoutPanel.Location = new System.Drawing.Point(510, 310);
            this.buttonsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.buttonsTableLayoutPanel.Name = "buttonsTableLayoutPanel";
            this.buttonsTableLayoutPanel.RowCount = 1;
            this.buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonsTableLayoutPanel.Size = new System.Drawing.Size(292, 43);
            this.buttonsTableLayoutPanel.TabIndex = 4;
            // 
            // endOfLineTableLayoutPanel
            // 
            this.endOfLineTableLayoutPanel.AutoSize = true;
            this.endOfLineTableLayoutPanel.ColumnCount = 1;
            this.endOfLineTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.endOfLineTableLayoutPanel.Controls.Add(this.endOfLineCharactersTextEdit, 0, 0);
            this.endOfLineTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.endOfLineTableLayoutPanel.Location = new System.Drawing.Point(3, 17);
            this.endOfLineTableLayoutPanel.Name = "endOfLineTableLayoutPanel";
            this.endOfLineTableLayoutPanel.RowCount = 1;
            this.endOfLineTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.endOfLineTableLayoutPanel.Size = new System.Drawing.Size(212, 50);
            this.endOfLineTableLayoutPanel.TabIndex = 1;
            // 
            // SettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(812, 360);
            this.Controls.Add(this.settingsTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsDialog_FormClosing);
            this.portSettingsGroupBox.ResumeLayout(false);
            this.portSettingsTableLayoutPanel.ResumeLayout(false);
            this.portSettingsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBitsComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineNameFileNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopBitsComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baudRateComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parityComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portsComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handShakingComboBoxEdit.Properties)).EndInit();
            this.charactersToSendAtEndOfLineGroupBox.ResumeLayout(false);
            this.charactersToSendAtEndOfLineGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.endOfLineCharactersTextEdit.Properties)).EndInit();
            this.sendCharactersToSendAtGroupBox.ResumeLayout(false);
            this.sendCharactersToSendAtGroupBox.PerformLayout();
            this.sendCharactersToSendTableLayoutPanel.ResumeLayout(false);
            this.sendCharactersToSendTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendEndOfProgramCharactersTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendStartOfFileProgramTextEdit.Properties)).EndInit();
            this.receivingGroupBox.ResumeLayout(false);
            this.receivingTableLayoutPanel.ResumeLayout(false);
            this.receiveCharactersToSendAtGroupBox.ResumeLayout(false);
            this.receiveCharactersToSendTableLayoutPanel.ResumeLayout(false);
            this.receiveCharactersToSendTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.receiveEndOfProgramCharactersTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.receiveStartOfProgramCharactersTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discardNullsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.sendingGroupBox.ResumeLayout(false);
            this.sendingGroupBox.PerformLayout();
            this.sendingTableLayoutPanel.ResumeLayout(false);
            this.sendingTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startSendingFromMachineCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sendSpacesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ignoreLinesBeginingWithTextEdit.Properties)).EndInit();
            this.settingsTableLayoutPanel.ResumeLayout(false);
            this.settingsTableLayoutPanel.PerformLayout();
            this.buttonsTableLayoutPanel.ResumeLayout(false);
            this.endOfLineTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer generated code

        /// <summary>
        /// Check dialog settings are valid.
        /// </summary>
        /// <param name="sender">Object sending event.</param>
        /// <param name="e">Arguments relating to event.</param>
        private void SettingsDialog_FormClosing(
            object sender,
            FormClosingEventArgs e)
        {
            // DialogResult is OK only when the OK button closed the form, since that button
            // carries DialogResult.OK; closing any other way skips both checks.
            if (this.DialogResult == DialogResult.OK)
            {
                // Only an empty string fails this check. A name made only of spaces has a nonzero
                // length and passes.
                if (this.machineNameFileNameTextEdit.Text.Length == 0)
                {
                    // The icon set here stays until machineNameFileNameTextEdit_Click clears the
                    // provider. Retyping the name without clicking the box leaves the icon
                    // showing.
                    this.errorProvider.SetError(this.machineNameFileNameTextEdit,
                        "Machine name not specifled");
                    // Cancelling the close keeps the dialog open with the error icon showing. The
                    // end-of-line check below still runs, so both errors can appear at once.
                    e.Cancel = true;
                }
            }
            // check there is at least one end of line character
            string endOfLineCharacters = RS232.GetCharacters(this.endOfLineCharactersTextEdit.Text);
            // The check is made on the converted result, not on the typed text, so text that
            // converts to no characters fails just like an empty box.
            if (this.DialogResult == DialogResult.OK)
            {
                // GetCharacters runs on every close, but its result only matters after OK. For
                // example, a box holding only text that converts to nothing gives a length of 0
                // and blocks the close.
                if (endOfLineCharacters.Length == 0)
                {
                    // This message is a fixed string set on the end-of-line box. By contrast, the
                    // invalid-character warning takes its text from RS232ServiceStrings.
                    this.errorProvider.SetError(this.endOfLineCharactersTextEdit,
                        "You must have at least valid one end of line character");
                    // Both checks only ever set Cancel to true, never back to false. One failure
                    // is enough to keep the dialog open, whatever the other check finds.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Clear the error provider on mouse click
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event arguments</param>
        private void machineNameFileNameTextEdit_Click(object sender, EventArgs e)
        {
            // Clears every error icon the provider has set on the form, including the end-of-line
            // one, not just the machine name's.
            this.errorProvider.Clear();
        }

        /// <summary>
        /// Wired to the Help button's Click in InitializeComponent. It uses the file and page
        /// stored by the constructor through the private HelpFile and HelpPage properties.
        /// </summary>
        private void helpSimpleButton_Click(
            object sender,
            EventArgs e)
        {
            // Opens the help file given to the constructor, passing the help page as the keyword
            // argument.
            Help.ShowHelp(this, this.HelpFile, this.HelpPage);
        }

        /// <summary>
        /// Handles the machine-name box's InvalidCharacterFound event, which is subscribed in
        /// InitializeComponent. The character reported in e.InvalidCharacter is formatted with the
        /// current culture into the warning text.
        /// </summary>
        private void machineNameFileNameTextEdit_InvalidCharacterFound(
            object sender, 
            InvalidCharacterFoundEventArgs e)
        {
            // Warns with the rejected character filled into the localized message and the
            // file-name error caption.
            MessageBox.Show(string.Format(CultureInfo.CurrentCulture,
                            RS232ServiceStrings.InvalidCharacterFound,
                            e.InvalidCharacter),
                            RS232ServiceStrings.FileNameError,
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Selecting the whole text and refocusing lets the user type over the name straight
            // away.
            this.machineNameFileNameTextEdit.SelectAll();
            // This runs after the modal warning box has been dismissed, so focus returns to the
            // machine-name box with its whole text still selected.
            this.machineNameFileNameTextEdit.Focus();
        }
    }
}
