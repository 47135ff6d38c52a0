/*
 * Exercises the find/replace and go-to dialogs against a live syntax editor holding a fixed
 * four-line program, checking the editor's selection offsets, text, marked ranges and the message
 * boxes the dialogs raise. Each find/replace test builds a Fixture that shows a form with the
 * editor and then shows the dialog owned by that form. The dialog's private controls are driven by
 * field name through reflection. A Ui instance answers each message box on its timer and records
 * the text, so assertions read the dialog's messages from it instead of blocking on a modal
 * window.
 */
using System.Windows.Forms;
using ActiproSoftware.SyntaxEditor;
using DevExpress.XtraEditors;
using GaldeLia.Controls;
using Xunit;

namespace GaldeLiaTests
{
    /// <summary>The Find/Replace and Go To dialogs over a syntax editor.</summary>
    public class SyntaxEditorDialogTests
    {
        private const string Program = "G01 X10 (tool x1)\nG01 x10 Y5\nG02 X100\nM30";

        private sealed class Fixture : System.IDisposable
        {
            public readonly Form Form = new Form();
            public readonly SyntaxEditor Editor = new SyntaxEditor();
            public readonly SyntaxEditorFindReplace Dialog;
            /// <summary>
            /// Created as a field initializer, so it runs before the constructor shows any window
            /// and its timer is already answering message boxes when the first one appears.
            /// </summary>
            public readonly Ui Ui = new Ui();

            public Fixture()
            {
                Editor.Text = Program;
                Form.Controls.Add(Editor);
                // The field named Ui hides the Ui class inside this type, so the static helpers
                // are reached through the namespace.
                GaldeLiaTests.Ui.Show(Form);
                Dialog = new SyntaxEditorFindReplace(Editor, true);
                Dialog.Owner = Form;
                GaldeLiaTests.Ui.Show(Dialog);
            }

            /// <summary>
            /// Reads a private control of the dialog by field name, searching the dialog's type and
            /// then its base types; a wrong name throws MissingFieldException.
            /// </summary>
            public T Get<T>(string name)
            {
                return GaldeLiaTests.Ui.Field<T>(Dialog, name);
            }

            public void Check(string name, bool value)
            {
                Get<CheckEdit>(name).Checked = value;
            }

            /// <summary>
            /// DoEvents processes the messages the click left queued before the test asserts on the
            /// editor.
            /// </summary>
            public void Click(string button)
            {
                Get<DevExpress.XtraEditors.SimpleButton>(button).PerformClick();
                Application.DoEvents();
            }

            /// <summary>
            /// Ui is disposed first so its timer stops before the windows it could act on are
            /// destroyed.
            /// </summary>
            public void Dispose()
            {
                Ui.Dispose();
                Dialog.Dispose();
                Form.Dispose();
            }
        }

