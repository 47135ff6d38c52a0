using System;

namespace GaldeLia.Controls
{
    /// <summary>
    /// Carries the invalid file-name character that a <see cref="FileNameTextEdit"/> found.
    /// </summary>
    public sealed class InvalidCharacterFoundEventArgs : EventArgs
    {
        private readonly char invalidCharacter;

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidCharacterFoundEventArgs"/> class.
        /// </summary>
        /// <param name="invalidCharacter">The invalid character found.</param>
        public InvalidCharacterFoundEventArgs(char invalidCharacter)
        {
            this.invalidCharacter = invalidCharacter;
        }

        /// <summary>
        /// Gets the invalid character found.
        /// </summary>
        public char InvalidCharacter
        {
            get { return invalidCharacter; }
        }
    }
}
