/*
 * Represents one base of a called sequence with three flags: whether it is original, its display
 * index, and whether it is deleted. The Letter property reads these flags to choose what to show.
 * DeleteOriginalNucleotide and NotDeletedAnyMore flip only the deleted flag and then re-run
 * Invariant with the current state.
 */
namespace PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    internal class Nucleotide
    {
        // Fields

        protected bool OriginalFlag;
        protected int DisplayIndex;
        protected bool DeletedFlag;
        protected string LetterText;
        
        // Constructors
        
        public Nucleotide(bool original, int dispIndex , bool deleted, string letter)
        {
            Invariant(original, dispIndex , deleted, letter);
            OriginalFlag = original;
            DisplayIndex = dispIndex;
            DeletedFlag = deleted;
            LetterText = letter;
        }
        
        // Invariants

        private void Invariant(bool orginal, int dispIndex , bool deleted, string letter)
        {
        }

        
        // Methods
        
        public bool ReadOriginal()
        {
            return OriginalFlag;
        }

        public int ReadDisplayIndex()
        {
            return DisplayIndex;
        }

        public bool ReadDeleted()
        {
            return DeletedFlag;
        }

        public void DeleteOriginalNucleotide()
        {
            // The stored letter text is kept, so NotDeletedAnyMore later brings back the same
            // letter.
            DeletedFlag = true;
            Invariant(ReadOriginal(), ReadDisplayIndex(), ReadDeleted(), LetterText);
        }

        public void NotDeletedAnyMore()
        {
            DeletedFlag = false;
            Invariant(ReadOriginal(), ReadDisplayIndex(), ReadDeleted(), LetterText);
            
        }
        
        // Properties

        public virtual string Letter
        {
            get
            {
                // Deletion is checked first, so a deleted nucleotide shows "#" even when it is not
                // original.
                if (ReadDeleted())
                {
                    return "#";
                }
                else if (ReadOriginal() == false)
                {
                    // For example, "A" stored on a non-original nucleotide that is not deleted
                    // displays as "a"; a null letter would throw here.
                    return LetterText.ToLower();
                }
                else
                {
                    return LetterText;
                }
            }
        }
    }
}
