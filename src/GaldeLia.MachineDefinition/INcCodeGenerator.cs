namespace GaldeLia
{
    using GaldeLia.Enums;

    /// <summary>Interface for the NC code generator.</summary>
    public interface INcCodeGenerator
    {
        /// <summary>A string type.</summary>
        void NewString(string text);

        /// <summary>A gcode word with an optional modal.</summary>
        void NewWord(string word, Modal modal);

        /// <summary>A tuple with a dimension.</summary>
        void NewDimensionedWord(string address, string value, Modal modal);

        /// <summary>A dimension tuple that has already been written.</summary>
        void UpdateDimensionedWord(string address, string value);

        /// <summary>Starts a new line of code.</summary>
        void NewLine();

        /// <summary>Writes the internal line number.</summary>
        void LineNumber();

        /// <summary>Writes the internal line number with a prefix.</summary>
        void LineNumber(string prefix);

        /// <summary>Writes the internal line number with a prefix and format.</summary>
        void LineNumber(string prefix, string format);

        /// <summary>Increments the internal line number.</summary>
        void IncrementLineNumber();

        /// <summary>Generate the NC code.</summary>
        void GenerateCode();
    }
}
