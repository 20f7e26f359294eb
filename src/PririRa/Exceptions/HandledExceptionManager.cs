using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace PririRa.Exceptions
{
	/// <summary>
	/// Tells the user of an exception the program caught, and logs it.
	/// </summary>
	public static class HandledExceptionManager
	{
		public static void HandleException(string message, string caption, Exception ex)
		{
			HandleException(message, caption, ex, MessageBoxIcon.Error);
		}

		public static void HandleException(string caption, Exception ex, MessageBoxIcon icon)
		{
			HandleException(ex.Message, caption, ex, icon);
		}

		public static void HandleException(string message, string caption, Exception ex, MessageBoxIcon icon)
		{
			HandleException(message, caption, ex, icon, ErrorDialogButtons.Ok);
		}

		/// <summary>
		/// Logs the exception and shows the message with the exception's own message below it;
		/// the dialog has an OK button whatever the buttons asked for.
		/// </summary>
		public static void HandleException(string message, string caption, Exception ex, MessageBoxIcon icon, ErrorDialogButtons buttons)
		{
			SaveExceptionToEventLog(message, ex);
			string text = ex == null || ex.Message == message ? message : message + Environment.NewLine + Environment.NewLine + ex.Message;
			MessageBox.Show(text, caption, MessageBoxButtons.OK, icon);
		}

		/// <summary>Writes the message and the exception to the trace log.</summary>
		public static void SaveExceptionToEventLog(string message, Exception ex)
		{
			Trace.TraceError(message + Environment.NewLine + ex);
		}
	}
}
