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
			// The DropQualityST argument is stored in a DropQuality property, so the assignment
			// relies on a conversion between those two types.
			Quality = quality;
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
