using System;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.IO;

namespace GaldeLia.Controls
{
    /// <summary>
    /// A text edit class representing a text edit that reports invalid
    /// file name characters.
    /// </summary>
    public class FileNameTextEdit : DevExpress.XtraEditors.TextEdit
    {
        /// <summary>
        /// Triggered when an invalid character is found in the text box.
        /// </summary>
        public event EventHandler<InvalidCharacterFoundEventArgs> InvalidCharacterFound;

        /// <summary>
        /// Constructor for the FileNameTextEdit.
        /// </summary>
        public FileNameTextEdit()
        {
            Properties.ValidateOnEnterKey = true;
        }

        /// <summary>
        /// OnValidating method overridden to search to make sure no character in the text
        /// is an invalid file name character.
        /// </summary>
        /// <param name="e">Cancel event arguments.</param>
        protected override void OnValidating(CancelEventArgs e)
        {
            // Validation is never cancelled here. An invalid name is only reported through the
            // event, and only the first invalid character found is reported.
            base.OnValidating(e);

            // Go through the invalid file name characters and match them up with
            // all of the characters in the text.
            int j;
            // The invalid characters come from the running platform's file name rules. Path
            // separators are included, so a path is flagged as well as a bad name.
            char[] invalidCharacters = Path.GetInvalidFileNameChars();
            for (j = 0; j < Text.Length; j++)
            {
                for (int i = 0; i < invalidCharacters.Length; i++)
                {
                    if (invalidCharacters[i] == Text[j])
                    {
                        OnInvalidCharacterFound(invalidCharacters[i]);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Method fires the event when an invalid character is found in the FileNameTextEdit.
        /// </summary>
        /// <param name="invalidCharacter">Invalid character found.</param>
        protected virtual void OnInvalidCharacterFound(char invalidCharacter)
        {
            if (InvalidCharacterFound != null)
            {
                InvalidCharacterFound(this, new InvalidCharacterFoundEventArgs(invalidCharacter));
            }
        }
    }
}
