namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// This class holds information about an error of a sequence.
    /// More specific it holds the sequence positions of the area containing
    /// the error and an error message. This class is used to aggregate
    /// errors 
    /// found in a sequence, be it of an Assay, Location or ReferencePeak (#SNP).
    /// </summary>
    public class SequenceError
    {
        /// <summary>
        /// Initializes a new instance of the SequenceError class.
        /// </summary>
        /// <param name="message">The error message of this error.</param>
        /// <param name="sequenceArea">The sequence area of this error.</param>
        public SequenceError(SequenceArea sequenceArea) : this(string.Empty, sequenceArea)
        {
        }

        public SequenceError(string message, SequenceArea sequenceArea)
        {
            // Neither argument is checked, so both may be null.
            Message = message;
            SequenceArea = sequenceArea;
        }

        /// <summary>
        /// Gets or sets the sequence area the message at the corresponding index belongs to
        /// </summary>
        public SequenceArea SequenceArea { get; set; }

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        public string Message { get; set; }
    }
}
