/*
 * A WinForms user control that serves as a base for entry views. Each property only stores and
 * returns its own backing field, with no checks and no change events. Each method is either a
 * no-op or, for GetController, returns null, so any real behaviour has to come from an override.
 * Callers can therefore treat every entry view alike through this type.
 */
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.Base
{
    public class BaseEntryViewInterface : UserControl
    {
        /// <summary>
        /// The default of int.MaxValue means no limit is set until a caller or an override assigns
        /// a smaller value.
        /// </summary>
        private int m_maxNrOfPolymorphismsInS2A = int.MaxValue;

        private string title;
        public virtual void UpdatesNumericUpDownIfEmpty()
        {
        }

        public virtual string Title
        {
            set
            {
                title = value;
            }
            get
            {
                return title;
            }
        }

        bool enableSelectableDispensations;
        public virtual bool EnableSelectableDispensations
        {
            set
            {
                enableSelectableDispensations = value;
            }
            get
            {
                return enableSelectableDispensations;
            }
        }

        /// <summary>
        /// Until it is set, this holds default(EntryViewMode), the enum's zero value.
        /// </summary>
        BaseEntryView.EntryViewMode mode;
        public virtual BaseEntryView.EntryViewMode Mode
        {
            set
            {
                mode = value;
            }
            get
            {
                return mode;
            }
        }

        public virtual void RevertToDefaultValue()
        {
        }

        /// <summary>
        /// The base version discards the controller, so GetController still returns null afterwards
        /// unless both methods are overridden.
        /// </summary>
        public virtual void SetController(IEntryController controller)
        {
        }

        /// <summary>
        /// Callers that go through the base type must allow for this null.
        /// </summary>
        public virtual IEntryController GetController()
        {
            return null;
        }

        public virtual void HandleEditPeakHeightIfNeeded()
        {
        }

        public virtual int MaxNrOfPolymorphismsInS2A
        {
            get { return m_maxNrOfPolymorphismsInS2A; }
            set
            {
                m_maxNrOfPolymorphismsInS2A = value;
            }
        }

        string s2a;
        public virtual string S2A
        {
            set
            {
                s2a = value;
            }
            get
            {
                return s2a;
            }
        }

        string note;
        public virtual string Note
        {
            set
            {
                note = value;
            }
            get
            {
                return note;
            }
        }

        string dispOrder;
        public virtual string DispOrder
        {
            set
            {
                dispOrder = value;
            }
            get
            {
                return dispOrder;
            }
        }

        public virtual void ThisSetupHasBeenEditedSinceRunning(bool value)
        {
        }

        /// <summary>
        /// Layout is suspended while Name is set, and ResumeLayout(false) then resumes it without
        /// forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // BaseEntryViewInterface
            // 
            this.Name = "BaseEntryViewInterface";
            this.ResumeLayout(false);

        }

        public virtual void LockParameters(bool locked)
        {
        }
    }
}
