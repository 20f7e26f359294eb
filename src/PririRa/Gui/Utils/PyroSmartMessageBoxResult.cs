/*
 * Message box outcomes as plain sequential values, one per button plus None.
 */
namespace PririRa.Gui.Utils
{
	public enum PyroSmartMessageBoxResult
	{
		OK,
		OkToAll,
		Yes,
		YesToAll,
		No,
		NoToAll,
		Cancel,
		None
	}
}
