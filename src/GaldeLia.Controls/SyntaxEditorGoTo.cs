namespace GaldeLia.Controls
{
    using ActiproSoftware.SyntaxEditor;
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Represents the Go To Line dialog box for the SyntaxEditor control.
    /// </summary>
    public sealed partial class SyntaxEditorGoTo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SyntaxEditorGoTo"/> class.
        /// </summary>
        /// <param name="syntaxEditor">The SyntaxEditor object.</param>
        public SyntaxEditorGoTo(SyntaxEditor syntaxEditor)
            : base()
        {
            // Set syntax editor
            this.InitializeComponent();
            // Must be set before the lines below, which read the caret line and line count through
            // this property.
            this.SyntaxEditor = syntaxEditor;

            // Show current line and total number of lines
            this.lineNumberTextEdit.Text = (this.SyntaxEditor.Document.Lines.IndexOf(this.SyntaxEditor.Caret.Offset) + 1).ToString(CultureInfo.CurrentCulture);
            this.lineNumberLabel.Text = String.Format(CultureInfo.CurrentCulture, ControlStrings.LineNumber, this.SyntaxEditor.Document.Lines.Count);
        }

        /// <summary>
        /// Gets or sets the SyntaxEditor object.
        /// </summary>
        /// <value>The SyntaxEditor object.</value>
        public SyntaxEditor SyntaxEditor
        {
            get
            {
                return this.syntaxEditor;
            }
            set
            {
                this.syntaxEditor = value;
            }
        }

        /// <summary>
        /// Handles the Click event for the oKSimpleButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An EventArgs object that contains the event data.</param>
        private void oKSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Ensure number is in range
                int lineNumber = int.Parse(this.lineNumberTextEdit.Text.Trim(), CultureInfo.CurrentCulture);
                // Users type 1-based line numbers, so the accepted range is 1 to Lines.Count.
                // GoToLine takes a 0-based index, so typing 1 moves to index 0.
                if (lineNumber >= 1 && lineNumber <= this.SyntaxEditor.Document.Lines.Count)
                {
                    this.SyntaxEditor.SelectedView.GoToLine(lineNumber - 1);
                    this.Close();
                    return;
                }
            }
            catch (FormatException)
            {
                // Empty or non-numeric text, after trimming, lands here.
                MessageBox.Show(ControlStrings.PleaseEnterValidNumber, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            catch (OverflowException)
            {
                // A number beyond the range of an int is out of range as well.
            }
            // Reached when the text is a number outside 1 to Lines.Count.
            MessageBox.Show(ControlStrings.PleaseEnterNumberRange, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
