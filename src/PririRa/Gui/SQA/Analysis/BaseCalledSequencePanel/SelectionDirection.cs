/*
 * Names two selection directions, Right and Left, with fixed values.
 */
namespace PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel
{
	public enum SelectionDirection
	{
		/// <summary>
		/// Being zero, Right is the value of default(SelectionDirection).
		/// </summary>
		Right = 0,
		Left = 1
	}
}