        [Fact]
        public void FindNextHonoursEachOption()
        {
            using (Fixture f = new Fixture())
            {
                // Finds ignore case by default: the first two clicks stop at "X10" (4) and "x10"
                // (22).
                f.Get<TextEdit>("findWhatTextEdit").Text = "x10";
                f.Click("findNextSimpleButton");
                Assert.Equal(4, f.Editor.SelectionStart);
                f.Click("findNextSimpleButton");
                Assert.Equal(22, f.Editor.SelectionStart);

                // With match case on, only the lowercase "x10" at 22 matches, even when searching
                // from offset 0.
                f.Check("matchCaseCheckEdit", true);
                f.Editor.Select(0, 0);
                f.Click("findNextSimpleButton");
                Assert.Equal(22, f.Editor.SelectionStart);

                f.Check("matchCaseCheckEdit", false);
                // From offset 24, whole-word search skips "X100" at 33 and wraps to 4 without a
                // message; the message appears only on the third click, when the search comes back
                // to 4 again.
                f.Check("matchwholeWordCheckEdit", true);
                f.Editor.Select(24, 0);
                f.Click("findNextSimpleButton");
                Assert.Equal(4, f.Editor.SelectionStart);
                f.Click("findNextSimpleButton");
                Assert.Equal(22, f.Editor.SelectionStart);
                Assert.Empty(f.Ui.Messages);
                f.Click("findNextSimpleButton");
                Assert.Equal(4, f.Editor.SelectionStart);
                Assert.Equal("Find reached the starting point of the search.", Assert.Single(f.Ui.Messages));

                // Searching up from 20 finds the whole-word match before the caret, at 4, and
                // skips the one at 22 after it.
                f.Check("searchUpCheckEdit", true);
                f.Editor.Select(20, 0);
                f.Click("findNextSimpleButton");
                Assert.Equal(4, f.Editor.SelectionStart);

                f.Check("searchUpCheckEdit", false);
                f.Check("matchwholeWordCheckEdit", false);
                f.Check("useWildCardsCheckEdit", true);
                // "[!1]" excludes "G01" and "#" needs a digit after "X"; the expected selection
                // "G02 X100" shows "*" stopping at the end of the line.
                f.Get<TextEdit>("findWhatTextEdit").Text = "G0[!1] X#*";
                f.Editor.Select(0, 0);
                f.Click("findNextSimpleButton");
                Assert.Equal("G02 X100", f.Editor.SelectedText);

                f.Check("useWildCardsCheckEdit", false);
                f.Check("searchInSelectionCheckEdit", true);
                f.Get<TextEdit>("findWhatTextEdit").Text = "G01";
                // The selection covers offsets 10 to 29, so "G01" at 0 is outside it and the match
                // is the second line's "G01" at 18.
                f.Editor.Select(10, 20);
                f.Click("findNextSimpleButton");
                Assert.Equal(18, f.Editor.SelectionStart);

                // Index 1, because the wrap message from earlier is still at index 0.
                f.Get<TextEdit>("findWhatTextEdit").Text = "G03";
                f.Click("findNextSimpleButton");
                Assert.Equal("The specified text was not found.", f.Ui.Messages[1]);
            }
        }

        [Fact]
        public void ReplaceReplaceAllAndMarkAllWorkOnTheEditorsText()
        {
            using (Fixture f = new Fixture())
            {
                // The first Replace click only finds and selects "G01" at 0, leaving the text
                // unchanged; the second replaces it and selects the next "G01", now at 17 because
                // "G1" is one character shorter.
                f.Get<TextEdit>("findWhatTextEdit").Text = "G01";
                f.Get<TextEdit>("replaceWithTextEdit").Text = "G1";
                f.Click("replaceSimpleButton");
                Assert.Equal(Program, f.Editor.Text);
                Assert.Equal(0, f.Editor.SelectionStart);
                f.Click("replaceSimpleButton");
                Assert.StartsWith("G1 X10 (tool x1)\nG01", f.Editor.Text);
                Assert.Equal("G01", f.Editor.SelectedText);
                Assert.Empty(f.Ui.Messages);

                // After the replacement one "G01" is left, so Mark All gives a single marked
                // range.
                f.Click("markAllSimpleButton");
                Assert.Single(f.Editor.Document.MarkedRanges);

                // Replace All ignores case and word bounds here: "X10", "x1", "x10" and "X100"
                // each hold a match, giving 4 replacements and turning "X100" into "X200".
                f.Get<TextEdit>("findWhatTextEdit").Text = "x1";
                f.Get<TextEdit>("replaceWithTextEdit").Text = "X2";
                f.Click("replaceAllSimpleButton");
                Assert.Equal("G1 X20 (tool X2)\nG01 X20 Y5\nG02 X200\nM30", f.Editor.Text);
                Assert.Equal("4 occurrence(s) replaced.", Assert.Single(f.Ui.Messages));

                // Index 1 follows the count message at index 0; Mark All reports a missing term
                // with the same text that Find uses.
                f.Get<TextEdit>("findWhatTextEdit").Text = "Z";
                f.Click("markAllSimpleButton");
                Assert.Equal("The specified text was not found.", f.Ui.Messages[1]);
            }
        }

