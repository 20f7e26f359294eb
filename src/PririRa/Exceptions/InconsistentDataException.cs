#region Using Directives

using System;
using System.Runtime.Serialization;

#endregion

namespace PririRa.Exceptions
{
	/// <summary>
	/// An InconsistentDataException is raised when the analysis can cleanly determine that the HealthCheck
	/// Data (i.e. Sequence, CT range, ...) does NOT fit the data obtained from a sequencing reaction.
	/// Example: When a HealthCheck contains a SNP C[T] and the corresponding analyzed positison is C,
	/// an InconsistentDataException will be raised.
	/// </summary>
	public class InconsistentDataException : AnalysisException
	{
		#region constructors and destructor
		/// <summary>
		/// Initializes a new instance of the <see cref="InconsistentDataException"/> class.
		/// </summary>
		public InconsistentDataException() : base()
		{ 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InconsistentDataException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		public InconsistentDataException(string message) : base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="InconsistentDataException"/> class.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="inner">The inner.</param>
		public InconsistentDataException(string message, Exception inner) : base(message, inner)
		{}

		/// <summary>
		/// Serialization constructor, needed so the exception can be deserialized.
		/// </summary>
		protected InconsistentDataException(SerializationInfo info, StreamingContext context) : base(info, context)
		{}
		#endregion 
	}
}
