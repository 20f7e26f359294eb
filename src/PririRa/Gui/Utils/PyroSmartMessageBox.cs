/*
 * Passes every call straight to MessageBox.Show with the same arguments and returns its result.
 * Overloads called without a caption put the product name in as the caption. Overloads with an
 * owner take it as their first argument, just as MessageBox does.
 */
using System.Windows.Forms;

namespace PririRa.Gui.Utils
{
    /// <summary>
    /// The program's message box: MessageBox.Show in the forms its callers use.
    /// </summary>
    public static class PyroSmartMessageBox
    {
        public static DialogResult Show(string text)
        {
            // Caption is the product name, not empty.
            return MessageBox.Show(text, ApplicationName);
        }

        public static DialogResult Show(string text, string caption)
        {
            return MessageBox.Show(text, caption);
        }

        /// <summary>
        /// The same as the caption overload below, but with the product name as caption.
        /// </summary>
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, ApplicationName, buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        /// <summary>
        /// The owner overloads make the box modal to that window.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text, ApplicationName);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }

        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The product name again stands in as the caption.
            return MessageBox.Show(owner, text, ApplicationName, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(owner, text, caption, buttons);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>
        /// Read anew on each call from PririRa.Utils.ApplicationInfo.ProductName.
        /// </summary>
        private static string ApplicationName
        {
            get { return PririRa.Utils.ApplicationInfo.ProductName; }
        }
    }
}
