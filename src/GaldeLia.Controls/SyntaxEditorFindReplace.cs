/*
 * A search dialog that drives the find and replace engine of an ActiproSoftware SyntaxEditor
 * through DevExpress controls. Each action button first copies the dialog's controls into one
 * shared FindReplaceOptions through SetFindReplaceOptions. It then calls a single FindReplace
 * operation and reports the outcome in an information message box. Showing the dialog seeds the
 * search term from the editor's selection, and TextChanged on the find box enables or disables the
 * four action buttons. A wildcard menu, rebuilt on each click, inserts pattern tokens into the
 * find box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using DevExpress.XtraEditors;
using ActiproSoftware.SyntaxEditor;

namespace GaldeLia.Controls
{
	/// <summary>
	/// Modeless find-and-replace dialog bound to one SyntaxEditor; every action runs against the
	/// editor's SelectedView at click time. Closing only hides it, so one instance is reused across
	/// many openings.
	/// </summary>
	public sealed class SyntaxEditorFindReplace: XtraForm
	{
		/// <summary>
		/// The handlers read SelectedView from this editor on every click, so a different editor
		/// set through the property takes effect at the next action.
		/// </summary>
		private ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor;
		/// <summary>
		/// One options object serves every action; its fields are rewritten from the controls
		/// before each call, and VisibleChanged also writes FindText into it.
		/// </summary>
		private ActiproSoftware.SyntaxEditor.FindReplaceOptions options;
		/// <summary>
		/// Owns the image list created in InitializeComponent and is disposed with the form.
		/// </summary>
		private IContainer components;
		private DevExpress.XtraEditors.CheckEdit searchInSelectionCheckEdit;
		private DevExpress.XtraEditors.CheckEdit searchHiddenCheckEdit;
		private DevExpress.XtraEditors.CheckEdit useWildCardsCheckEdit;
		private DevExpress.XtraEditors.CheckEdit searchUpCheckEdit;
		private DevExpress.XtraEditors.CheckEdit matchwholeWordCheckEdit;
		private DevExpress.XtraEditors.CheckEdit matchCaseCheckEdit;
		private DevExpress.XtraEditors.SimpleButton closeSimpleButton;
		private DevExpress.XtraEditors.SimpleButton markAllSimpleButton;
		private DevExpress.XtraEditors.SimpleButton replaceAllSimpleButton;
		private DevExpress.XtraEditors.SimpleButton replaceSimpleButton;
		private DevExpress.XtraEditors.SimpleButton findNextSimpleButton;
		private DevExpress.XtraEditors.TextEdit replaceWithTextEdit;
		private DevExpress.XtraEditors.TextEdit findWhatTextEdit;
		private Label replaceWithLabel;
		private Label findWhatLabel;
		private Button wildCardsButton;
		private ImageList imageList;
		private TableLayoutPanel findReplaceTableLayoutPanel;
		private TableLayoutPanel findWhatTableLayoutPanel;
		/// <summary>
		/// Kept in a field only so the menu of the last click can be disposed on the next click or
		/// in Dispose.
		/// </summary>
		private ContextMenu wildCardsContextMenu;

		/// <summary>
		/// The controls are built before the argument check, so a null editor throws
		/// ArgumentNullException only after InitializeComponent has run.
		/// </summary>
		public SyntaxEditorFindReplace(ActiproSoftware.SyntaxEditor.SyntaxEditor syntaxEditor, bool searchHiddenText)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (syntaxEditor == null) throw new ArgumentNullException("syntaxEditor");
			this.SyntaxEditor = syntaxEditor;
			// Every field this object gets from the dialog is overwritten by SetFindReplaceOptions
			// before its first use.
			this.Options = new FindReplaceOptions();
			// The box is checked by default; without hidden-text search it is hidden and
			// unchecked, as SetFindReplaceOptions reads Checked whether or not it is shown.
			this.searchHiddenCheckEdit.Visible = searchHiddenText;
			this.searchHiddenCheckEdit.Checked = searchHiddenText;

		}

		/// <summary>
		/// Every handler dereferences this value without a check, so it must hold an editor
		/// whenever the dialog can be used.
		/// </summary>
		public ActiproSoftware.SyntaxEditor.SyntaxEditor SyntaxEditor
		{
			get { return this.syntaxEditor; }
			set { this.syntaxEditor = value; }
		}

		/// <summary>
		/// After an action, the getter returns the instance as last filled from the controls.
		/// </summary>
		public ActiproSoftware.SyntaxEditor.FindReplaceOptions Options
		{
			get { return this.options; }
			set { this.options = value; }
		}

		/// <summary>
		/// This runs before every action, so the shared Options always reflect the current
		/// controls. Any values set on Options from outside are overwritten here, and Options must
		/// not be null.
		/// </summary>
		private void SetFindReplaceOptions()
		{
			Options.FindText = this.findWhatTextEdit.Text;
			Options.ReplaceText = this.replaceWithTextEdit.Text;
				
			Options.MatchCase = this.matchCaseCheckEdit.Checked;
			Options.MatchWholeWord = this.matchwholeWordCheckEdit.Checked;
			Options.SearchUp = this.searchUpCheckEdit.Checked;
			Options.SearchHiddenText = this.searchHiddenCheckEdit.Checked;
			Options.SearchInSelection = this.searchInSelectionCheckEdit.Checked;

			// Only these two search types are ever chosen here.
			if (this.useWildCardsCheckEdit.Checked) Options.SearchType = FindReplaceSearchType.Wildcard;
			else Options.SearchType = FindReplaceSearchType.Normal;
		}


		private void findNextSimpleButton_Click(object sender, System.EventArgs e)
		{
			this.SetFindReplaceOptions();

			// Find starts from the view's current position and direction as set in Options.
			FindReplaceResultSet results = this.SyntaxEditor.SelectedView.FindReplace.Find(this.Options);

			// A wrap past the start offset is reported before the match count is checked, so that
			// message can appear even when a match was found.
			if (results.PastSearchStartOffset) 
				MessageBox.Show(ControlStrings.FindReachedStart, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			else if (results.Count == 0) 
				MessageBox.Show(ControlStrings.SpecifiedTextNotFound, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void replaceSimpleButton_Click(object sender, System.EventArgs e)
		{
			this.SetFindReplaceOptions();

			// Replace works on the selected view with the same options that Find uses.
			FindReplaceResultSet results = this.SyntaxEditor.SelectedView.FindReplace.Replace(this.Options);

			// A successful replace gives no message; only a miss is reported.
			if (results.Count > 0) return;

			// A miss that still reports both a pass of the document end and a replacement shows
			// the reached-start message; any other miss shows not-found.
			if (results.PastDocumentEnd && results.ReplaceOccurred)
			{ MessageBox.Show(ControlStrings.FindReachedStart, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information); }
			else
			{ MessageBox.Show(ControlStrings.SpecifiedTextNotFound, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information); }
		}

		private void replaceAllSimpleButton_Click(object sender, System.EventArgs e)
		{
			this.SetFindReplaceOptions();

			// The operation runs on the UI thread, so the wait cursor stays on the editor until
			// ReplaceAll returns.
			this.SyntaxEditor.Cursor = Cursors.WaitCursor;
			FindReplaceResultSet results = this.SyntaxEditor.SelectedView.FindReplace.ReplaceAll(this.Options);
			this.SyntaxEditor.Cursor = Cursors.Default;

			if (results.Count == 0) 
			{ MessageBox.Show(ControlStrings.SpecifiedTextNotFound, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information); }
			else
			{ MessageBox.Show(string.Format(CultureInfo.CurrentCulture, ControlStrings.Replaced , results.Count), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information); }
		}

		private void markAllSimpleButton_Click(object sender, System.EventArgs e)
		{
			this.SetFindReplaceOptions();

			this.SyntaxEditor.Cursor = Cursors.WaitCursor;
			// Mark All uses the same options as Find but makes no single selection.
			FindReplaceResultSet results = this.SyntaxEditor.SelectedView.FindReplace.MarkAll(this.Options);
			this.SyntaxEditor.Cursor = Cursors.Default;

			// Mark All reports only when nothing matched.
			if (results.Count == 0)	MessageBox.Show(ControlStrings.SpecifiedTextNotFound, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Wired to TextChanged in InitializeComponent, so it also runs when VisibleChanged seeds
		/// the term.
		/// </summary>
		private void findWhatTextEdit_TextChanged(object sender, System.EventArgs e)
		{
			// The action buttons start disabled and stay enabled only while there is a search
			// term, so the handlers never search for an empty string.
			if (this.findWhatTextEdit.Text.Length > 0)
			{
				this.findNextSimpleButton.Enabled = true;
				this.replaceSimpleButton.Enabled = true;
				this.replaceAllSimpleButton.Enabled = true;
				this.markAllSimpleButton.Enabled = true;
			}
			else
			{
				this.findNextSimpleButton.Enabled = false;
				this.replaceSimpleButton.Enabled = false;
				this.replaceAllSimpleButton.Enabled = false;
				this.markAllSimpleButton.Enabled = false;
			}
		}

		private void SyntaxEditorFindReplace_VisibleChanged(object sender, System.EventArgs e)
		{
			// Each time the dialog is shown, a non-empty editor selection becomes the search term.
			// With an empty selection the previous term is kept.
			if (!this.Visible) return;
			// The text is read from the editor's currently selected view at the moment the dialog
			// becomes visible.
			string selectedText = this.SyntaxEditor.SelectedView.SelectedText;
			if (selectedText.Length == 0) return;
			Options.FindText = selectedText;
			// Setting the text raises TextChanged, which enables the action buttons for the seeded
			// term.
			this.findWhatTextEdit.Text = Options.FindText;
		}

		/// <summary>
		/// The designer starts this button disabled, so the wildcard menu is only reachable while
		/// wildcard search is checked.
		/// </summary>
		private void useWildCardsCheckEdit_CheckedChanged(object sender, System.EventArgs e)
		{ this.wildCardsButton.Enabled = this.useWildCardsCheckEdit.Checked; }

		private void wildCardsButton_Click(object sender, System.EventArgs e)
		{
			// A new menu is built on every click, and the one of the click before is released.
			// Each item inserts its token into the find box.
			if (this.wildCardsContextMenu != null) this.wildCardsContextMenu.Dispose();
			ContextMenu contextMenu = new ContextMenu();
			this.wildCardsContextMenu = contextMenu;

			MenuItem anyString = new MenuItem(ControlStrings.ZeroMoreCharacter);
			anyString.Click += new EventHandler(anyString_Click);
			contextMenu.MenuItems.Add(anyString);

			MenuItem anyChar = new MenuItem(ControlStrings.AnySingleCharacter);
			anyChar.Click += new EventHandler(anyChar_Click);
			contextMenu.MenuItems.Add(anyChar);

			MenuItem anyDigit = new MenuItem(ControlStrings.AnySingleDigit);
			anyDigit.Click += new EventHandler(anyDigit_Click);
			contextMenu.MenuItems.Add(anyDigit);

			MenuItem charInSet = new MenuItem(ControlStrings.AnyOneCharacterInSet);
			charInSet.Click += new EventHandler(charInSet_Click);
			contextMenu.MenuItems.Add(charInSet);

			MenuItem charNotInSet = new MenuItem(ControlStrings.AnyOneCharacterNotInSet);
			charNotInSet.Click += new EventHandler(charNotInSet_Click);
			contextMenu.MenuItems.Add(charNotInSet);

			MenuItem escapeSpecial = new MenuItem(ControlStrings.EscapeSpecialCharacter);
			escapeSpecial.Click += new EventHandler(escapeSpecial_Click);
			contextMenu.MenuItems.Add(escapeSpecial);

			// The menu opens 23 pixels right of the button's top-left corner, level with its top
			// edge.
			contextMenu.Show(wildCardsButton, new System.Drawing.Point(23, 0));
		}

		/// <summary>
		/// Setting SelectedText replaces the current selection in the find box, or inserts at the
		/// caret when nothing is selected.
		/// </summary>
		private void anyString_Click(object sender, System.EventArgs e)
		{ findWhatTextEdit.SelectedText = "*"; }

		private void anyChar_Click(object sender, System.EventArgs e)
		{ findWhatTextEdit.SelectedText = "?"; }

		private void anyDigit_Click(object sender, System.EventArgs e)
		{ findWhatTextEdit.SelectedText = "#"; }

		/// <summary>
		/// The brackets are inserted empty for the user to fill in the set.
		/// </summary>
		private void charInSet_Click(object sender, System.EventArgs e)
		{ findWhatTextEdit.SelectedText = "[]"; }

		/// <summary>
		/// The exclamation mark after the opening bracket is part of the inserted token.
		/// </summary>
		private void charNotInSet_Click(object sender, System.EventArgs e)
		{ findWhatTextEdit.SelectedText = "[!]"; }

		private void escapeSpecial_Click(object sender, System.EventArgs e)
		{ findWhatTextEdit.SelectedText = "\\"; }

		/// <summary>
		/// Close raises FormClosing with CloseReason.UserClosing, so OnFormClosing only hides the
		/// dialog.
		/// </summary>
		private void closeSimpleButton_Click(object sender, System.EventArgs e)
		{ this.Close(); }

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The base call raises FormClosing first, so subscribers run before this method
			// cancels the close.
			base.OnFormClosing (e);
			// Closing by the user is cancelled and the form hidden instead, so fields, options and
			// typed text survive until the next time it is shown. Closing with the owner form or
			// the application goes ahead.
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true;

			// Activate the owner form first or it may become confused
			if (this.Owner != null) this.Owner.Activate();
			// Hiding raises VisibleChanged, whose handler returns at once when the form is not
			// visible.
			this.Hide();
		}

		protected override void OnActivated(EventArgs e)
		{
			// Selecting all lets the user type over the previous term straight away whenever the
			// dialog is activated.
			this.findWhatTextEdit.Focus();
			this.findWhatTextEdit.SelectAll();
		}

		/// <summary>
		/// The context menu is not in the components container, so it has to be disposed here on
		/// its own.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
				if(wildCardsContextMenu != null) wildCardsContextMenu.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The designer layout sets Find Next as AcceptButton and Close as CancelButton, so Enter
		/// runs a search once it is enabled and Escape hides the dialog. It starts all four action
		/// buttons and the wildcard button disabled, and it checks the hidden-text box, which the
		/// constructor then overrides.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SyntaxEditorFindReplace));
			this.searchInSelectionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.searchHiddenCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.useWildCardsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.searchUpCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.matchwholeWordCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.matchCaseCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.closeSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.markAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.replaceAllSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.replaceSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.findNextSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			this.replaceWithTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.findWhatTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.replaceWithLabel = new System.Windows.Forms.Label();
			this.findWhatLabel = new System.Windows.Forms.Label();
			this.wildCardsButton = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.findReplaceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.findWhatTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.searchInSelectionCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchHiddenCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.useWildCardsCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchUpCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.matchwholeWordCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.matchCaseCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceWithTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.findWhatTextEdit.Properties)).BeginInit();
			this.findReplaceTableLayoutPanel.SuspendLayout();
			this.findWhatTableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// searchInSelectionCheckEdit
			// 
			this.searchInSelectionCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.searchInSelectionCheckEdit.Location = new System.Drawing.Point(179, 63);
			this.searchInSelectionCheckEdit.Margin = new System.Windows.Forms.Padding(0);
			this.searchInSelectionCheckEdit.Name = "searchInSelectionCheckEdit";
			this.searchInSelectionCheckEdit.Properties.AutoWidth = true;
			this.searchInSelectionCheckEdit.Properties.Caption = "Search in selection";
			this.searchInSelectionCheckEdit.Size = new System.Drawing.Size(112, 19);
			this.searchInSelectionCheckEdit.TabIndex = 31;
			// 
			// searchHiddenCheckEdit
			// 
			this.searchHiddenCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.searchHiddenCheckEdit.EditValue = ((object)(true));
			this.searchHiddenCheckEdit.Location = new System.Drawing.Point(178, 92);
			this.searchHiddenCheckEdit.Margin = new System.Windows.Forms.Padding(0);
			this.searchHiddenCheckEdit.Name = "searchHiddenCheckEdit";
			this.searchHiddenCheckEdit.Properties.AutoWidth = true;
			this.searchHiddenCheckEdit.Properties.Caption = "Search hidden text";
			this.searchHiddenCheckEdit.Size = new System.Drawing.Size(114, 19);
			this.searchHiddenCheckEdit.TabIndex = 30;
			// 
			// useWildCardsCheckEdit
			// 
			this.useWildCardsCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.useWildCardsCheckEdit.Location = new System.Drawing.Point(190, 126);
			this.useWildCardsCheckEdit.Margin = new System.Windows.Forms.Padding(0);
			this.useWildCardsCheckEdit.Name = "useWildCardsCheckEdit";
			this.useWildCardsCheckEdit.Properties.AutoWidth = true;
			this.useWildCardsCheckEdit.Properties.Caption = "Use Wildcards";
			this.useWildCardsCheckEdit.Size = new System.Drawing.Size(90, 19);
			this.useWildCardsCheckEdit.TabIndex = 28;
			this.useWildCardsCheckEdit.CheckedChanged += new System.EventHandler(this.useWildCardsCheckEdit_CheckedChanged);
			// 
			// searchUpCheckEdit
			// 
			this.searchUpCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.searchUpCheckEdit.Location = new System.Drawing.Point(0, 126);
			this.searchUpCheckEdit.Margin = new System.Windows.Forms.Padding(0);
			this.searchUpCheckEdit.Name = "searchUpCheckEdit";
			this.searchUpCheckEdit.Properties.AutoWidth = true;
			this.searchUpCheckEdit.Properties.Caption = "Search up";
			this.searchUpCheckEdit.Size = new System.Drawing.Size(71, 19);
			this.searchUpCheckEdit.TabIndex = 27;
			// 
			// matchwholeWordCheckEdit
			// 
			this.matchwholeWordCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.matchwholeWordCheckEdit.Location = new System.Drawing.Point(0, 92);
			this.matchwholeWordCheckEdit.Margin = new System.Windows.Forms.Padding(0);
			this.matchwholeWordCheckEdit.Name = "matchwholeWordCheckEdit";
			this.matchwholeWordCheckEdit.Properties.AutoWidth = true;
			this.matchwholeWordCheckEdit.Properties.Caption = "Match whole word";
			this.matchwholeWordCheckEdit.Size = new System.Drawing.Size(110, 19);
			this.matchwholeWordCheckEdit.TabIndex = 26;
			// 
			// matchCaseCheckEdit
			// 
			this.matchCaseCheckEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.matchCaseCheckEdit.Location = new System.Drawing.Point(0, 63);
			this.matchCaseCheckEdit.Margin = new System.Windows.Forms.Padding(0);
			this.matchCaseCheckEdit.Name = "matchCaseCheckEdit";
			this.matchCaseCheckEdit.Properties.AutoWidth = true;
			this.matchCaseCheckEdit.Properties.Caption = "Match case";
			this.matchCaseCheckEdit.Size = new System.Drawing.Size(77, 19);
			this.matchCaseCheckEdit.TabIndex = 25;
			// 
			// closeSimpleButton
			// 
			this.closeSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.closeSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeSimpleButton.Location = new System.Drawing.Point(385, 124);
			this.closeSimpleButton.Margin = new System.Windows.Forms.Padding(5, 2, 0, 0);
			this.closeSimpleButton.Name = "closeSimpleButton";
			this.closeSimpleButton.Size = new System.Drawing.Size(90, 25);
			this.closeSimpleButton.TabIndex = 6;
			this.closeSimpleButton.Text = "Close";
			this.closeSimpleButton.Click += new System.EventHandler(this.closeSimpleButton_Click);
			// 
			// markAllSimpleButton
			// 
			this.markAllSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.markAllSimpleButton.Enabled = false;
			this.markAllSimpleButton.Location = new System.Drawing.Point(385, 89);
			this.markAllSimpleButton.Margin = new System.Windows.Forms.Padding(5, 2, 0, 2);
			this.markAllSimpleButton.Name = "markAllSimpleButton";
			this.markAllSimpleButton.Size = new System.Drawing.Size(90, 25);
			this.markAllSimpleButton.TabIndex = 5;
			this.markAllSimpleButton.Text = "Mark All";
			this.markAllSimpleButton.Click += new System.EventHandler(this.markAllSimpleButton_Click);
			// 
			// replaceAllSimpleButton
			// 
			this.replaceAllSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.replaceAllSimpleButton.Enabled = false;
			this.replaceAllSimpleButton.Location = new System.Drawing.Point(385, 60);
			this.replaceAllSimpleButton.Margin = new System.Windows.Forms.Padding(5, 2, 0, 2);
			this.replaceAllSimpleButton.Name = "replaceAllSimpleButton";
			this.replaceAllSimpleButton.Size = new System.Drawing.Size(90, 25);
			this.replaceAllSimpleButton.TabIndex = 4;
			this.replaceAllSimpleButton.Text = "Replace All";
			this.replaceAllSimpleButton.Click += new System.EventHandler(this.replaceAllSimpleButton_Click);
			// 
			// replaceSimpleButton
			// 
			this.replaceSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.replaceSimpleButton.Enabled = false;
			this.replaceSimpleButton.Location = new System.Drawing.Point(385, 31);
			this.replaceSimpleButton.Margin = new System.Windows.Forms.Padding(5, 2, 0, 2);
			this.replaceSimpleButton.Name = "replaceSimpleButton";
			this.replaceSimpleButton.Size = new System.Drawing.Size(90, 25);
			this.replaceSimpleButton.TabIndex = 3;
			this.replaceSimpleButton.Text = "Replace";
			this.replaceSimpleButton.Click += new System.EventHandler(this.replaceSimpleButton_Click);
			// 
			// findNextSimpleButton
			// 
			this.findNextSimpleButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.findNextSimpleButton.Enabled = false;
			this.findNextSimpleButton.Location = new System.Drawing.Point(385, 2);
			this.findNextSimpleButton.Margin = new System.Windows.Forms.Padding(5, 2, 0, 2);
			this.findNextSimpleButton.Name = "findNextSimpleButton";
			this.findNextSimpleButton.Size = new System.Drawing.Size(90, 25);
			this.findNextSimpleButton.TabIndex = 1;
			this.findNextSimpleButton.Text = "Find Next";
			this.findNextSimpleButton.Click += new System.EventHandler(this.findNextSimpleButton_Click);
			// 
			// replaceWithTextEdit
			// 
			this.replaceWithTextEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.replaceWithTextEdit.Location = new System.Drawing.Point(113, 32);
			this.replaceWithTextEdit.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.replaceWithTextEdit.Name = "replaceWithTextEdit";
			this.replaceWithTextEdit.Properties.AutoHeight = false;
			this.replaceWithTextEdit.Size = new System.Drawing.Size(247, 23);
			this.replaceWithTextEdit.TabIndex = 2;
			// 
			// findWhatTextEdit
			// 
			this.findWhatTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.findWhatTextEdit.Location = new System.Drawing.Point(3, 3);
			this.findWhatTextEdit.Name = "findWhatTextEdit";
			this.findWhatTextEdit.Properties.AutoHeight = false;
			this.findWhatTextEdit.Size = new System.Drawing.Size(215, 23);
			this.findWhatTextEdit.TabIndex = 0;
			this.findWhatTextEdit.TextChanged += new System.EventHandler(this.findWhatTextEdit_TextChanged);
			// 
			// replaceWithLabel
			// 
			this.replaceWithLabel.AutoSize = true;
			this.replaceWithLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.replaceWithLabel.Location = new System.Drawing.Point(0, 29);
			this.replaceWithLabel.Margin = new System.Windows.Forms.Padding(0);
			this.replaceWithLabel.Name = "replaceWithLabel";
			this.replaceWithLabel.Size = new System.Drawing.Size(110, 29);
			this.replaceWithLabel.TabIndex = 17;
			this.replaceWithLabel.Text = "Replace With:";
			this.replaceWithLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// findWhatLabel
			// 
			this.findWhatLabel.AutoSize = true;
			this.findWhatLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.findWhatLabel.Location = new System.Drawing.Point(0, 0);
			this.findWhatLabel.Margin = new System.Windows.Forms.Padding(0);
			this.findWhatLabel.Name = "findWhatLabel";
			this.findWhatLabel.Size = new System.Drawing.Size(110, 29);
			this.findWhatLabel.TabIndex = 16;
			this.findWhatLabel.Text = "Find What:";
			this.findWhatLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wildCardsButton
			// 
			this.wildCardsButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.wildCardsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.wildCardsButton.Enabled = false;
			this.wildCardsButton.ForeColor = System.Drawing.Color.Transparent;
			this.wildCardsButton.ImageIndex = 0;
			this.wildCardsButton.ImageList = this.imageList;
			this.wildCardsButton.Location = new System.Drawing.Point(221, 3);
			this.wildCardsButton.Margin = new System.Windows.Forms.Padding(0);
			this.wildCardsButton.Name = "wildCardsButton";
			this.wildCardsButton.Size = new System.Drawing.Size(29, 23);
			this.wildCardsButton.TabIndex = 1;
			this.wildCardsButton.UseVisualStyleBackColor = true;
			this.wildCardsButton.Click += new System.EventHandler(this.wildCardsButton_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Wildcards.png");
			// 
			// findReplaceTableLayoutPanel
			// 
			this.findReplaceTableLayoutPanel.AutoSize = true;
			this.findReplaceTableLayoutPanel.ColumnCount = 3;
			this.findReplaceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.findReplaceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
			this.findReplaceTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.findReplaceTableLayoutPanel.Controls.Add(this.replaceSimpleButton, 2, 1);
			this.findReplaceTableLayoutPanel.Controls.Add(this.searchHiddenCheckEdit, 1, 3);
			this.findReplaceTableLayoutPanel.Controls.Add(this.searchInSelectionCheckEdit, 1, 2);
			this.findReplaceTableLayoutPanel.Controls.Add(this.findWhatLabel, 0, 0);
			this.findReplaceTableLayoutPanel.Controls.Add(this.findWhatTableLayoutPanel, 1, 0);
			this.findReplaceTableLayoutPanel.Controls.Add(this.findNextSimpleButton, 2, 0);
			this.findReplaceTableLayoutPanel.Controls.Add(this.replaceWithTextEdit, 1, 1);
			this.findReplaceTableLayoutPanel.Controls.Add(this.searchUpCheckEdit, 0, 4);
			this.findReplaceTableLayoutPanel.Controls.Add(this.replaceWithLabel, 0, 1);
			this.findReplaceTableLayoutPanel.Controls.Add(this.matchwholeWordCheckEdit, 0, 3);
			this.findReplaceTableLayoutPanel.Controls.Add(this.matchCaseCheckEdit, 0, 2);
			this.findReplaceTableLayoutPanel.Controls.Add(this.replaceAllSimpleButton, 2, 2);
			this.findReplaceTableLayoutPanel.Controls.Add(this.closeSimpleButton, 2, 4);
			this.findReplaceTableLayoutPanel.Controls.Add(this.markAllSimpleButton, 2, 3);
			this.findReplaceTableLayoutPanel.Controls.Add(this.useWildCardsCheckEdit, 1, 4);
			this.findReplaceTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.findReplaceTableLayoutPanel.Location = new System.Drawing.Point(10, 8);
			this.findReplaceTableLayoutPanel.Name = "findReplaceTableLayoutPanel";
			this.findReplaceTableLayoutPanel.RowCount = 5;
			this.findReplaceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.findReplaceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.findReplaceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.findReplaceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.findReplaceTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.findReplaceTableLayoutPanel.Size = new System.Drawing.Size(496, 156);
			this.findReplaceTableLayoutPanel.TabIndex = 0;
			// 
			// findWhatTableLayoutPanel
			// 
			this.findWhatTableLayoutPanel.AutoSize = true;
			this.findWhatTableLayoutPanel.ColumnCount = 2;
			this.findWhatTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.findWhatTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.findWhatTableLayoutPanel.Controls.Add(this.findWhatTextEdit, 0, 0);
			this.findWhatTableLayoutPanel.Controls.Add(this.wildCardsButton, 1, 0);
			this.findWhatTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.findWhatTableLayoutPanel.Location = new System.Drawing.Point(110, 0);
			this.findWhatTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.findWhatTableLayoutPanel.Name = "findWhatTableLayoutPanel";
			this.findWhatTableLayoutPanel.RowCount = 1;
			this.findWhatTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.findWhatTableLayoutPanel.Size = new System.Drawing.Size(250, 29);
			this.findWhatTableLayoutPanel.TabIndex = 0;
			// 
			// SyntaxEditorFindReplace
			// 
			this.AcceptButton = this.findNextSimpleButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CancelButton = this.closeSimpleButton;
			this.ClientSize = new System.Drawing.Size(516, 174);
			this.Controls.Add(this.findReplaceTableLayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SyntaxEditorFindReplace";
			this.Padding = new System.Windows.Forms.Padding(10, 8, 10, 10);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.VisibleChanged += new System.EventHandler(this.SyntaxEditorFindReplace_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.searchInSelectionCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchHiddenCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.useWildCardsCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchUpCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.matchwholeWordCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.matchCaseCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.replaceWithTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.findWhatTextEdit.Properties)).EndInit();
			this.findReplaceTableLayoutPanel.ResumeLayout(false);
			this.findReplaceTableLayoutPanel.PerformLayout();
			this.findWhatTableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
