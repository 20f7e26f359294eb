/*
 * Wraps an OpenFileDialog so that each showing starts from the location kept in latestPath, which
 * is updated only when the user confirms with OK. After every ShowDialog the chosen name is copied
 * out and the dialog is reset.
 */
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.Utils.FileDialogs
{
    public class PyroSmartOpenFileDialog
    {
        private OpenFileDialog dlg = new OpenFileDialog();

        LatestVisitedPathAndFolder latestPath =
            new LatestVisitedPathAndFolder();

        string fileName;

        public PyroSmartOpenFileDialog()
        {
            dlg.RestoreDirectory = true;
        }

        public string Filter
        {
            get
            {
                return dlg.Filter;
            }
            set
            {
                dlg.Filter = value;
            }
        }

        public DialogResult ShowDialog()
        {
            dlg.InitialDirectory = latestPath.Path;

            DialogResult result =  dlg.ShowDialog();

            if(result == DialogResult.OK)
            {
                latestPath.Path = dlg.FileName;
            }

            // The name is copied before Reset clears it. Reset also clears Filter and Title, so
            // callers must set them again before each ShowDialog.
            fileName = dlg.FileName;
            dlg.Reset();
            // Reset sets RestoreDirectory back to false, so it is set again here.
            dlg.RestoreDirectory = true;

            return result;
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
        }

        public string Title
        {
            set
            {
                dlg.Title = value;
            }

            get
            {
                return dlg.Title;
            }
        }
    }
}