        [Fact]
        public void ButtonsFollowTheTermWildcardsInsertTokensAndCloseOnlyHides()
        {
            using (Fixture f = new Fixture())
            {
                TextEdit findWhat = f.Get<TextEdit>("findWhatTextEdit");
                // An empty term disables Replace All; one character is enough to enable Find Next
                // and Mark All.
                findWhat.Text = "";
                Assert.False(f.Get<DevExpress.XtraEditors.SimpleButton>("replaceAllSimpleButton").Enabled);
                findWhat.Text = "G";
                Assert.True(f.Get<DevExpress.XtraEditors.SimpleButton>("findNextSimpleButton").Enabled);
                Assert.True(f.Get<DevExpress.XtraEditors.SimpleButton>("markAllSimpleButton").Enabled);

                // The wildcard-token button is enabled only while wildcards are on.
                Button wildCards = f.Get<Button>("wildCardsButton");
                Assert.False(wildCards.Enabled);
                f.Check("useWildCardsCheckEdit", true);
                Assert.True(wildCards.Enabled);
                // With the caret after "G", the two handlers insert "#" and then "[!]" at the
                // caret, the second after the first.
                findWhat.Select(1, 0);
                Ui.Call(f.Dialog, "anyDigit_Click", null, System.EventArgs.Empty);
                Ui.Call(f.Dialog, "charNotInSet_Click", null, System.EventArgs.Empty);
                Assert.Equal("G#[!]", findWhat.Text);

                // Close hides the dialog without disposing it, so it can be shown again.
                f.Click("closeSimpleButton");
                Assert.False(f.Dialog.Visible);
                Assert.False(f.Dialog.IsDisposed);

                // Reshowing the dialog with "G01" selected in the editor puts that selection into
                // the find box.
                f.Editor.Select(18, 3);
                f.Dialog.Show();
                Application.DoEvents();
                Assert.Equal("G01", findWhat.Text);

                // The hidden but undisposed dialog must not cancel an application exit, and the
                // exit is expected to dispose it.
                System.ComponentModel.CancelEventArgs exit = new System.ComponentModel.CancelEventArgs();
                Application.Exit(exit);
                Assert.False(exit.Cancel);
                Assert.True(f.Dialog.IsDisposed);
            }
        }

        [Fact]
        public void GoToShowsTheCaretLineAndMovesToATypedLine()
        {
            using (Form form = new Form())
            using (Ui ui = new Ui())
            {
                // This test does not use the fixture: the Go To dialog gets its own form and Ui.
                SyntaxEditor editor = new SyntaxEditor();
                editor.Text = Program;
                form.Controls.Add(editor);
                Ui.Show(form);
                editor.Select(20, 0);

                using (SyntaxEditorGoTo dialog = new SyntaxEditorGoTo(editor))
                {
                    Ui.Show(dialog);
                    TextEdit line = Ui.Field<TextEdit>(dialog, "lineNumberTextEdit");
                    Assert.Equal("2", line.Text);
                    Assert.Equal("Line number (1 - 4):", Ui.Field<Label>(dialog, "lineNumberLabel").Text);

                    DevExpress.XtraEditors.SimpleButton ok = Ui.Field<DevExpress.XtraEditors.SimpleButton>(dialog, "oKSimpleButton");
                    // Empty and non-numeric entries get the "valid" message; 5, 0 and a value too
                    // big for an int get the range message, and the dialog stays open through all
                    // five.
                    foreach (string entry in new[] { "", "three", "5", "0", "99999999999" })
                    {
                        line.Text = entry;
                        ok.PerformClick();
                        Application.DoEvents();
                    }
                    Assert.Equal(new[] { "Please enter a valid line number.", "Please enter a valid line number.",
                        "Please enter a line number within the range shown.", "Please enter a line number within the range shown.",
                        "Please enter a line number within the range shown." },
                        ui.Messages.ToArray());
                    Assert.True(dialog.Visible);

                    line.Text = " 3 ";
                    ok.PerformClick();
                    Application.DoEvents();
                    Assert.Equal(29, editor.Caret.Offset);
                    Assert.False(dialog.Visible);
                }
            }
        }
    }
}
