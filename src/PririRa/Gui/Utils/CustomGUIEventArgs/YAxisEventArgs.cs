/*
 * Event data carrying a y-axis range as two mutable floats, a maximum and a minimum, which the
 * public constructor sets together and the properties can later read or overwrite; nothing checks
 * that the minimum is below the maximum.
 */
using System;

namespace PririRa.Gui.Utils.CustomGUIEventArgs
{
	/// <summary>
	/// Summary description for YAxisEventArgs.
	/// </summary>
	public class YAxisEventArgs : EventArgs
	{
		#region Variables

		private float _yAxisMaxValue;
		private float _yAxisMinValue;

		#endregion

		#region Construction/Destruction
		/// <summary>
		/// Arguments are stored as given, maximum first, so a caller who swaps them gets an
		/// inverted range without any error.
		/// </summary>
		public YAxisEventArgs( float yAxisMaxValue, float yAxisMinValue ) : base()
		{
			_yAxisMaxValue = yAxisMaxValue;
			_yAxisMinValue = yAxisMinValue;
		}

		private YAxisEventArgs() : base()
		{
			_yAxisMaxValue = 0;
		}

		#endregion
        #region Property Accessors
		public float YAxisMaxValue
		{
			set
			{
				_yAxisMaxValue = value;
			}
			get
			{
				return _yAxisMaxValue;
			}
		}

        public float YAxisMinValue
        {
            set
            {
                _yAxisMinValue = value;
            }
            get
            {
                return _yAxisMinValue;
            }
        }

		#endregion
	}
}
