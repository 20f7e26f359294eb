using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ComponentModel;

using PririRa.Utils;

namespace PririRa.Gui.Utils
{
    public class PyroTextBox : System.Windows.Forms.RichTextBox
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_PASTE = 0x0302;

        string m_inputFilter;
        CharacterCasing m_characterCasing;
        private bool ctrlDown = false;
        private bool shiftDown = false;
        private bool noReturn = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>Raised after text from the clipboard was pasted (where, what it replaced, the text).</summary>
        public delegate void PasteTextEventHandler(object sender, PririRa.Gui.Utils.CustomGUIEventArgs.PasteTextEventArgs e);
        public event PasteTextEventHandler PasteText;

        public PyroTextBox()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes text just loaded the base of the undo history: undo does not go back past it.
        /// </summary>
        public void UndoStackPush(string text)
        {
            ClearUndo();
        }

        public bool NoReturn
        {
           get
           {
              return noReturn;
           }
           set
           {
              noReturn = value;
           }
        }

        /// <summary>
        /// Checks a single character against the filter pattern, ignoring case. With no filter set,
        /// every character is accepted.
        /// </summary>
        bool VerifyInput(char input)
        {
            if (!string.IsNullOrEmpty(m_inputFilter))
            {
                // The pattern is built again on every call, so a paste runs it once per clipboard
                // character. An invalid pattern throws here.
                Regex ValidInputs = new Regex(m_inputFilter, RegexOptions.IgnoreCase);

                return ValidInputs.Match(input.ToString()).Success;
            }

            return true;
        }

        /// <summary>
        /// Watches key messages to catch Ctrl+V, Shift+Insert and WM_PASTE, so every paste goes
        /// through the filter instead of the default handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            bool overrideWmSys = false;
            switch (m.Msg)
            {
                case WM_KEYDOWN:
                    // Ctrl and Shift are tracked by hand because the paste check only sees one key
                    // code per message.
                    if ((int)m.WParam == (int)Keys.ControlKey)
                    {
                        ctrlDown = true;
                    }
                    else if ((int)m.WParam == (int)Keys.ShiftKey)
                    {
                        shiftDown = true;
                    }
                    else if (ctrlDown && (int)m.WParam == (int)Keys.V)
                    {
                        ParseAndPasteClipboardContents();
                        // The message is marked as handled and never reaches the base control,
                        // which would otherwise paste the unfiltered text too.
                        overrideWmSys = true;
                    }
                    else if (shiftDown && (int)m.WParam == (int)Keys.Insert)
                    {
                        ParseAndPasteClipboardContents();
                        overrideWmSys = true;
                    }
                    break;

                case WM_KEYUP:
                    if ((int)m.WParam == (int)Keys.ControlKey)
                    {
                        ctrlDown = false;
                    }
                    else if ((int)m.WParam == (int)Keys.Menu)
                    {
                        // Releasing Alt also clears the Ctrl flag, so a lost Ctrl key-up does not
                        // leave later V presses treated as pastes.
                        ctrlDown = false;
                    }
                    else if ((int)m.WParam == (int)Keys.ShiftKey)
                    {
                        shiftDown = false;
                    }
                    break;

                case WM_PASTE:
                    ParseAndPasteClipboardContents();
                    overrideWmSys = true;
                    break;

                default:
                    break;
            }

            if (overrideWmSys)
            {
                m.Result = new IntPtr(0);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Pastes clipboard Unicode text after applying the casing and keeping only characters the
        /// filter accepts. Returns false and changes nothing when no Unicode text is on the
        /// clipboard.
        /// </summary>
        protected bool ParseAndPasteClipboardContents()
        {
            DataFormats.Format Uformat = DataFormats.GetFormat(DataFormats.UnicodeText);

            if (CanPaste(Uformat)) // is any text on the clipboard - in Unicode format
            {
                IDataObject TempObj = Clipboard.GetDataObject();

                if (TempObj.GetDataPresent(DataFormats.UnicodeText)) // verify Pasting is valid
                {
                    // get the text from the clipboard
                    string ClipboardText = (string)TempObj.GetData(DataFormats.UnicodeText);

                    if (CharacterCasing == CharacterCasing.Upper) // if only upper case values,
                    {
                        ClipboardText = ClipboardText.ToUpper();
                    }
                    else if (CharacterCasing == CharacterCasing.Lower)
                    {
                        ClipboardText = ClipboardText.ToLower();
                    }

                    StringBuilder InputChars = new StringBuilder();
                    foreach (Char i in ClipboardText)  // in the clipboard string
                    {
                        if (VerifyInput(i))  // keep only characters accepted by the input filter
                        {
                            InputChars.Append(i);
                        }
                    }

                    // The filtered text replaces the selection, or is inserted at the caret. If
                    // everything was filtered out, the selection is simply deleted.
                    PririRa.Gui.Utils.CustomGUIEventArgs.PasteTextEventArgs pasted = new PririRa.Gui.Utils.CustomGUIEventArgs.PasteTextEventArgs(SelectionStart, SelectionLength, InputChars.ToString());
                    SelectedText = InputChars.ToString();
                    // if the string is too long, restore it back to its legal length
                    if (Text.Length > MaxLength)
                    {
                        Text = Text.Substring(0, Math.Min(Text.Length, MaxLength));
                    }
                    if (PasteText != null)
                    {
                        PasteText(this, pasted);
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// This function takes the input String and modifies the 
        /// casing of the resulting character to be of type upper or lower
        /// as specified by the control's CharacterCasing setting.
        /// </summary>
        /// <param name="input">The string in which to covert.</param>
        /// <returns>The new string after being forced to upper or lower case.</returns>
        protected string SetCasing(string input)
        {
            switch (m_characterCasing)
            {
                case CharacterCasing.Lower:
                    return input.ToLower();
                case CharacterCasing.Upper:
                    return input.ToUpper();
                default:
                    return input;
            }
        }

        /// <summary>
        /// This function takes the input character and modifies its 
        /// casing to be of type upper or lower as specified by the 
        /// control's CharacterCasing Setting.
        /// </summary>
        /// <param name="input">The character in which to convert.</param>
        /// <returns>The new character after being forced to upper or lower case.</returns>
        protected char SetCasing(char input)
        {
            switch (m_characterCasing)
            {
                case CharacterCasing.Lower:
                    return input.ToString().ToLower()[0];
                case CharacterCasing.Upper:
                    return input.ToString().ToUpper()[0];
                default:
                    return input;
            }
        }

        /// <summary>
        /// Casing is applied before the check, so the filter sees the same character that will be
        /// inserted.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.KeyChar = SetCasing(e.KeyChar);

            if (!string.IsNullOrEmpty(m_inputFilter))   // if there is valid input implemented
            {
                if (e.KeyChar != '\b' && !VerifyInput(e.KeyChar))    // if the input character is not valid
                {
                    e.Handled = true; // cancel the keypress.
                }
            }

            base.OnKeyPress(e);
        }

        public string InputFilter
        {
            get
            {
                return m_inputFilter;
            }
            set
            {
                m_inputFilter = value;
            }
        }

        public CharacterCasing CharacterCasing
        {
            get
            {
                return m_characterCasing;
            }
            set
            {
                m_characterCasing = value;
            }
        }

        /// <summary>
        /// Enter is blocked at key-down, so no newline is typed and no KeyPress is raised for it.
        /// Other keys are left alone.
        /// </summary>
        private void PyroTextBox_KeyDown(object sender, KeyEventArgs e)
        {
           if (NoReturn &&
               e.KeyCode == Keys.Enter)
           {
              e.SuppressKeyPress = true;
           }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PyroTextBox_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
