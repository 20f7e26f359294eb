using System;

namespace Sellezo.PyroSmart.Gui.Utils
{
	/// <summary>
	/// Interface definition for progress callback
	/// </summary>
	public interface IProgressCallback
	{
		//begin and set range with a minimum and a maximum
		void Begin(int minimum, int maximum);
		//begin with only the progress bar
		void Begin();
        /// <summary>
        /// Sets the minimum and maximum on their own, separate from the Begin overload that also
        /// takes them.
        /// </summary>
        void SetRange(int minimum, int maximum);
		//set text to a string
		void SetText(String text);
		//step to a set value
		void StepTo(int val);
		//increment by a value
		void Increment(int val);
		//abort boolean
		bool IsAborting { get; }
		//end
		void End();
	}
}
