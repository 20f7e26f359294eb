/*
 * Wraps a WinForms OpenFileDialog so each opening starts in a remembered folder. ShowDialog takes
 * the initial directory from a LatestVisitedPathAndFolder helper and saves the chosen file back to
 * it only when the user confirms. It then copies the file name aside and resets the dialog, so
 * Filter and Title must be set again before every ShowDialog call, and FileName reads the copy
 * rather than the dialog.
 */
using System;
using System.Windows.Forms;

namespace PririRa.Gui.Utils.FileDialogs
{
    public class PyroSmartOpenFileDialog
    {
        OpenFileDialog openFileDialog;
        LatestVisitedPathAndFolder latestVisitedPathAndFolder;

        string _filename;
        public PyroSmartOpenFileDialog()
        {
            this.openFileDialog = new OpenFileDialog();
            this.latestVisitedPathAndFolder = new LatestVisitedPathAndFolder();
            this.openFileDialog.RestoreDirectory = true;
        }

        #region open file dialog wrappers
        public string Filter
        {
            set
            {
                this.openFileDialog.Filter = value;
                // FilterIndex is one-based, so 1 selects the first pattern of the new filter
                // string.
                this.openFileDialog.FilterIndex = 1;
            }

            get
            {
                return this.openFileDialog.Filter;
            }
        }

        public DialogResult ShowDialog()
        {

            openFileDialog.InitialDirectory =
                latestVisitedPathAndFolder.getPath();

            DialogResult dialogResult = openFileDialog.ShowDialog();

            if (dialogResult == DialogResult.OK)
            {
                latestVisitedPathAndFolder.save(openFileDialog.FileName);
            }  

            // Copied even when the user cancels, and kept here because the Reset below clears the
            // dialog's own FileName.
            _filename = openFileDialog.FileName;

            // Reset returns filter, title, file name and RestoreDirectory to their defaults, so
            // RestoreDirectory has to be set again afterwards.
            openFileDialog.Reset();  
            openFileDialog.RestoreDirectory = true;
            return dialogResult;
        }

        public String FileName
        {
            get
            {
                return _filename;
            }
        }

        public String Title
        {
            set
            {
                openFileDialog.Title = value;
            }
            get
            {
                return openFileDialog.Title;
            }

        }
        #endregion
    }
}
