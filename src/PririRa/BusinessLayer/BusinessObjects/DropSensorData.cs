using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.BusinessObjects
{
	/// <summary>
	/// Immutable record of a single drop sensor reading; every value is set once by the
	/// constructor.
	/// </summary>
	internal class DropSensorData : IDropSensorData
	{
		public DropSensorData(long moment, string substance, int number, DropQualityST quality)
		{
		    Moment = moment;
			Substance = substance;
			DispensationNumber = number;
			// The DropQualityST argument is stored in a DropQuality property; both enums list Good,
			// Suspect and Bad in the same order, so the value converts as it is.
			Quality = (DropQuality)quality;
		}
		
		#region IDropSensorData Members

		public DropQuality Quality
		{
			get;
            private set;
		}

		public string Substance
		{
            get;
            private set;
		}

		public long Moment 
		{
            get;
            private set;
		}

		public int DispensationNumber 
		{
            get;
            private set;
		}
		#endregion

	}
}
