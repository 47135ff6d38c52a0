// Stand-in for Actipro's SyntaxEditor, which no registry here serves: a multi-line text control
// whose selected view finds, replaces, replaces all and marks all on its own text, with the members
// GaldeLia's Find/Replace and Go To dialogs call.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
    /// <summary>How the find text is read.</summary>
    public enum FindReplaceSearchType
    {
        /// <summary>The text is searched for as it is.</summary>
        Normal,
        /// <summary>* (any run), ? (any character), # (any digit), [set], [!set] and \ (escape).</summary>
        Wildcard
    }

    /// <summary>What to find and how.</summary>
    public class FindReplaceOptions
    {
        private string findText = String.Empty;
        private string replaceText = String.Empty;
        private bool matchCase;
        private bool matchWholeWord;
        private bool searchUp;
        private bool searchHiddenText;
        private bool searchInSelection;
        private FindReplaceSearchType searchType;

        /// <summary>Gets or sets the text to find.</summary>
        public string FindText
        {
            get { return findText; }
            set { findText = value ?? String.Empty; }
        }

        /// <summary>Gets or sets the text that replaces a match.</summary>
        public string ReplaceText
        {
            get { return replaceText; }
            set { replaceText = value ?? String.Empty; }
        }

        /// <summary>Gets or sets a value indicating whether case must match.</summary>
        public bool MatchCase
        {
            get { return matchCase; }
            set { matchCase = value; }
        }

        /// <summary>Gets or sets a value indicating whether only whole words match.</summary>
        public bool MatchWholeWord
        {
            get { return matchWholeWord; }
            set { matchWholeWord = value; }
        }

        /// <summary>Gets or sets a value indicating whether the search runs towards the start.</summary>
        public bool SearchUp
        {
            get { return searchUp; }
            set { searchUp = value; }
        }

        /// <summary>Gets or sets a value indicating whether hidden text is searched (this editor hides none).</summary>
        public bool SearchHiddenText
        {
            get { return searchHiddenText; }
            set { searchHiddenText = value; }
        }

        /// <summary>Gets or sets a value indicating whether only the selection is searched.</summary>
        public bool SearchInSelection
        {
            get { return searchInSelection; }
            set { searchInSelection = value; }
        }

        /// <summary>Gets or sets how the find text is read.</summary>
        public FindReplaceSearchType SearchType
        {
            get { return searchType; }
            set { searchType = value; }
        }
    }

    /// <summary>The outcome of a find or replace.</summary>
    public class FindReplaceResultSet
    {
        private readonly int count;
        private readonly bool pastSearchStartOffset;
        private readonly bool pastDocumentEnd;
        private readonly bool replaceOccurred;

        internal FindReplaceResultSet(int count, bool pastSearchStartOffset, bool pastDocumentEnd, bool replaceOccurred)
        {
            this.count = count;
            this.pastSearchStartOffset = pastSearchStartOffset;
            this.pastDocumentEnd = pastDocumentEnd;
            this.replaceOccurred = replaceOccurred;
        }

        /// <summary>Gets the number of matches found, replaced or marked.</summary>
        public int Count
        {
            get { return count; }
        }

        /// <summary>Gets a value indicating whether the search came round past where it started.</summary>
        public bool PastSearchStartOffset
        {
            get { return pastSearchStartOffset; }
        }

        /// <summary>Gets a value indicating whether the search ran past the end (or start) of the text.</summary>
        public bool PastDocumentEnd
        {
            get { return pastDocumentEnd; }
        }

        /// <summary>Gets a value indicating whether a replace took place.</summary>
        public bool ReplaceOccurred
        {
            get { return replaceOccurred; }
        }
    }

    /// <summary>A run of text given by its offset and length.</summary>
    public struct TextRange
    {
        private readonly int startOffset;
        private readonly int length;

        /// <summary>Initializes a new instance of the <see cref="TextRange"/> struct.</summary>
        public TextRange(int startOffset, int length)
        {
            this.startOffset = startOffset;
            this.length = length;
        }

        /// <summary>Gets the offset of the first character.</summary>
        public int StartOffset
        {
            get { return startOffset; }
        }

        /// <summary>Gets the number of characters.</summary>
        public int Length
        {
            get { return length; }
        }
    }

    /// <summary>The lines of a document.</summary>
    public class DocumentLineCollection
    {
        private readonly SyntaxEditor editor;

        internal DocumentLineCollection(SyntaxEditor editor)
        {
            this.editor = editor;
        }

        /// <summary>Gets the number of lines.</summary>
        public int Count
        {
            get { return IndexOf(editor.Text.Length) + 1; }
        }

        /// <summary>Gets the index of the line that holds the offset.</summary>
        public int IndexOf(int offset)
        {
            string text = editor.Text;
            int line = 0;
            for (int index = 0; index < offset && index < text.Length; index++)
            {
                if (text[index] == '\n')
                {
                    line++;
                }
            }
            return line;
        }

        internal int StartOffset(int lineIndex)
        {
            string text = editor.Text;
            int offset = 0;
            for (int line = 0; line < lineIndex; line++)
            {
                int next = text.IndexOf('\n', offset);
                if (next < 0)
                {
                    break;
                }
                offset = next + 1;
            }
            return offset;
        }
    }

    /// <summary>The text of an editor.</summary>
    public class Document
    {
        private readonly DocumentLineCollection lines;
        private readonly List<TextRange> markedRanges = new List<TextRange>();

        internal Document(SyntaxEditor editor)
        {
            lines = new DocumentLineCollection(editor);
        }

        /// <summary>Gets the lines.</summary>
        public DocumentLineCollection Lines
        {
            get { return lines; }
        }

        /// <summary>Gets the runs that the last Mark All marked (cleared when the text changes).</summary>
        public ReadOnlyCollection<TextRange> MarkedRanges
        {
            get { return markedRanges.AsReadOnly(); }
        }

        internal List<TextRange> Marks
        {
            get { return markedRanges; }
        }
    }

    /// <summary>The caret of an editor.</summary>
    public class Caret
    {
        private readonly SyntaxEditor editor;

        internal Caret(SyntaxEditor editor)
        {
            this.editor = editor;
        }

        /// <summary>Gets or sets the offset of the caret (the end of the selection).</summary>
        public int Offset
        {
            get { return editor.SelectionStart + editor.SelectionLength; }
            set { editor.Select(value, 0); }
        }
    }

    /// <summary>Finds, replaces and marks text in a view.</summary>
    public class FindReplace
    {
        private readonly SyntaxEditor editor;
        private string lastFindText;
        private int lastMatchStart = -1;
        private int lastMatchLength;
        private int searchStartOffset;
        private bool wrappedSinceStart;
        private int rangeStart;
        private int rangeEnd;

        internal FindReplace(SyntaxEditor editor)
        {
            this.editor = editor;
        }

        /// <summary>Finds the next match from the caret and selects it, going round the text once.</summary>
        public FindReplaceResultSet Find(FindReplaceOptions options)
        {
            bool continuing = IsContinuing(options);
            if (!continuing)
            {
                StartSearch(options);
            }
            return FindNext(options, false);
        }

        /// <summary>Replaces the selection when it is a match, then finds the next match.</summary>
        public FindReplaceResultSet Replace(FindReplaceOptions options)
        {
            if (!IsContinuing(options))
            {
                StartSearch(options);
            }

            bool replaced = false;
            foreach (Match match in Matches(options))
            {
                if (match.Index == editor.SelectionStart && match.Length == editor.SelectionLength)
                {
                    int start = editor.SelectionStart;
                    int delta = options.ReplaceText.Length - match.Length;
                    editor.SelectedText = options.ReplaceText;
                    editor.Select(options.SearchUp ? start : start + options.ReplaceText.Length, 0);
                    rangeEnd += delta;
                    if (searchStartOffset > start)
                    {
                        searchStartOffset += delta;
                    }
                    lastMatchStart = editor.SelectionStart;
                    lastMatchLength = 0;
                    replaced = true;
                    break;
                }
            }
            return FindNext(options, replaced);
        }

        /// <summary>Replaces every match in the text, or in the selection.</summary>
        public FindReplaceResultSet ReplaceAll(FindReplaceOptions options)
        {
            StartSearch(options);
            List<Match> matches = Matches(options);
            if (matches.Count > 0)
            {
                string text = editor.Text;
                StringBuilder builder = new StringBuilder(text.Substring(0, matches[0].Index));
                for (int index = 0; index < matches.Count; index++)
                {
                    int next = index + 1 < matches.Count ? matches[index + 1].Index : text.Length;
                    int end = matches[index].Index + matches[index].Length;
                    builder.Append(options.ReplaceText).Append(text, end, next - end);
                }
                Match last = matches[matches.Count - 1];
                int caret = last.Index + (options.ReplaceText.Length - last.Length) * (matches.Count - 1) + options.ReplaceText.Length;
                editor.Text = builder.ToString();
                editor.Select(caret, 0);
            }
            lastMatchStart = -1;
            return new FindReplaceResultSet(matches.Count, false, false, matches.Count > 0);
        }

        /// <summary>Marks every match in the text, or in the selection.</summary>
        public FindReplaceResultSet MarkAll(FindReplaceOptions options)
        {
            StartSearch(options);
            List<Match> matches = Matches(options);
            List<TextRange> marks = editor.Document.Marks;
            marks.Clear();
            foreach (Match match in matches)
            {
                marks.Add(new TextRange(match.Index, match.Length));
            }
            editor.Invalidate();
            return new FindReplaceResultSet(matches.Count, false, false, false);
        }

        private bool IsContinuing(FindReplaceOptions options)
        {
            return options.FindText == lastFindText && lastMatchStart == editor.SelectionStart &&
                lastMatchLength == editor.SelectionLength;
        }

        private void StartSearch(FindReplaceOptions options)
        {
            lastFindText = options.FindText;
            lastMatchStart = -1;
            if (options.SearchInSelection && editor.SelectionLength > 0)
            {
                rangeStart = editor.SelectionStart;
                rangeEnd = editor.SelectionStart + editor.SelectionLength;
                editor.Select(options.SearchUp ? rangeEnd : rangeStart, 0);
            }
            else
            {
                rangeStart = 0;
                rangeEnd = editor.Text.Length;
            }
            searchStartOffset = options.SearchUp ? editor.SelectionStart : editor.SelectionStart + editor.SelectionLength;
            wrappedSinceStart = false;
        }

        private FindReplaceResultSet FindNext(FindReplaceOptions options, bool replaced)
        {
            List<Match> matches = Matches(options);
            if (matches.Count == 0)
            {
                lastMatchStart = -1;
                return new FindReplaceResultSet(0, false, true, replaced);
            }

            bool wrapped = false;
            Match found = null;
            if (options.SearchUp)
            {
                int from = editor.SelectionStart;
                for (int index = matches.Count - 1; index >= 0 && found == null; index--)
                {
                    if (matches[index].Index + matches[index].Length <= from)
                    {
                        found = matches[index];
                    }
                }
                if (found == null)
                {
                    wrapped = true;
                    found = matches[matches.Count - 1];
                }
            }
            else
            {
                int from = editor.SelectionStart + editor.SelectionLength;
                foreach (Match match in matches)
                {
                    if (match.Index >= from)
                    {
                        found = match;
                        break;
                    }
                }
                if (found == null)
                {
                    wrapped = true;
                    found = matches[0];
                }
            }

            // The search is past its start once it has gone round the end of the text and reaches
            // the offset where it began, or goes round a second time.
            bool beyondStart = options.SearchUp
                ? found.Index + found.Length <= searchStartOffset
                : found.Index >= searchStartOffset;
            bool pastStart = (wrappedSinceStart && wrapped) || ((wrappedSinceStart || wrapped) && beyondStart);
            wrappedSinceStart |= wrapped;

            editor.Select(found.Index, found.Length);
            editor.ScrollToCaret();
            lastMatchStart = found.Index;
            lastMatchLength = found.Length;
            if (pastStart)
            {
                // The search has come round: the next one starts afresh from here.
                searchStartOffset = options.SearchUp ? found.Index : found.Index + found.Length;
                wrappedSinceStart = false;
            }
            return new FindReplaceResultSet(1, pastStart, wrapped, replaced);
        }

        private List<Match> Matches(FindReplaceOptions options)
        {
            List<Match> matches = new List<Match>();
            if (options.FindText.Length == 0)
            {
                return matches;
            }

            string pattern = options.SearchType == FindReplaceSearchType.Wildcard
                ? WildcardPattern(options.FindText)
                : Regex.Escape(options.FindText);
            if (options.MatchWholeWord)
            {
                pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";
            }
            RegexOptions regexOptions = options.MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase;
            Regex regex = new Regex(pattern, regexOptions | RegexOptions.CultureInvariant);

            string text = editor.Text;
            int end = System.Math.Min(rangeEnd, text.Length);
            int start = System.Math.Min(rangeStart, end);
            for (Match match = regex.Match(text, start, end - start); match.Success; match = match.NextMatch())
            {
                if (match.Length > 0)
                {
                    matches.Add(match);
                }
            }
            return matches;
        }

        private static string WildcardPattern(string wildcards)
        {
            StringBuilder pattern = new StringBuilder();
            for (int index = 0; index < wildcards.Length; index++)
            {
                char character = wildcards[index];
                switch (character)
                {
                    case '*':
                        pattern.Append(@"[^\r\n]*");
                        break;
                    case '?':
                        pattern.Append(@"[^\r\n]");
                        break;
                    case '#':
                        pattern.Append("[0-9]");
                        break;
                    case '\\':
                        if (index + 1 < wildcards.Length)
                        {
                            index++;
                        }
                        pattern.Append(Regex.Escape(wildcards[index].ToString()));
                        break;
                    case '[':
                        int close = wildcards.IndexOf(']', index + 1);
                        if (close < 0)
                        {
                            pattern.Append(@"\[");
                            break;
                        }
                        string set = wildcards.Substring(index + 1, close - index - 1);
                        bool negated = set.StartsWith("!", StringComparison.Ordinal);
                        if (negated)
                        {
                            set = set.Substring(1);
                        }
                        pattern.Append(negated ? "[^" : "[");
                        foreach (char member in set)
                        {
                            pattern.Append(member == '-' ? "-" : Regex.Escape(member.ToString()).Replace("]", @"\]"));
                        }
                        pattern.Append(']');
                        index = close;
                        break;
                    default:
                        pattern.Append(Regex.Escape(character.ToString()));
                        break;
                }
            }
            return pattern.ToString();
        }
    }

    /// <summary>A view of an editor's document.</summary>
    public class EditorView
    {
        private readonly SyntaxEditor editor;
        private readonly FindReplace findReplace;

        internal EditorView(SyntaxEditor editor)
        {
            this.editor = editor;
            findReplace = new FindReplace(editor);
        }

        /// <summary>Gets the find and replace of the view.</summary>
        public FindReplace FindReplace
        {
            get { return findReplace; }
        }

        /// <summary>Gets the selected text.</summary>
        public string SelectedText
        {
            get { return editor.SelectedText; }
        }

        /// <summary>Moves the caret to the start of the line with the given index and shows it.</summary>
        public void GoToLine(int lineIndex)
        {
            editor.Select(editor.Document.Lines.StartOffset(lineIndex), 0);
            editor.ScrollToCaret();
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class SyntaxEditor : TextBox
    {
        private readonly Document document;
        private readonly Caret caret;
        private readonly EditorView selectedView;

        /// <summary>Initializes a new instance of the <see cref="SyntaxEditor"/> class.</summary>
        public SyntaxEditor()
        {
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = false;
            HideSelection = false;
            ScrollBars = ScrollBars.Both;
            Font = new Font(FontFamily.GenericMonospace, 10f);
            document = new Document(this);
            caret = new Caret(this);
            selectedView = new EditorView(this);
        }

        /// <summary>Gets the document.</summary>
        public Document Document
        {
            get { return document; }
        }

        /// <summary>Gets the caret.</summary>
        public Caret Caret
        {
            get { return caret; }
        }

        /// <summary>Gets the view that has the focus.</summary>
        public EditorView SelectedView
        {
            get { return selectedView; }
        }

        /// <summary>Drops the marks when the text changes.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            document.Marks.Clear();
            base.OnTextChanged(e);
        }
    }
}
