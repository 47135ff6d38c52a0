/*
 * Drives NumberBox inside shown forms, judging each input by the message its private errorProvider
 * holds for the box; an empty message means the input passed. Validation or Enter evaluates typed
 * arithmetic with the usual precedence and replaces the text with the result, while a failure
 * keeps the text and sets a message. The sign rules switch one another off, Enter follows
 * SetFocusOnEnter before PushButtonOnEnter, and the static helpers reach boxes nested inside
 * containers.
 */
using System.Windows.Forms;
using GaldeLia.Controls;
using Xunit;

namespace GaldeLiaTests
{
    /// <summary>
    /// NumberBox: typed arithmetic replaced by its value, its errors and rules shown through the
    /// error icon, Enter moving on or pressing a button, and the checks over a whole form.
    /// </summary>
    public class NumberBoxTests
    {
        private static string Error(NumberBox box)
        {
            // Reads the private field named errorProvider by reflection.
            return Ui.Field<ErrorProvider>(box, "errorProvider").GetError(box);
        }

        /// <summary>
        /// Sets the text, validates, and returns the message, so each case fits on one line.
        /// </summary>
        private static string Evaluated(NumberBox box, string text)
        {
            box.Text = text;
            Ui.Validate(box);
            return Error(box);
        }

        [Fact]
        public void ArithmeticIsReplacedByItsValueOnValidationAndOnEnter()
        {
            using (Form form = new Form())
            {
                NumberBox box = new NumberBox();
                form.Controls.Add(box);
                Ui.Show(form);

                // 2+3*4 gives 14, not 20, so multiplication binds before addition.
                Assert.Equal("", Evaluated(box, "2+3*4"));
                Assert.Equal("14", box.Text);
                Assert.Equal(14, box.Value);

                // 8/2/2 evaluates left to right, (8/2)/2 = 2; grouped from the right it would be
                // 8.
                box.Text = "8/2/2";
                Ui.Press(box, Keys.Return);
                Assert.Equal("2", box.Text);

                // A minus is read as a sign at the start and straight after another operator.
                Evaluated(box, "-5+2");
                Assert.Equal("-3", box.Text);
                Evaluated(box, "3*-2");
                Assert.Equal("-6", box.Text);
                // Spaces are ignored, and 1/3 is written with five decimals as 0.33333.
                Evaluated(box, " 1 / 3 ");
                Assert.Equal("0.33333", box.Text);
            }
        }

        [Fact]
        public void BadInputShowsItsErrorAndKeepsTheText()
        {
            using (Form form = new Form())
            {
                NumberBox box = new NumberBox();
                form.Controls.Add(box);
                Ui.Show(form);

                Assert.Equal("Invalid character 'a'.", Evaluated(box, "2a"));
                Assert.Equal("2a", box.Text);
                Assert.Equal("A number has more than one decimal separator.", Evaluated(box, "1+1.2.3"));
                Assert.Equal("Invalid combination of operators.", Evaluated(box, "2*/3"));
                // A single minus after an operator is allowed, as 3*-2 shows, but a run such as
                // +-+ is rejected.
                Assert.Equal("Invalid combination of operators.", Evaluated(box, "2+-+3"));
                Assert.Equal("An operator is in an invalid position.", Evaluated(box, "2+"));
                Assert.Equal("An operator is in an invalid position.", Evaluated(box, "*2"));
                Assert.Equal("An operator is in an invalid position.", Evaluated(box, "-+2"));
                // A lone operator reports a missing number rather than a misplaced operator.
                Assert.Equal("Please enter a number.", Evaluated(box, "+"));
                Assert.Equal("Division by zero.", Evaluated(box, "1/0"));
                Assert.Equal("", Evaluated(box, "7"));
            }
        }

