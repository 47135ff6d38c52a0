/*
 * Groups alternative words with the one currently in effect; Words starts as an empty collection,
 * while CurrentWord is null until set and is never checked against Words.
 */
namespace GaldeLia.Modals
{
    using System.Collections.ObjectModel;

    public sealed class ModalWordGroup
    {
        private string currentWord;
        private Collection<string> words;

        public ModalWordGroup()
        {
            Words = new Collection<string>();
        }

        public Collection<string> Words
        {
            get { return words; }
            set { words = value; }
        }

        public string CurrentWord
        {
            get { return currentWord; }
            set { currentWord = value; }
        }
    }
}
