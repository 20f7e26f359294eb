using System;
using System.Windows.Forms;

namespace PririRa.Interfaces
{

    /// <summary>
    /// Event argument containing well number and boolean flag for if changes has been made. 
    /// </summary>
    public class ApplyChangesEventArg : System.EventArgs
    {
        #region public members
        /// <summary>
        /// WellNr to apply changes to.
        /// </summary>
        public int WellNr
        {
            // Plain auto-property; the well numbers passed by callers elsewhere in these contracts
            // start at 1.
            get;
            set;
        }

        /// <summary>
        /// Changes have been made.
        /// </summary>
        public bool ChangesMade
        {
            get;
            set;
        }

        /// <summary>
        /// <para>The outcome of an event corresponeding to answer on question
        /// on save changes when requested from caller.</para>
        /// </summary>
        public DialogResult Result
        {
            // A handler can set this to hand the answer to the save question back to the caller
            // that raised the event.
            get;
            set;
        }

        /// <summary>
        /// Owner of the event, i.e. "who" is posting the event (normally form).
        /// </summary>
        public IWin32Window Owner
        {
            // Parent window for any dialog the handler shows, so the dialog stays modal to the
            // posting form.
            get;
            set;
        }

        #endregion


    }

    #region Delegates

    /// <summary>
    /// Delegate for events informing any changes in the assayTemplate form.
    /// </summary>
    /// <param name="sender">
    /// Sender of the event.
    /// </param>
    /// <param name="e">
    /// Event argument containing well nr as int.
    /// </param>
    public delegate void ApplyChangesEventHandler(object sender, ApplyChangesEventArg e);

    #endregion
}
