/*
 * Mutable set of modal-state collections passed to IMachineDefinition_1_0.Modals: word groups,
 * absolute dimensioned words and incremental dimensioned words. Unlike the other event arguments,
 * its properties have setters, so a handler can fill the collections it receives or replace them
 * outright.
 */
namespace GaldeLia.EventArgs
{
    using System;
    using System.Collections.ObjectModel;
    using GaldeLia.Modals;

    public sealed class ModalEventArgs : EventArgs
    {
        private Collection<ModalWordGroup> wordGroups;
        private Collection<ModalAbsoluteDimensionedWord> absoluteDimensionedWords;
        private Collection<ModalIncrementalDimensionedWord> incrementalDimensionedWords;

        /// <summary>
        /// Each collection starts empty rather than null, so a handler can add to it or iterate it
        /// without a null check unless a setter later assigns null.
        /// </summary>
        public ModalEventArgs()
        {
            WordGroups = new Collection<ModalWordGroup>();
            AbsoluteDimensionedWords = new Collection<ModalAbsoluteDimensionedWord>();
            IncrementalDimensionedWords = new Collection<ModalIncrementalDimensionedWord>();
        }

        public Collection<ModalWordGroup> WordGroups
        {
            get { return wordGroups; }
            set { wordGroups = value; }
        }

        public Collection<ModalAbsoluteDimensionedWord> AbsoluteDimensionedWords
        {
            get { return absoluteDimensionedWords; }
            set { absoluteDimensionedWords = value; }
        }

        public Collection<ModalIncrementalDimensionedWord> IncrementalDimensionedWords
        {
            get { return incrementalDimensionedWords; }
            set { incrementalDimensionedWords = value; }
        }
    }
}
