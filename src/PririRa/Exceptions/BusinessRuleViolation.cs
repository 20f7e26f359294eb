using System;
using System.Linq;

namespace PririRa.Exceptions
{
    /// <summary>
    /// This exception is the base class for all exceptions that would be triggered due to a 
    /// violation of business rules within the application. 
    /// E.g. When a unique constraint on names is violated then this shall trigger an exception
    /// derived from this base class.
    /// </summary>
    public class BusinessRuleViolation : PyroSmartException
    {
        /// <summary>
        /// A handler for this type catches every rule violation, such as
        /// UniqueConstraintViolationException. File and state errors pass through to other
        /// handlers.
        /// </summary>
        public BusinessRuleViolation() {}

        public BusinessRuleViolation(String message) : base(message) {}

        public BusinessRuleViolation(String message, Exception inner) : base(message, inner) {}
    }
}
