/*
 * Reports progress through Begin, range, text and position updates, and End, and exposes an
 * IsAborting flag.
 */
namespace PririRa.Gui.Utils
{
	public interface IProgressCallback
	{
		bool IsAborting { get; }

		void Begin(int minimum, int maximum);

		void Begin();

		void SetRange(int minimum, int maximum);

		void SetText(string text);

		void StepTo(int val);

		void Increment(int val);

		void End();
	}
}
