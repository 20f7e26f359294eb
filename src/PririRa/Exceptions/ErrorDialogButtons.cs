namespace PririRa.Exceptions
{
	/// <summary>
	/// Each member names the whole set of buttons one error dialog shows, not a single button.
	/// </summary>
	public enum ErrorDialogButtons
	{
		Ok,
		SaveContinueQuit,
		SaveOk,
		// Further names PririRa callers use.
		None, OK, OK_only
	}
}
