namespace PririRa.Utils.Instrument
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
            Pyret = 3,
			Q24 = 4,
			// Other names PririRa callers use for the same systems.
			None = Unknown, Id = ID, PyroMarkID = ID, PyroMark_ID = ID, PSQ96MA = ID, PyroMarkMD = MD, P4 = Pyret,
			PyroMarkQ24 = Q24, PyroMark_Q24 = Q24, PririRaQ24 = Q24, PowerPyroMark = Q24,
			// Systems only some callers name.
			CompactPyroMarkQ24 = 5, CompactPyroMark, Q48, Q_48, PyroMarkQ96, MP24, SQX, PSQ_HQ, PSQ_HS,
			HIS_24_System, HIS_96_System, SystemType_PSQ96, SystemType_PSQ96_24_48, Undefined,
			NotDefined, PyroMarkMD12or16Tube, PyroMarkIDHS, PyroMarkAID1
		}
		#endregion Public Enums
}
