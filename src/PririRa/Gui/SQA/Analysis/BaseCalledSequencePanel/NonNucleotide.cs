#region Using Directives


#endregion

namespace PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    #region Non Nucleotide class

    /// <summary>
    /// Wrapper class for non nucleotide class (contains a letter, which is not nucleotide)
    /// </summary>
    internal class NonNucleotide : Nucleotide
    {
        /// <summary>
        /// letter shown when the nucleotide is deleted
        /// </summary>
        private readonly string deletedLetter;

        /// <summary>
        /// Wild type nucleotide name
        /// </summary>
        private string originalLetter;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="dispIndex">dispensation index</param>
        /// <param name="letter">letter</param>
        /// <param name="originalLetter">wild type nucleotide letter</param>
        /// <param name="deletedLetter">letter shown when deleted</param>
        public NonNucleotide(int dispIndex, string letter, string originalLetter, string deletedLetter = "")
            : base(true, dispIndex, false, letter)
        {
            // The deleted letter defaults to an empty string, so a deleted entry then shows
            // nothing.
            this.deletedLetter = deletedLetter;
            SetOriginalLetter(originalLetter);
        }

        /// <summary>
        /// Wild type nucleotide accessor
        /// </summary>
        public string GetOriginalLetter()
        {
            return originalLetter;
        }

        /// <summary>
        /// Wild type nucleotide setter
        /// </summary>
        /// <param name="value">wild type nucleotide letter</param>
        public void SetOriginalLetter(string value)
        {
            originalLetter = value;
        }

        /// <summary>
        /// Displayed letter name
        /// </summary>
        public override string Letter
        {
            get
            {
                // Deletion takes precedence over the original and edited states.
                if (ReadDeleted())
                    return deletedLetter;
                // The letter is shown in original case when ReadOriginal holds and in lower case
                // otherwise, so an edited letter stands apart in the display.
                return ReadOriginal() ? LetterText : LetterText.ToLower();
            }
        }
    }
    #endregion
}
