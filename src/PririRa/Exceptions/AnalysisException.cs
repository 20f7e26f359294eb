#region Using Directives

using System;
using System.Runtime.Serialization;

#endregion

namespace PririRa.Exceptions
{
	/// <summary>
	/// Base type for failures raised during analysis; all its constructors pass straight through to
	/// PyroSmartException.
	/// </summary>
	public class AnalysisException : PyroSmartException
	{
		#region constructors and destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="AnalysisException"/> class.
		/// </summary>
		public AnalysisException() : base()
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AnalysisException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public AnalysisException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AnalysisException"/> class.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="inner">The exception that is the cause of the current exception. 
		/// If the innerException parameter is not a null reference, 
		/// the current exception is raised in a catch block that handles the inner exception.</param>
		public AnalysisException(string message, Exception inner)
			: base(message, inner)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AnalysisException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="messageId">The message id.</param>
		public AnalysisException(string message, int messageId) : base(message, messageId)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AnalysisException"/> class.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="messageId">The message id that explains the reason for the exception.</param>
		/// <param name="inner">The exception that is the cause of the current exception. 
		/// If the innerException parameter is not a null reference, 
		/// the current exception is raised in a catch block that handles the inner exception.</param>
		public AnalysisException(string message, int messageId, Exception inner)
			: base(message, messageId, inner)
		{
		}


		/// <summary>
		/// Serialization constructor, needed so the exception can be deserialized.
		/// </summary>
		protected AnalysisException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		#endregion 
	}
}
