using System;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace GaldeLia.Controls
{
    /// <summary>
    /// Represents a NumberBox.
    /// This control evaluates arithmetic expressions of positive and negative integers and decimals.
    /// Invalid input is reported through an error provider.
    /// </summary>
    public sealed class NumberBox : DevExpress.XtraEditors.TextEdit
    {
        #region private class fields

        private double value;
        private int decimalPlacesToDisplay;
        private bool mustBeWholeNumber;
        private ErrorProvider errorProvider;
        private double equityPrecision;
        private bool mustBeGreaterThanZero;
        private bool mustBeGreaterThanOrEqualToZero;
        private bool mustBeLessThanZero;
        private bool mustBeLessThanOrEqualToZero;
        private bool rangeEnabled;
        private double rangeStart;
        private double rangeEnd;
        private List<string> tokens;
        private ErrorIconAlignment numberBoxIconAlignmentOnErrorProvider;
        private NumberBox setFocusOnEnter;
        private SimpleButton pushButtonOnEnter;
        private bool isValidating;

        #endregion private class fields

        #region constructors

        /// <summary>
        /// Constructor for the NumberBox.
        /// </summary>
        public NumberBox()
        {
            // A tolerance of 0.00001 is passed to the sign and whole-number checks. For example,
            // with GreaterThanZero a result this close to zero can be treated as zero.
            EquityPrecision = 0.00001;
            DecimalPlacesToDisplay = 5;
            Properties.Appearance.Options.UseTextOptions = true;
            Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            // Pressing Enter raises validation, so the expression is evaluated and replaced by its
            // result.
            Properties.ValidateOnEnterKey = true;
            NumberBoxIconAlignmentOnErrorProvider = ErrorIconAlignment.MiddleRight;
            Tokens = new List<string>();
            ErrorProvider = new ErrorProvider();
        }

        #endregion constructors

        #region private class properties

        /// <summary>
        /// Gets or sets the error provider used for the number box.
        /// </summary>
        private ErrorProvider ErrorProvider
        {
            get { return errorProvider; }
            set { errorProvider = value; }
        }

        /// <summary>
        /// Gets or sets whether the box is being validated, as when focus leaves it. Focus is not
        /// set from validation.
        /// </summary>
        private bool IsValidating
        {
            get { return isValidating; }
            set { isValidating = value; }
        }

        #endregion private class properties

        #region public class properties
        /// <summary>
        /// Hides the Text property from the designer. The Value property should be
        /// used to set the number instead.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Gets or sets the number of decimal places to display in the NumberBox.
        /// </summary>
        [DisplayName("DecimalPlacesToDisplay")]
        [Category("Appearance")]
        public int DecimalPlacesToDisplay
        {
            get { return decimalPlacesToDisplay; }
            set { decimalPlacesToDisplay = value; }
        }

        /// <summary>
        /// Gets or sets the value of the NumberBox.
        /// </summary>
        [DisplayName("Value")]
        [Category("Appearance")]
        public double Value
        {
            get { return value; }
            set
            {
                this.value = value;
                // Text is always formatted with en-GB, so the decimal separator is '.', which is
                // the only separator EvaluateExpression accepts when the text is read back on
                // validation. For example, with 5 decimal places, 2.5 is shown as "2.5" and 1/3 is
                // shown as "0.33333".
                Text  = System.Math.Round(this.value, DecimalPlacesToDisplay).ToString(CreateFormat(), new CultureInfo("en-GB"));
            }
        }

        /// <summary>
        /// Gets or sets the NumberBoxIconAlignmentOnErrorProvider.
        /// </summary>
        [Category("Appearance")]
        [DisplayName("NumberBoxIconAlignmentOnErrorProvider")]
        public ErrorIconAlignment NumberBoxIconAlignmentOnErrorProvider
        {
            get { return numberBoxIconAlignmentOnErrorProvider; }
            set { numberBoxIconAlignmentOnErrorProvider = value; }
        }

       /// <summary>
        /// Gets or sets the EquityPrecision.
        /// </summary>
        [DisplayName("EquityPrecision")]
        [Category("Validation")]
        public double EquityPrecision
        {
            get { return equityPrecision; }
            set { equityPrecision = value; }
        }

        /// <summary>
        /// Boolean property that forces the contents of the NumberBox to be a whole
        /// number.
        /// </summary>
        [DisplayName("MustBeWholeNumber")]
        [Category("Validation")]
        public bool MustBeWholeNumber
        {
            get { return mustBeWholeNumber; }
            set { mustBeWholeNumber = value; }
        }

        /// <summary>
        /// Boolean property that forces the contents of the NumberBox to be 
        /// greater than zero. If this property becomes true, all other Must...
        /// are set to false.
        /// </summary>
        [DisplayName("MustBeGreaterThanZero")]
        [Category("Validation")]
        public bool MustBeGreaterThanZero
        {
            get { return mustBeGreaterThanZero; }
            set
            {
                mustBeGreaterThanZero = value;
                if (value)
                {
                    mustBeGreaterThanOrEqualToZero = false;
                    mustBeLessThanZero = false;
                    mustBeLessThanOrEqualToZero = false;
                    rangeEnabled = false;
                }
            }
        }

        /// <summary>
        /// Boolean property that forces the contents of the NumberBox to be
        /// greater than or equal to zero. If this property becomes true, all
        /// other Must... properries are set to false.
        /// </summary>
        [Category("Validation")]
        [DisplayName("MustBeGreaterThanOrEqualToZero")]
        public bool MustBeGreaterThanOrEqualToZero
        {
            get { return mustBeGreaterThanOrEqualToZero; }
            set
            {
                mustBeGreaterThanOrEqualToZero = value;
                if (value)
                {
                    mustBeGreaterThanZero = false;
                    mustBeLessThanZero = false;
                    mustBeLessThanOrEqualToZero = false;
                    rangeEnabled = false;
                }
            }
        }

        /// <summary>
        /// Boolean property that forces the contents of the NumberBox to be
        /// less than zero. If this property becomes true, all other Must...
        /// properries are set to false. 
        /// </summary>
        [Category("Validation")]
        [DisplayName("MustBeLessThanZero")]
        public bool MustBeLessThanZero
        {
            get { return mustBeLessThanZero; }
            set
            {
                mustBeLessThanZero = value;
                if (value)
                {
                    mustBeGreaterThanZero = false;
                    mustBeGreaterThanOrEqualToZero = false;
                    mustBeLessThanOrEqualToZero = false;
                    rangeEnabled = false;
                }
            }
        }

        /// <summary>
        /// Boolean property that forces the contents of the NumberBox to be
        /// less than or equal to zero. If this property becomes true, all
        /// other Must... properries are set to false. 
        /// </summary>
        [DisplayName("MustBeLessThanOrEqualToZero")]
        [Category("Validation")]
        public bool MustBeLessThanOrEqualToZero
        {
            get { return mustBeLessThanOrEqualToZero; }
            set
            {
                mustBeLessThanOrEqualToZero = value;
                if (value)
                {
                    mustBeGreaterThanZero = false;
                    mustBeGreaterThanOrEqualToZero = false;
                    mustBeLessThanZero = false;
                    rangeEnabled = false;
                }
            }
        }

        /// <summary>
        /// Boolean property used to determine if range checking is performed.
        /// If this property is set to true, all other Must... are set to false.
        /// </summary>
        [Category("Validation")]
        [DisplayName("RangeEnabled")]
        public bool RangeEnabled
        {
            get { return rangeEnabled; }
            set
            {
                rangeEnabled = value;
                if (value)
                {
                    mustBeGreaterThanZero = false;
                    mustBeGreaterThanOrEqualToZero = false;
                    mustBeLessThanOrEqualToZero = false;
                    mustBeLessThanZero = false;
                }

            }
        }

        /// <summary>
        /// Gets or sets the start value of the range.
        /// </summary>
        [Category("Validation")]
        [DisplayName("RangeStart")]
        public double RangeStart
        {
            get { return rangeStart; }
            set { rangeStart = value; }
        }

        /// <summary>
        /// Gets or sets the end value of the range.
        /// </summary>
        [DisplayName("RangeEnd")]
        [Category("Validation")]
        public double RangeEnd
        {
            get { return rangeEnd; }
            set { rangeEnd = value; }
        }

        /// <summary>
        /// Sets the error message the NumberBox will set in the ErrorProvider.
        /// </summary>
        [Browsable(false)]
        public string Error
        {
            set
            {
                ErrorProvider.SetIconAlignment(this, NumberBoxIconAlignmentOnErrorProvider);
                ErrorProvider.SetError(this, value);
            }
        }

        /// <summary>
        /// Gets or sets the class object to be selected (i.e. highlighted) when the user presses enter.
        /// </summary>
        [DisplayName("SetFocusOnEnter")]
        [Description("Indicates the DevExpressNumberBox that the focus should be set to when the enter or comma key is pressed")]
        [Category("Validation")]
        public NumberBox SetFocusOnEnter
        {
            get { return setFocusOnEnter; }
            set { setFocusOnEnter = value; }
        }

        /// <summary>
        /// Gets or sets the devexpress button to be clicked when the user presses enter.
        /// </summary>
        [Category("Validation")]
        [DisplayName("PushButtonOnEnter")]
        [Description("Indicates the DevExpressButton that should be pressed if the enter key is pressed")]
        public SimpleButton PushButtonOnEnter
        {
            get { return pushButtonOnEnter; }
            set { pushButtonOnEnter = value; }
        }

        #endregion public class properties

        #region private class methods

        private List<string> Tokens
        {
            get { return tokens; }
            set { tokens = value; }
        }

        private bool EvaluateExpression(string expression, ref double result, ref string message)
        {
            // A hidden box skips the arithmetic and all of the rules. Its text is taken as a plain
            // number, or 0 if it is not numeric, and no error is ever reported for it.
            if (Visible)
            {
                StringBuilder token = new StringBuilder();
                Tokens.Clear();
                foreach (char c in expression)
                {
                    //if character is a number then form another string to be separated
                    //in Tokens
                    if ((c == '0') || (c == '1') || (c == '2') || (c == '3') || (c == '4')
                        || (c == '5') || (c == '6') || (c == '7') || (c == '8') || (c == '9') || (c == '.'))
                    {
                        // Digits and '.' are gathered into one number token. A token such as
                        // "1.2.3" is allowed through here and is rejected later by ErrorCheck.
                        token.Append(c);
                    }
                    else
                    {
                        //Character is an operator therefore should be separated in Tokens
                        if ((c == '+') || (c == '-') || (c == '/') || (c == '*'))
                        {
                            // A token made only of "." is dropped, so "5+." becomes "5","+" and is
                            // then rejected because it ends with an operator.
                            if (token.Length > 0)
                                if (!(token.Length == 1 && token[0] == '.'))
                                    Tokens.Add(token.ToString());
                            token = new StringBuilder();
                            Tokens.Add(c.ToString(new CultureInfo("en-GB")));
                        }
                        else
                        {
                            if (c == ' ')
                            {
                                //Do nothing as we don't want to add the space to the Tokens
                            }
                            else
                            {
                                message = String.Format(CultureInfo.CurrentCulture, ControlStrings.InvalidCharacterFormat, c);
                                // Returning true means "error". The message names the first
                                // character that is not a digit, '.', an operator or a space.
                                return true;
                            }
                        }

                    }
                }
                //Add last number to the tokens list
                if (token.Length > 0)
                    if (!(token.Length == 1 && token[0] == '.'))
                        Tokens.Add(token.ToString());
                // ErrorCheck must run before the evaluation passes. They index Tokens[0],
                // Tokens[1] and token±1 without bounds checks, so they depend on this structure
                // having been checked.
                if (ErrorCheck(ref message))
                    return true;
                // Unary signs are folded into numbers first, so that the binary passes only see
                // the pattern number, operator, number. For example, "2*-3" becomes "2","*","-3".
                EvaluateSign();
                while (EvalMulAndDiv() == false) ;
                while (EvalPlusAndMinus() == false) ;

                // Each pass reduces three tokens to one until a single number remains. Precedence
                // comes from running every '*' and '/' before any '+' or '-'. Each pass works left
                // to right, so "8/2/2" gives 2.
                result = Convert.ToDouble(Tokens[0], new CultureInfo("en-GB"));
                // Dividing by zero yields Infinity or NaN instead of throwing, so both are
                // reported here as a divide by zero.
                if (Double.IsInfinity(result) || Double.IsNaN(result))
                {
                    message = ControlStrings.DivideByZero;
                    return true;
                }
                // RangeEnabled and the four sign rules clear one another in their setters, so at
                // most one of these checks is normally active. The whole-number rule is separate
                // and can be added to any of them. The range bounds are inclusive.
                if (RangeEnabled == true)
                {
                    if (result < RangeStart || result > RangeEnd)
                    {
                        message = String.Format(CultureInfo.CurrentCulture, ControlStrings.PleaseEnterANumberBetween, RangeStart, RangeEnd);
                        return true;
                    }
                }
                if (MustBeGreaterThanZero == true)
                {
                    if (!GaldeLia.Math.GreaterThanZero(result, EquityPrecision))
                    {
                        message = ControlStrings.PleaseEnterANumberGreaterThanZero;
                        return true;
                    }
                }
                else if (MustBeGreaterThanOrEqualToZero == true)
                {
                    if (!GaldeLia.Math.GreaterThanEqualZero(result, EquityPrecision))
                    {
                        message = ControlStrings.PleaseEnterANumberGreaterThanOrEqualToZero;
                        return true;
                    }
                }
                else if (MustBeLessThanZero == true)
                {
                    if (!GaldeLia.Math.LessThanZero(result, EquityPrecision))
                    {
                        message = ControlStrings.PleaseEnterANumberLessThanZero;
                        return true;
                    }
                }
                else if (MustBeLessThanOrEqualToZero == true)
                {
                    if (!GaldeLia.Math.LessThanEqualZero(result, EquityPrecision))
                    {
                        message = ControlStrings.PleaseEnterANumberLessThanOrEqualToZero;
                        return true;
                    }
                }
                if (MustBeWholeNumber)
                {
                    if (!GaldeLia.Math.IsWholeNumber(result, EquityPrecision))
                    {
                        message = ControlStrings.PleaseEnterAWholeNumber;
                        return true;
                    }
                }
                return false;
            }
            else
            {
                if (GaldeLia.Math.IsNumeric(expression))
                {
                    result = Convert.ToDouble(expression, new CultureInfo("en-GB"));
                }
                else
                {
                    result = 0;
                }
                return false;
            }
        }

        private void EvaluateSign()
        {

            if (Tokens[0] == "-")
            {
                // A leading "-" is merged into the next number, so "-5+2" becomes "-5","+","2".
                // ErrorCheck has already made sure that Tokens[1] exists and is not an operator.
                Tokens[1] = Tokens[1].Insert(0, "-");
                Tokens.RemoveAt(0);
            }
            if (Tokens[0] == "+")
            {
                Tokens.RemoveAt(0);
            }

            // The scan starts at index 1 because index 0 has already been handled. The loop stops
            // one short of the end because a sign there would have no number to attach to.
            int token = 1;

            if (Tokens.Count > 1)
            {
                do
                {
                    // A '+' or '-' that directly follows another operator is a unary sign. A '-'
                    // is pushed onto the next number and a '+' is dropped. The removal shifts
                    // later tokens down, so the token after the sign is skipped on the next step,
                    // which is harmless because it is a number.
                    if ((Tokens[token] == "+" | Tokens[token] == "-") & (Tokens[token - 1] == "+" |
                        Tokens[token - 1] == "-" | Tokens[token - 1] == "*" |
                        Tokens[token - 1] == "/"))
                    {

                        if (Tokens[token] == "+")
                        {
                            Tokens.RemoveAt(token);
                        }
                        else if (Tokens[token] == "-")
                        {
                            Tokens[token + 1] = Tokens[token + 1].Insert(0, "-");
                            Tokens.RemoveAt(token);
                        }
                    }
                    token++;
                } while (token < (Tokens.Count - 1));
            }
        }

        /// <summary>
        /// Method used to sequence through the tokens evaluating operators with errors
        /// </summary>
        /// <param name="message">The error message to be returned</param>
        /// <returns>true error, false no error</returns>
        private bool ErrorCheck(ref string message)
        {
            //Used to validate the number of successive operators
            int operatorCount = 0;

            //Used to validate the existence of a valid number in the tokens.
            bool validNumberFound = false;

            //If no numbers have been entered by user assume 0
            if (Tokens.Count == 0)
            {
                // An empty or all-space entry evaluates to 0, so a blank box is valid unless a
                // rule rejects zero.
                Tokens.Add("0");
            }

            //Check for valid numbers in Tokens
            foreach (string token in Tokens)
            {
                if (Math.IsNumeric(token))
                {
                    validNumberFound = true;
                    break;
                }
            }

            if (!validNumberFound)
            {
                message = ControlStrings.PleaseEnterANumber;
                return true;
            }

            //Check for the existance more than one radix point in any token

            int radixCount;
            foreach (string token in Tokens)
            {
                radixCount = 0;
                foreach (char c in token)
                {
                    if (c == '.')
                        radixCount++;
                }
                if (radixCount >= 2)
                {
                    message = ControlStrings.InvalidCharacterDecimalSeparator;
                    return true;
                }
            }



            // operatorCount counts consecutive operators. Two in a row are allowed only when the
            // second is '+' or '-', acting as a sign, as in "3*-2". Three in a row are always
            // rejected.
            for (int token = 0; token < Tokens.Count; token++)
            {
                if ((Tokens[token] == "+") | (Tokens[token] == "-") | (Tokens[token] == "*")
                    | (Tokens[token] == "/"))
                {
                    operatorCount++;

                }
                else
                {
                    operatorCount = 0;
                }

                if (operatorCount == 2)
                {
                    if ((Tokens[token] == "*" & Tokens[token - 1] == "*") |
                        (Tokens[token] == "*" & Tokens[token - 1] == "/") |
                        (Tokens[token] == "/" & Tokens[token - 1] == "/") |
                        (Tokens[token] == "/" & Tokens[token - 1] == "*") |
                        (Tokens[token] == "*" & Tokens[token - 1] == "+") |
                        (Tokens[token] == "/" & Tokens[token - 1] == "+") |
                        (Tokens[token] == "*" & Tokens[token - 1] == "-") |
                        (Tokens[token] == "/" & Tokens[token - 1] == "-"))
                    {
                        message = ControlStrings.InvalidCombinationOfOperators;
                        return true;
                    }
                }
                else if (operatorCount == 3)
                {
                    message = ControlStrings.InvalidCombinationOfOperators;
                    return true;
                }
            }

            if ((Tokens[Tokens.Count - 1] == "/") | (Tokens[Tokens.Count - 1] == "*")
                | (Tokens[Tokens.Count - 1] == "+") | (Tokens[Tokens.Count - 1] == "-"))
            {
                message = ControlStrings.InvalidOperatorPosition;
                return true;
            }

            // An expression may begin only with a single '+' or '-', never with '*' or '/', and
            // never with a sign followed by a second operator. This check keeps EvaluateSign from
            // indexing past a number.
            if ((Tokens[0] == "/") | Tokens[0] == "*")
            {
                message = ControlStrings.InvalidOperatorPosition;
                return true;
            }
            else if (Tokens[0] == "+" || Tokens[0] == "-" || Tokens[0] == "/" || Tokens[0] == "*")
            {
                if ((Tokens[1] == "+") || Tokens[1] == "-" || Tokens[1] == "/" || Tokens[1] == "*")
                {
                    message = ControlStrings.InvalidOperatorPosition;
                    return true;
                }
            }
            return false;
        }

        private bool EvalMulAndDiv()
        {
            int length = Tokens.Count;
            double temp;

            for (int token = 0; token < length; token++)
            {
                if (Tokens[token] == "*")
                {
                    temp = (Convert.ToDouble(Tokens[token - 1], new CultureInfo("en-GB"))) *
                        (Convert.ToDouble(Tokens[token + 1], new CultureInfo("en-GB")));

                    Tokens[token - 1] = Convert.ToString(temp, new CultureInfo("en-GB"));

                    // The result replaces the left operand, and the operator and right operand are
                    // removed. Returning false after one reduction restarts the scan, because the
                    // list length has changed.
                    Tokens.RemoveRange(token, 2);
                    return false;
                }
                else if (Tokens[token] == "/")
                {
                    temp = Convert.ToDouble(Tokens[token - 1], new CultureInfo("en-GB")) /
                         Convert.ToDouble(Tokens[token + 1], new CultureInfo("en-GB"));

                    Tokens[token - 1] = Convert.ToString(temp, new CultureInfo("en-GB"));

                    Tokens.RemoveRange(token, 2);
                    return false;
                }
            }
            return true;
        }

        private bool EvalPlusAndMinus()
        {
            int length = Tokens.Count;
            double temp;

            for (int token = 0; token < length; token++)
            {
                if (Tokens[token] == "+")
                {
                    temp = (Convert.ToDouble(Tokens[token - 1], new CultureInfo("en-GB"))) +
                        (Convert.ToDouble(Tokens[token + 1], new CultureInfo("en-GB")));

                    Tokens[token - 1] = Convert.ToString(temp, new CultureInfo("en-GB"));

                    Tokens.RemoveRange(token, 2);
                    return false;
                }
                else if (Tokens[token] == "-")
                {
                    temp = Convert.ToDouble(Tokens[token - 1], new CultureInfo("en-GB")) -
                        Convert.ToDouble(Tokens[token + 1], new CultureInfo("en-GB"));

                    Tokens[token - 1] = Convert.ToString(temp, new CultureInfo("en-GB"));

                    Tokens.RemoveRange(token, 2);
                    return false;
                }
            }
            return true;
        }

        private string CreateFormat()
        {
            // Up to ten integer digits are shown without separators, and at least one digit before
            // the point. Trailing zeros in the decimals are hidden, so 3.0 shows as "3".
            string format = "#########0.";
            for (int i = 0; i < DecimalPlacesToDisplay; i++)
            {
                format = format + "#";
            }

            return format;
        }

        #endregion private instance methods

        #region public instance methods
        /// <summary>
        /// Returns true if the validation (evaluation of the expression in the text box) was unsuccessful.
        /// </summary>
        public bool Evaluate()
        {
            string errorMessage = string.Empty;
            double result = 0;

            // On failure, the text is selected and, unless the box is being validated, focus is
            // kept in it so the user can correct it. On success, the text is rewritten from Value
            // as the formatted result.
            if (EvaluateExpression(Text, ref result, ref errorMessage))
            {
                if (ErrorProvider == null)
                {
                    ErrorProvider = new ErrorProvider();
                }
                Error = errorMessage;
                SelectAll();
                if (!IsValidating)
                {
                    base.Focus();
                }
                return true;
            }
            else
            {
                Value = result;
                if (ErrorProvider != null)
                {
                    ErrorProvider.Clear();
                }
                return false;
            }
        }

        /// <summary>
        /// Evaluates all number boxes on the passed control. This is helpful for evaluating all boxes
        /// when a button that causes the main form to close is pressed and the main form must return a
        /// result populated from the number boxes. This method returns true if any error is found, and
        /// false otherwise.
        /// </summary>
        public static bool EvaluateNumberBoxes(Control parentControl)
        {
            if (parentControl == null)
            {
                throw new ArgumentNullException("parentControl");
            }

            // The search is depth first and stops at the first box that fails, so only that box
            // shows its error and takes focus. Boxes after it are not evaluated. A NumberBox's own
            // children are not searched.
            foreach (Control control in parentControl.Controls)
            {
                if (control is NumberBox)
                {
                    if (((NumberBox)control).Evaluate())
                    {
                        return true;
                    }
                }
                else
                {
                    if (control.HasChildren)
                    {
                        if (EvaluateNumberBoxes(control))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clears all error icons in the number boxes passed.
        /// </summary>
        /// <param name="parentControl">The parent control.</param>
        public static void ClearAllErrors(Control parentControl)
        {
            if (parentControl == null)
            {
                throw new ArgumentNullException("parentControl");
            }

            foreach (Control control in parentControl.Controls)
            {
                if (control is NumberBox)
                {
                    ((NumberBox)control).ErrorProvider.Clear();
                }
                else if (control.HasChildren)
                {
                    ClearAllErrors(control);
                }
            }
        }

        /// <summary>
        /// Clears out the error provider error.
        /// </summary>
        public void ClearErrorProvider()
        {
            ErrorProvider.Clear();
        }

        #endregion public instance methods

        #region overridden methods

        /// <summary>
        /// Overrides the OnValidating event to evaluate the input as a numeric input
        /// rather than an arithmetic input. 
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // The Cancel flag is never set, so focus is still allowed to leave a box that holds an
            // error. Only the error icon marks the problem, and focus is not set back to the box.
            IsValidating = true;
            Evaluate();
            IsValidating = false;
            base.OnValidating(e);
        }

        /// <summary>
        /// Overrides the OnKeyDown method. If the enter key is pressed, and the property SetFocusOnEnter contains
        /// a reference to a different DevExpressNumberBox, the focus is set on that 
        /// DevExpressNumberBox, highlighting the text inside the DevExpressNumberBox.
        /// This helps facilitate order in the sequence of the input of numbers
        /// when using the keyboard.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (SetFocusOnEnter != null)
            {
                // The comma key behaves like Enter and moves focus. When SetFocusOnEnter is set it
                // takes priority over PushButtonOnEnter.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Oemcomma)
                {
                    e.SuppressKeyPress = true;
                    SetFocusOnEnter.SelectAll();
                    SetFocusOnEnter.Focus();
                    Update();
                }
            }
                else if (PushButtonOnEnter != null)
                {
                    // With a target button, the comma is swallowed instead of being typed. Enter
                    // clicks the button only when evaluation succeeds. When it fails, the key
                    // press is allowed through.
                    if (e.KeyCode == Keys.Oemcomma)
                    {
                        e.SuppressKeyPress = true;
                    }
                    else if (e.KeyCode == Keys.Return)
                    {
                        if (!Evaluate())
                        {
                            PushButtonOnEnter.PerformClick();
                            e.SuppressKeyPress = true;
                        }
                    }
                }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Releases the error provider with the box.
        /// </summary>
        /// <param name="disposing">true if disposing managed resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && ErrorProvider != null)
            {
                ErrorProvider.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion overridden methods
    }
}
