using System;

namespace PririRa.Exceptions
{
    /// <summary>
    /// Thrown when a unique constraint is violated on entities.
    /// </summary>
    public class UniqueConstraintViolationException : BusinessRuleViolation
    {
        /// <summary>
        /// A BusinessRuleViolation handler also matches this type, so catch this type first when
        /// duplicates need their own handling.
        /// </summary>
        public UniqueConstraintViolationException() {}

        public UniqueConstraintViolationException(String message) : base(message) {}

        public UniqueConstraintViolationException(String message, Exception inner) : base(message, inner) {}
    }
}
