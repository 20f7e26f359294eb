/*
 * Message box buttons as powers of two, so several can combine with bitwise OR.
 */
using System;

namespace PririRa.Gui.Utils
{
	[Flags]
	public enum PyroSmartMessageBoxButtons : int
	{
		OK = 1,
		OkToAll = 2,
		Yes = 4,
		YesToAll = 8,
		No = 16,
		NoToAll = 32,
		Cancel = 64
	}
}
