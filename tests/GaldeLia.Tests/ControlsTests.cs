/*
 * Exercises three GaldeLia controls inside a shown form: the file-name box raises
 * InvalidCharacterFound on validation or Enter, the button swallows Space, and LocalizeEnum maps
 * enum values to text through a ResourceManager and back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using GaldeLia.Controls;
using Xunit;

namespace GaldeLiaTests
{
    /// <summary>FileNameTextEdit, SimpleButton and LocalizeEnum.</summary>
    public class ControlsTests
    {
        [Fact]
        public void FileNameTextEditReportsTheFirstInvalidCharacterOnValidation()
        {
            using (Form form = new Form())
            {
                FileNameTextEdit edit = new FileNameTextEdit();
                form.Controls.Add(edit);
                Ui.Show(form);
                List<char> found = new List<char>();
                // Each reported character is collected, so the test can check both that a valid
                // name raises nothing and how many characters a bad name reports.
                edit.InvalidCharacterFound += (sender, e) => found.Add(e.InvalidCharacter);

                edit.Text = "Mill 1";
                Ui.Validate(edit);
                Assert.Empty(found);

                // The text holds both '/' and '\0', yet only '/' is expected, so a single check
                // reports just the first invalid character; here Enter, not validation, triggers
                // the check.
                edit.Text = "Mill/1\0";
                Ui.Press(edit, Keys.Return);
                Assert.Equal(new List<char> { '/' }, found);
            }
        }

        [Fact]
        public void SimpleButtonIgnoresSpaceAndStillActsOnOtherKeys()
        {
            using (Form form = new Form())
            {
                SimpleButton button = new SimpleButton();
                form.Controls.Add(button);
                Ui.Show(form);
                int clicks = 0;
                List<Keys> keys = new List<Keys>();
                button.Click += delegate { clicks++; };
                button.KeyDown += (sender, e) => keys.Add(e.KeyCode);

                Ui.Press(button, Keys.Space);
                Ui.Press(button, Keys.Return);

                // Neither press clicks the button, and KeyDown sees Return but never Space, so
                // Space is consumed before subscribers get it.
                Assert.Equal(0, clicks);
                Assert.Equal(new List<Keys> { Keys.Return }, keys);
            }
        }

        /// <summary>
        /// Only GetString is overridden, keyed by enum member name, so no resource file is needed;
        /// unknown names give null.
        /// </summary>
        private sealed class Descriptions : ResourceManager
        {
            public override string GetString(string name)
            {
                switch (name)
                {
                    case "Flood": return "Flood coolant";
                    case "Mist": return "Mist coolant";
                    default: return null;
                }
            }
        }

        [Fact]
        public void LocalizeEnumMapsAValueToItsDescriptionAndBack()
        {
            Descriptions descriptions = new Descriptions();

            Assert.Equal("Mist coolant", LocalizeEnum.GetDescription(GaldeLia.Enums.Coolant.Mist, descriptions));
            Assert.Equal(GaldeLia.Enums.Coolant.Flood, LocalizeEnum.GetEnum(typeof(GaldeLia.Enums.Coolant), "Flood coolant", descriptions));
            // A description that matches no member makes GetEnum return null rather than throw.
            Assert.Null(LocalizeEnum.GetEnum(typeof(GaldeLia.Enums.Coolant), "Air", descriptions));
        }
    }
}
