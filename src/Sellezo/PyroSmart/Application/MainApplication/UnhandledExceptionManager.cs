/*
 * Sends exceptions that no other code catches to HandledExceptionManager.HandleException, with the
 * product name and an error icon. AddHandler subscribes both events each time it is called, so
 * call it once at start-up.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using PririRa.Exceptions;
using PririRa.Utils;

namespace Sellezo.PyroSmart.MainApplication
{
    /// <summary>
    /// Catches the exceptions nothing else handles, on the UI thread and on the others, and shows them.
    /// </summary>
    public static class UnhandledExceptionManager
    {
        public static void AddHandler()
        {
            // ThreadException covers exceptions on the Windows Forms UI thread; the AppDomain
            // event covers those on other threads.
            System.Windows.Forms.Application.ThreadException += OnThreadException;
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
        }

        private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            HandledExceptionManager.HandleException(e.Exception.Message, ApplicationInfo.ProductName, e.Exception, MessageBoxIcon.Error);
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; in that case an empty message and a null
            // exception are passed on.
            Exception ex = e.ExceptionObject as Exception;
            HandledExceptionManager.HandleException(ex != null ? ex.Message : string.Empty, ApplicationInfo.ProductName, ex, MessageBoxIcon.Error);
        }
    }
}
