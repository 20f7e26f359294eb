using System.Collections.Generic;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// Represents an error that was discovered durin a constraint test
    /// </summary>
    public class ConstraintError : ConstraintResult
    {
        /// <summary>
        /// Initializes a new instance of the ConstraintError class
        /// </summary>
        public ConstraintError()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConstraintError class
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <param name="errors"></param>
        public ConstraintError(string errorMessage, List<SequenceArea> errors)
            : base(errorMessage, errors)
        {
        }
    }
}
