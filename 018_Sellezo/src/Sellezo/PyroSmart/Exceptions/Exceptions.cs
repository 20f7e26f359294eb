/*
 * Declares two exception types that derive from PyroSmartAnalysisException, so a handler catching
 * that base type also receives either one. Each passes every constructor straight to the base
 * without adding state.
 */
using System;
using System.Runtime.Serialization;

namespace Sellezo.PyroSmart.Exceptions
{
    public class QualityException : PyroSmartAnalysisException
    {
         public QualityException() { }
         public QualityException( string message ) : base( message ) { }
         public QualityException( string message , Exception inner ) : base( message , inner ) { }
         /// <summary>
         /// The protected overload lets the runtime rebuild the exception from SerializationInfo
         /// during deserialization.
         /// </summary>
         protected QualityException( SerializationInfo info , StreamingContext context ) : base( info , context ) { }
    }
    
    public class DispensationOrderException : PyroSmartAnalysisException
    {
         public DispensationOrderException() { }
         public DispensationOrderException(string message) : base(message) { }
         public DispensationOrderException(string message, Exception inner) : base(message, inner) { }
         /// <summary>
         /// Same deserialization overload as above, forwarding SerializationInfo and
         /// StreamingContext unchanged.
         /// </summary>
         protected DispensationOrderException(SerializationInfo info,
             StreamingContext context) : base(info, context) { }
    }
}
