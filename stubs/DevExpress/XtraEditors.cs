// Stand-in for the DevExpress WinForms editors (DevExpress.XtraEditors), which no registry here
// serves: each editor derives from its WinForms twin and maps only the members GaldeLia's files use.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils
{
    /// <summary>Horizontal alignment of an editor's text.</summary>
    public enum HorzAlignment
    {
        /// <summary>The editor's default.</summary>
        Default,
        /// <summary>Left.</summary>
        Near,
        /// <summary>Centre.</summary>
        Center,
        /// <summary>Right.</summary>
        Far
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The kind of an editor button.</summary>
    public enum ButtonPredefines
    {
        /// <summary>The drop-down arrow of a combo box.</summary>
        Combo
    }

    /// <summary>How the text box of an editor may be used.</summary>
    public enum TextEditStyles
    {
        /// <summary>Text can be typed.</summary>
        Standard,
        /// <summary>Values can only be picked, not typed.</summary>
        DisableTextEditor
    }

    /// <summary>A button shown in an editor.</summary>
    public class EditorButton
    {
        private ButtonPredefines kind;

        /// <summary>Initializes a new instance of the <see cref="EditorButton"/> class.</summary>
        public EditorButton(ButtonPredefines kind)
        {
            this.kind = kind;
        }

        /// <summary>Gets the kind of the button.</summary>
        public ButtonPredefines Kind
        {
            get { return kind; }
        }
    }

    /// <summary>The buttons of an editor.</summary>
    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        /// <summary>Adds the buttons.</summary>
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>A form (the XtraForm twin of <see cref="Form"/>).</summary>
    public class XtraForm : Form
    {
    }

    /// <summary>
    /// A push button. Space presses it as on a WinForms button: the key going down arms it and the
    /// key coming up clicks it.
    /// </summary>
    public class SimpleButton : Button
    {
        private bool spacePressed;

        /// <summary>Arms the button when Space goes down.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                spacePressed = true;
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>Clicks the button when an armed Space comes up.</summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                e.Handled = true;
                if (spacePressed)
                {
                    spacePressed = false;
                    OnClick(EventArgs.Empty);
                }
                return;
            }
            base.OnKeyUp(e);
        }
    }

    /// <summary>Text options of an appearance.</summary>
    public class TextOptions
    {
        private HorzAlignment hAlignment;
        private readonly EventHandler changed;

        internal TextOptions(EventHandler changed)
        {
            this.changed = changed;
        }

        /// <summary>Gets or sets the horizontal alignment of the text.</summary>
        public HorzAlignment HAlignment
        {
            get { return hAlignment; }
            set
            {
                hAlignment = value;
                changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>Which appearance options are in use.</summary>
    public class AppearanceOptions
    {
        private bool useTextOptions;

        /// <summary>Gets or sets a value indicating whether the text options are used.</summary>
        public bool UseTextOptions
        {
            get { return useTextOptions; }
            set { useTextOptions = value; }
        }
    }

    /// <summary>The appearance of an editor.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions;

        internal AppearanceObject(EventHandler changed)
        {
            textOptions = new TextOptions(changed);
        }

        /// <summary>Gets the options in use.</summary>
        public AppearanceOptions Options
        {
            get { return options; }
        }

        /// <summary>Gets the text options.</summary>
        public TextOptions TextOptions
        {
            get { return textOptions; }
        }
    }

    /// <summary>The look and feel settings of a control.</summary>
    public class UserLookAndFeel
    {
        private bool useDefaultLookAndFeel = true;
        private bool useWindowsXPTheme;

        /// <summary>Gets or sets a value indicating whether the default look and feel is used.</summary>
        public bool UseDefaultLookAndFeel
        {
            get { return useDefaultLookAndFeel; }
            set { useDefaultLookAndFeel = value; }
        }

        /// <summary>Gets or sets a value indicating whether the system theme is used.</summary>
        public bool UseWindowsXPTheme
        {
            get { return useWindowsXPTheme; }
            set { useWindowsXPTheme = value; }
        }
    }

    /// <summary>The settings of an editor, changed between BeginInit and EndInit by designers.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        private bool autoHeight = true;

        /// <summary>Gets or sets a value indicating whether the editor's height follows its font.</summary>
        public bool AutoHeight
        {
            get { return autoHeight; }
            set { autoHeight = value; }
        }

        /// <summary>Starts a batch of changes.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends a batch of changes.</summary>
        public void EndInit()
        {
        }
    }

    /// <summary>The settings of a <see cref="TextEdit"/>.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox owner;
        private readonly AppearanceObject appearance;
        private bool validateOnEnterKey;

        internal RepositoryItemTextEdit(TextBox owner)
        {
            this.owner = owner;
            appearance = new AppearanceObject(AlignmentChanged);
        }

        /// <summary>Gets the appearance of the editor.</summary>
        public AppearanceObject Appearance
        {
            get { return appearance; }
        }

        /// <summary>Gets or sets a value indicating whether Enter validates the editor.</summary>
        public bool ValidateOnEnterKey
        {
            get { return validateOnEnterKey; }
            set { validateOnEnterKey = value; }
        }

        private void AlignmentChanged(object sender, EventArgs e)
        {
            switch (appearance.TextOptions.HAlignment)
            {
                case HorzAlignment.Far:
                    owner.TextAlign = HorizontalAlignment.Right;
                    break;
                case HorzAlignment.Center:
                    owner.TextAlign = HorizontalAlignment.Center;
                    break;
                default:
                    owner.TextAlign = HorizontalAlignment.Left;
                    break;
            }
        }
    }

    /// <summary>A text editor.</summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        /// <summary>Initializes a new instance of the <see cref="TextEdit"/> class.</summary>
        public TextEdit()
        {
            properties = new RepositoryItemTextEdit(this);
        }

        /// <summary>Gets the settings of the editor.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }

        /// <summary>Lets Enter reach the editor when it validates on Enter.</summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Return && Properties.ValidateOnEnterKey)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>Validates the editor when Enter is pressed and ValidateOnEnterKey is set.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return && Properties.ValidateOnEnterKey)
            {
                CancelEventArgs validating = new CancelEventArgs();
                OnValidating(validating);
                if (!validating.Cancel)
                {
                    OnValidated(EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>The settings of a <see cref="ComboBoxEdit"/>.</summary>
    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox owner;
        private readonly EditorButtonCollection buttons = new EditorButtonCollection();
        private TextEditStyles textEditStyle;

        internal RepositoryItemComboBox(ComboBox owner)
        {
            this.owner = owner;
        }

        /// <summary>Gets the items of the list.</summary>
        public ComboBox.ObjectCollection Items
        {
            get { return owner.Items; }
        }

        /// <summary>Gets the buttons of the editor.</summary>
        public EditorButtonCollection Buttons
        {
            get { return buttons; }
        }

        /// <summary>Gets or sets how the text box may be used; DisableTextEditor makes a drop-down list.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                owner.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            }
        }
    }

    /// <summary>A combo box editor.</summary>
    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;

        /// <summary>Initializes a new instance of the <see cref="ComboBoxEdit"/> class.</summary>
        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(this);
        }

        /// <summary>Gets the settings of the editor.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemComboBox Properties
        {
            get { return properties; }
        }
    }

    /// <summary>The settings of a <see cref="CheckEdit"/>.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox owner;

        internal RepositoryItemCheckEdit(CheckBox owner)
        {
            this.owner = owner;
        }

        /// <summary>Gets or sets the text beside the check box.</summary>
        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        /// <summary>Gets or sets a value indicating whether the width follows the caption.</summary>
        public bool AutoWidth
        {
            get { return owner.AutoSize; }
            set { owner.AutoSize = value; }
        }
    }

    /// <summary>A check box editor.</summary>
    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        /// <summary>Initializes a new instance of the <see cref="CheckEdit"/> class.</summary>
        public CheckEdit()
        {
            properties = new RepositoryItemCheckEdit(this);
        }

        /// <summary>Gets the settings of the editor.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties
        {
            get { return properties; }
        }

        /// <summary>Gets or sets the edited value: whether the box is checked.</summary>
        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value, System.Globalization.CultureInfo.InvariantCulture); }
        }
    }

    /// <summary>A progress bar editor.</summary>
    public class ProgressBarControl : ProgressBar
    {
        private readonly RepositoryItem properties = new RepositoryItem();

        /// <summary>Gets the settings of the editor.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties
        {
            get { return properties; }
        }

        /// <summary>Gets or sets the edited value: the position, kept within Minimum and Maximum.</summary>
        public object EditValue
        {
            get { return Value; }
            set
            {
                int position = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
                Value = System.Math.Max(Minimum, System.Math.Min(Maximum, position));
            }
        }
    }

    /// <summary>A list box editor.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();

        /// <summary>Gets the look and feel settings.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel
        {
            get { return lookAndFeel; }
        }

        /// <summary>Starts a batch of changes.</summary>
        public void BeginInit()
        {
            BeginUpdate();
        }

        /// <summary>Ends a batch of changes.</summary>
        public void EndInit()
        {
            EndUpdate();
        }
    }
}