        [Fact]
        public void RulesRejectValuesOutsideThem()
        {
            using (Form form = new Form())
            {
                NumberBox box = new NumberBox();
                form.Controls.Add(box);
                Ui.Show(form);

                box.RangeEnabled = true;
                box.RangeStart = 1;
                box.RangeEnd = 5;
                Assert.Equal("", Evaluated(box, "5"));
                // The range is inclusive, so 5 passes and 5.5 fails, and the message names
                // RangeStart and RangeEnd.
                Assert.Equal("Please enter a number between 1 and 5.", Evaluated(box, "5.5"));

                box.MustBeGreaterThanZero = true;
                // Setting a sign rule turns the range off, so 9, outside 1 to 5, now passes; even
                // 0.000001 is rejected.
                Assert.False(box.RangeEnabled);
                Assert.Equal("", Evaluated(box, "9"));
                Assert.Equal("Please enter a number greater than zero.", Evaluated(box, "0.000001"));

                box.MustBeGreaterThanOrEqualToZero = true;
                Assert.Equal("", Evaluated(box, "0"));
                Assert.Equal("Please enter a number greater than or equal to zero.", Evaluated(box, "-1"));

                box.MustBeLessThanZero = true;
                // −1 now passes, although the greater-or-equal rule rejected it, so each newly set
                // sign rule replaces the earlier one.
                Assert.Equal("", Evaluated(box, "-1"));
                Assert.Equal("Please enter a number less than zero.", Evaluated(box, "0"));

                box.MustBeLessThanOrEqualToZero = true;
                Assert.Equal("", Evaluated(box, "0"));
                Assert.Equal("Please enter a number less than or equal to zero.", Evaluated(box, "1"));

                box.MustBeLessThanOrEqualToZero = false;
                box.MustBeWholeNumber = true;
                // 10/4*2 is 2.5 × 2 = 5, and it passes, so the whole-number check applies to the
                // final value only and the earlier sign rules are off.
                Assert.Equal("", Evaluated(box, "10/4*2"));
                Assert.Equal("Please enter a whole number.", Evaluated(box, "2.5"));
            }
        }

        [Fact]
        public void EnterMovesToTheNextBoxOrPressesTheButton()
        {
            using (Form form = new Form())
            {
                NumberBox first = new NumberBox();
                NumberBox second = new NumberBox();
                NumberBox third = new NumberBox();
                SimpleButton button = new SimpleButton();
                int clicks = 0;
                button.Click += delegate { clicks++; };
                // The first box has both targets; Enter moves the focus and leaves the button
                // unclicked.
                first.SetFocusOnEnter = second;
                first.PushButtonOnEnter = button;
                third.PushButtonOnEnter = button;
                form.Controls.AddRange(new Control[] { first, second, third, button });
                Ui.Show(form);

                first.Focus();
                // SuppressKeyPress keeps Enter from reaching the box as a keystroke; DoEvents lets
                // the focus change run before it is checked.
                Assert.True(Ui.Press(first, Keys.Return).SuppressKeyPress);
                Application.DoEvents();
                Assert.True(second.Focused);
                Assert.Equal(0, clicks);

                third.Text = "2*";
                // "2*" fails to evaluate, so the button is not pressed; once the text is "2*3",
                // Enter writes 6 and clicks once.
                Ui.Press(third, Keys.Return);
                Assert.Equal(0, clicks);
                third.Text = "2*3";
                Assert.True(Ui.Press(third, Keys.Return).SuppressKeyPress);
                Assert.Equal(1, clicks);
                Assert.Equal("6", third.Text);
                // The comma key is suppressed as well.
                Assert.True(Ui.Press(third, Keys.Oemcomma).SuppressKeyPress);
            }
        }

        [Fact]
        public void EvaluatingAFormStopsAtTheFirstFailingBoxAndClearAllErrorsClearsThem()
        {
            using (Form form = new Form())
            {
                // The failing box sits two panels deep, so the form-wide helpers must search child
                // containers.
                Panel outer = new Panel();
                Panel inner = new Panel();
                NumberBox good = new NumberBox();
                NumberBox bad = new NumberBox();
                NumberBox later = new NumberBox();
                inner.Controls.Add(bad);
                outer.Controls.Add(inner);
                form.Controls.Add(good);
                form.Controls.Add(outer);
                form.Controls.Add(later);
                Ui.Show(form);

                good.Text = "1+1";
                bad.Text = "1/0";
                later.Text = "2+2";
                // A failure returns true: good is evaluated to 2, bad gets its message, and later
                // keeps its text, so evaluation stops at the first failing box in control order.
                Assert.True(NumberBox.EvaluateNumberBoxes(form));
                Assert.Equal("2", good.Text);
                Assert.Equal("Division by zero.", Error(bad));
                Assert.Equal("2+2", later.Text);

                bad.Text = "3";
                // False means every box passed, and later is now evaluated to 4.
                Assert.False(NumberBox.EvaluateNumberBoxes(form));
                Assert.Equal("4", later.Text);

                bad.Text = "x";
                Assert.True(NumberBox.EvaluateNumberBoxes(form));
                // A failing evaluation also moves the focus to the failing box.
                Assert.True(bad.Focused);
                later.Focus();
                // ValidateChildren sets the message again without taking the focus away from
                // later.
                form.ValidateChildren();
                Assert.Equal("Invalid character 'x'.", Error(bad));
                Assert.True(later.Focused);
                // ClearAllErrors reaches the nested box and empties its message.
                NumberBox.ClearAllErrors(form);
                Assert.Equal("", Error(bad));
            }
        }
    }
}
