using System.Windows.Forms;

namespace PririRa.Gui
{
    /// <summary>
    /// The folder picker of the program (add folder shortcut, target folder of a conversion).
    /// </summary>
    public class PyroSmartFolderBrowserDialog
    {
        private readonly FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

        public string SelectedPath
        {
            get { return folderBrowserDialog.SelectedPath; }
            set { folderBrowserDialog.SelectedPath = value; }
        }

        public DialogResult ShowDialog()
        {
            return folderBrowserDialog.ShowDialog();
        }
    }
}
