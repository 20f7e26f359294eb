namespace Sellezo.PyroSmart.Utils
{
	/// <summary>
	/// This class defines the different types of instrument of the system.
	/// </summary>
	public class Instrument
	{
		#region Public Enums

		// The instrument is PyroMark MD it is a "2"
		// The instrument is a PyroMark ID it is a "1"

		/// <summary>
		/// Different types of PyroMark system
		/// </summary>
		public enum SystemType : int
		{
			/// <summary>
			/// Numeric values are fixed explicitly, so reordering members does not change stored or
			/// exchanged values.
			/// </summary>
			Unknown = 0,
			ID = 1,
			MD = 2,
            Pyret = 3
		}
		#endregion Public Enums
	}
}
