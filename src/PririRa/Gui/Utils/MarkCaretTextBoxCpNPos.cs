using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Analysis.Structures;
using PririRa.Exceptions;
using PririRa.Gui.Utils.CustomGUIEventArgs;
using PririRa.Utils;

namespace PririRa.Gui.Utils
{
    /// <summary>
    /// A <tt>MarkCaretTextBoxCpNPos</tt> is a <see cref="MarkCaretTextBox"/> but in addition it features the possibility
    /// to mark positions of CpNs in its text.
    /// </summary>
    public class MarkCaretTextBoxCpNPos : MarkCaretTextBox
    {
        #region events

        #region cpn positions
        // defines the CpNPosCheckBoxChangedEventHandler
        public delegate void CpNPosCheckBoxChangedEvent(object sender, CheckBoxButtonEventArgs e);

        /// <summary>
        /// Method that handles a changed event on any Checkbox
        /// </summary>
        public event CpNPosCheckBoxChangedEvent CpNPosCheckBoxChanged;
        #endregion

        #region paste text from clipboard
        public delegate void PasteTextEvent(object sender, PasteTextEventArgs e);
        /// <summary>
        /// Method that handles a paste event
        /// </summary>
        public event PasteTextEvent PasteText; 
        #endregion

        #endregion

        #region variables

        #region designer controls
        private IContainer components = null;
        private Label labelSelectCpN;
        private Button buttonSelectAllCpN;
        private Button buttonDeselectAllCpN;
        #endregion

        #region properties

        #region general
        public bool LabelSelectCpNVisible
        {
            get { return labelSelectCpN.Visible; }
            set { labelSelectCpN.Visible = value; }
        }

        /// <summary>
        ///  Set enabled state of both buttons 
        /// </summary>
        private bool SelectCpNGadgetEnabled { set { buttonSelectAllCpN.Enabled = value; buttonDeselectAllCpN.Enabled = value; } }
        #endregion

        #region related to CpNpos
        private readonly List<int> cpnIndexPositions;
        /// <summary>
        /// All index positions of <i>CpN</i> in <i>MarkedBox</i> <c>List&lt;int&gt;</c>.
        /// </summary>
        public List<int> CpNIndexPositions
        {
            get { return cpnIndexPositions; }
        }

        private readonly List<CheckBoxButton> cpnCheckBoxes;
        /// <summary>
        /// All CheckBoxbuttons representing the <i>CpN</i> positions <c>List&lt;CheckBoxButton&gt;</c>.
        /// </summary>
        public List<CheckBoxButton> CpNCheckBoxes
        {
            get { return cpnCheckBoxes; }
        }
        #endregion

        #endregion

        #region related to handle CpNpos in markedbox

        #region direction of MarkedBox
        /// <summary>
        /// Gets or sets a value indicating if <i>MarkedBox</i> is filled forward direction (left to right) or
        /// reverse (right to left).
        /// </summary>
        public bool ForwardDirection { get; set; }

        private SequenceDirection dnaDirection;
        /// <summary>
        /// Gets or sets <c>SequenceDirection</c> of contained sequence information of <i>MarkedBox</i>.
        /// </summary>
        public SequenceDirection SequenceDirection
        {
            get { return dnaDirection; }
            set { dnaDirection = value; }
        }
        #endregion

        #endregion

        #endregion

        #region construction

        public MarkCaretTextBoxCpNPos()
        {
            // set initial values
            cpnIndexPositions = new List<int>();
            cpnCheckBoxes = new List<CheckBoxButton>();
            // Only stored for callers; detection of C versus G depends on SequenceDirection, not
            // on this flag.
            ForwardDirection = true;

            // The designer controls must exist before the handlers below reference pyroTextBox1
            // and the buttons.
            InitializeComponent();

            // event handler for KeyDown and KeyPress
            pyroTextBox1.KeyDown += pyroTextBox1_KeyDown;
            pyroTextBox1.KeyUp += pyroTextBox1_KeyUp;
            pyroTextBox1.KeyPress += pyroTextBox1_KeyPress;
            pyroTextBox1.PasteText += pyroTextBox1_PasteText;
            SizeChanged += MarkCaretTextBoxCpNPos_SizeChanged;
            pyroTextBox1.SelectionChanged += pyroTextBox1_SelectionChanged;
        }

        #endregion

        #region methods

        #region public methodes

        #region cpnpositions
        public void CalculateAndShowCpNPositions()
        {
            // delete all cpn positions
            ClearCpNpositions();

            // get text from
            char[] dnaSeqChar = TextBox.Text.ToCharArray();

			// forward direction and insert complementary sequence, search for C
            if (SequenceDirection == SequenceDirection.Forward)
			{
                for (int i = 0; i < dnaSeqChar.Length; i++)
				{
                    if (dnaSeqChar[i] == 'C' || dnaSeqChar[i] == 'c')
                    {
                        CreateCheckBoxButton(i);
                    }
				}
			}
            // reverse direction and insert complementary sequence, search for G
            if (SequenceDirection == SequenceDirection.Reverse)
            {
                for (int i = 0; i < dnaSeqChar.Length; i++)
				{
                    if (dnaSeqChar[i] == 'G' || dnaSeqChar[i] == 'g')
                    {
                        CreateCheckBoxButton(i);
                    }
                }
            }

            // display cpn gadget when at least one cpn position exists
            // after recalculation a cpn position count of zero is possible
            DisplayAdditonalCpNGadget(cpnIndexPositions.Count > 0);

            // A fresh rebuild creates boxes with their default state; this pass then disables the
            // sites the rules below reject.
            VerifyAllCpNPositions();
        }

        /// <summary>
        /// Display CpN gadget.
        /// </summary>
        /// <param name="visible">if <c>true</c> the label and the select/deselect buttons are shown; otherwise
        /// they are hidden</param>
        public void DisplayAdditonalCpNGadget(bool visible)
        {
            // label select cpn
            labelSelectCpN.Visible = visible;

            // button select all cpn
            buttonSelectAllCpN.Visible = visible;

            // button deselect all cpn
            buttonDeselectAllCpN.Visible = visible;
        }

        /// <summary>
        /// Gets all checked CheckBoxes value of the property <c>IndexPosition</c>
        /// </summary>
        /// <returns>all checked CheckBoxes value of the property <c>IndexPosition</c> <c>List&lt;int&gt;</c></returns>
        public List<int> GetCheckedCpNCheckBoxIndices()
        {
            List<int> checkedCpNs = new List<int>();

            foreach (CheckBoxButton curCheckBox in CpNCheckBoxes)
            {
                // check if cpn is checked
                if (curCheckBox.Checked)
                {
                    // if checked add index position of cpn to result
                    checkedCpNs.Add(curCheckBox.IndexPosition);
                }
            }
            return checkedCpNs;
        }

        /// <summary>
        /// Check or uncheck all <c>CheckBoxButton</c>s in MarkedBox depending on the index positions in the <c>List&lt;int&gt;</c>
        /// given as argument. If an index in the given list is matching a index position of a <c>CheckBoxButton</c> the belonging
        /// <c>CheckBoxButton</c> will be checked otherwise the <c>CheckBoxButton</c> stays unchecked.
        /// </summary>
        /// <param name="checkedIndices">a list of index positions</param>
        public void SetCheckedCpNCheckBoxIndices(List<int> checkedIndices)
        {
            foreach (var checkedIndex in checkedIndices)
            {
                foreach (var cbButton in CpNCheckBoxes)
				{  
                    if (cbButton.IndexPosition == checkedIndex)
                    {
                        // remove the association of the event
                        cbButton.CheckBoxCheckedChanged -= cb_CheckBoxCheckedChanged;

                        // check state
                        cbButton.Checked = true;
                        cbButton.SetColorAccordingStateEnabled();

                        // reasociate the event
                        cbButton.CheckBoxCheckedChanged += cb_CheckBoxCheckedChanged;
                        // Each index is assumed to match at most one box, so the search stops at
                        // the first hit.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Checks if only unchecked checkboxes are available.
        /// </summary>
        /// <returns>return true if at least one checkbox is available and none of them is checked; false otherwise</returns>
        public bool AreOnlyUncheckedCpNSiteAvailable()
		{
            // Returns false for an empty list, so "only unchecked" requires at least one box.
            bool onlyUnchecked = false;
			foreach (var cpNCheckBox in CpNCheckBoxes)
			{
                if (cpNCheckBox.Checked) 
					return false;
                onlyUnchecked = true;
			}
			return onlyUnchecked;
		}
        #endregion

        #endregion

        #region private methodes

        #region cpnpositions
        /// <summary>
        /// Create a CheckBoxButton to mark a C (in <i>sequencefield forward</i> direction) or a G
        /// (<i>sequencefield reverse</i> direction) in the <i>sequencefield</i>.
        /// </summary>
        /// <param name="indexPosition">The index position of the C or G in the <i>sequencefield</i>.</param>
        private void CreateCheckBoxButton(int indexPosition)
        {
            // remember the position of the character in the List cpnCheckBoxIndexPositions
            cpnIndexPositions.Add(indexPosition);

            // determine the location of the current character
            Point charPosition = pyroTextBox1.GetPositionFromCharIndex(indexPosition);

            // create and initialize a new checkbox
            charPosition.X += 7;
            CheckBoxButton cb = new CheckBoxButton(indexPosition);
            cb.Name = "checkBoxButtonIndex" + indexPosition;
            cb.Size = new Size(6, 8);
            // The box sits 7 px right of the character's reported left edge and 11 px above the
            // text box. UpdateCpNPositions and ShiftCpNPositions reuse the same +7 offset and keep
            // the Y value.
            cb.Location = new Point(charPosition.X,
                pyroTextBox1.Location.Y - 11);
            cb.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
            cb.IndexPosition = indexPosition;
            // The box is a child of this control, not of the text box, which is why its Y comes
            // from pyroTextBox1.Location.
            Controls.Add(cb);

            // remember the checkbox
            cpnCheckBoxes.Add(cb);

            // sort indexes and checkboxes
            cpnIndexPositions.Sort(CompareIndex);
            cpnCheckBoxes.Sort(CompareCheckBoxes);
            // Tab order is renumbered after the sort so tabbing follows the text from left to
            // right.
            SortTabIndexOfCheckBoxButtons(cpnCheckBoxes);

            // add handler of changed event
            cb.CheckBoxCheckedChanged += cb_CheckBoxCheckedChanged;
        }

        private void SortTabIndexOfCheckBoxButtons(List<CheckBoxButton> cpNCheckBoxes)
        {
            // tab index of first checkbox
            int currentTabIndex = 4;

            // incremently calculate the new tabindex
            foreach (CheckBoxButton cpNCheckBox in cpNCheckBoxes)
			{
                cpNCheckBox.TabIndex = currentTabIndex;
                currentTabIndex++;
            }

            // tab index of pyrotextbox
            pyroTextBox1.TabIndex = currentTabIndex;
        }

        /// <summary>
        /// Compare two int values.
        /// </summary>
        /// <param name="x">The first int value.</param>
        /// <param name="y">The second int value.</param>
        /// <returns>Return -1 if <i>x</i> &lt; <i>y</i>, 0 if <i>x</i> == <i>y</i> or 1 if <i>x</i> &gt; <i>y</i>.</returns>
        private int CompareIndex(int x, int y)
        {
			if (x > y)
			{
                return 1;
			}
            else if (x < y)
			{
                return -1;
			}
            return 0;
        }

        /// <summary>
        /// Compare two <c>CheckBoxButton</c>.
        /// </summary>
        /// <param name="x">The first <c>CheckBoxButton</c> object.</param>
        /// <param name="y">The second <c>CheckBoxButton</c> object.</param>
        /// <returns>Return -1 if indexPosition of <i>x</i> &lt; indexPosition of <i>y</i>, 0 if indexPosition
        /// of <i>x</i> == indexPosition of <i>y</i> or 1 if indexPosition of <i>x</i> &gt; indexPosition of <i>y</i>.</returns>
        private int CompareCheckBoxes(CheckBoxButton x, CheckBoxButton y)
        {
            return CompareIndex(x.IndexPosition, y.IndexPosition);
        }   

        /// <summary>
        /// Delete all cpn positions from the <c>List&lt;int&gt; cpnIndexPositions</c> and from the <i>pyroTextBox1</i>.
        /// </summary>
        private void ClearCpNpositions()
        {
            // database with occurring cpn index positions
            if (cpnIndexPositions.Count > 0)
			{
                // always remove the first remaining cpn position until the list is empty
                for (int count = cpnIndexPositions.Count, i = 0; i < count; i++)
				{
					// remove index position from list
					DeleteCpNPositionAt(cpnIndexPositions[0]);
				}
			}
        }

        /// <summary>
        /// Delete the cpn on index position from the <tt>List&lt;int&gt; cpnIndexPositions</tt>
        /// together with its checkbox.
        /// </summary>
        /// <param name="index">The index position to delete the checkbox.</param>
        private void DeleteCpNPositionAt(int index)
        {
			// Relies on cpnIndexPositions and cpnCheckBoxes being parallel lists sorted by index,
			// so the same list index refers to the same site in both. The index passed in must be
			// present; IndexOf gives -1 otherwise.
			int indexOf = cpnIndexPositions.IndexOf(index);
			// Both lists are trimmed at the same list index so they stay paired.
			cpnIndexPositions.RemoveAt(indexOf);
			// delete checkbox from form
			Controls.Remove(cpnCheckBoxes[indexOf]);
			cpnCheckBoxes.RemoveAt(indexOf);
        }

        /// <summary>
        /// Delete a portion of cpn positions from the <tt>List&lt;int&gt; cpnIndexPositions</tt>.
        /// </summary>
        /// <param name="selectionStart">The index position to start with the deletion.</param>
        /// <param name="selectionLength">The length of the character sequence to be deleted.</param>
        private void DeleteStretchAndShiftCpNPositions(int selectionStart, int selectionLength)
        {
            // The range is half-open [selectionStart, selectionEnd). For example, start 4 and
            // length 3 removes sites 4, 5 and 6, and then shifts later sites left by 3.
            int selectionEnd = selectionStart + selectionLength;
            // delete cpn positions in the selection portion
			for (int i = selectionStart; i < selectionEnd; ++i)
			{
                // Indices past the end of the text are simply not found, so an oversized length
                // only removes sites that exist.
                if (cpnIndexPositions.Contains(i))
				{
                    DeleteCpNPositionAt(i);
				}
			}
            // shift the subsequent cpn positions based on the deleted character sequence length
            ShiftCpNPositions(selectionStart, selectionLength, false);
        }

        /// <summary>
        /// Shift the position of certain checkboxes to the right or the left at an index position in the <i>pyroTextBox1</i>.
        /// </summary>
        /// <param name="selectionStart">The index position from which the checkbox markers are moved.</param>
        /// <param name="length">The length based on which the checkbox markers are moved.</param>
        /// <param name="increase">A <tt>bool</tt> value to determine if the checkbox markers are moved to the left
        /// or the right. <tt>true</tt> indicates that the markers are moved to the right; otherwise (<tt>false</tt>)
        /// the markers are moved to the left.</param>
        private void ShiftCpNPositions(int selectionStart, int length, bool increase)
        {
            if (increase)
			{
                // Walks from the end because the list is sorted ascending: it stops at the first
                // position below selectionStart, so only sites at or after the edit point move.
                // For example, positions {2, 5, 9} with an insert of 3 at index 5 become {2, 8,
                // 12}.
                for (int i = cpnIndexPositions.Count; i > 0 && cpnIndexPositions[i - 1] >= selectionStart; --i)
				{
                    // The index list and the checkbox IndexPosition are both updated, because
                    // lookups use the list while GetCheckedCpNCheckBoxIndices reads IndexPosition.
                    cpnIndexPositions[i - 1] += length;
                    cpnCheckBoxes[i - 1].IndexPosition += length;

                    // determine the location of the current character
                    Point charPosition = pyroTextBox1.GetPositionFromCharIndex(cpnCheckBoxes[i - 1].IndexPosition);
                    charPosition.X += 7;
                    cpnCheckBoxes[i - 1].Location = new Point(charPosition.X,
                        cpnCheckBoxes[i - 1].Location.Y);
                }
			}
            else
			{
                // Same backward walk as above. Checkbox locations are not moved here; they are
                // realigned later by UpdateCpNPositions.
                for (int i = cpnIndexPositions.Count; i > 0 && cpnIndexPositions[i - 1] >= selectionStart; --i)
                {
                    cpnIndexPositions[i - 1] -= length;
                    cpnCheckBoxes[i - 1].IndexPosition -= length;
                }
			}
        }

        private void UpdateCpNPositions()
        {
            // loop through the list of character index positions
            for (int i = 0; i < cpnIndexPositions.Count; i++)
            {
                // determine the location of the current character
                Point charPosition = pyroTextBox1.GetPositionFromCharIndex(cpnIndexPositions[i]);

                // calculate the new position of the checkbox
                var newPosition = new Point(charPosition.X + 7, 
                    cpnCheckBoxes[i].Location.Y);
                cpnCheckBoxes[i].Location = newPosition;
            }
        }

        /// <summary>
        /// Runs after each edit. The whole text is parsed so every box's enabled state matches the
        /// current sequence.
        /// </summary>
        public void VerifyAllCpNPositions()
        {
            // create a sequence from the content of textbox
            try
            {
                // create sequence
                Sequence seq = new Sequence(pyroTextBox1.Text);
                // verify cpn position of the created sequence
                VerifyCpNPositionsInSequence(seq, dnaDirection);
                // enable cpn position gadget
                SelectCpNGadgetEnabled = true;
            }
            catch (InvalidSequenceException)
            {
                // cpn position gadget is disabled
                SelectCpNGadgetEnabled = false;
                // disble all checkbuttons
                foreach (var cpN in cpnCheckBoxes)
                {
                    cpN.Enabled = false;
                }
            }
        }

        /// <summary>
        /// A site is the C (forward) or G (reverse) inside a subsequence. It is judged by the
        /// characters around it within its subsequence and by the IUPAC symbol of the adjacent
        /// subsequence. The site stays enabled only when that neighbour's representation equals
        /// cpnOligoChar (S for forward, K for reverse) or the scan finds a blocking base.
        /// </summary>
        private void VerifyCpNPositionsInSequence(Sequence seq, SequenceDirection direction)
        {
            string cpnSite = String.Empty;
            string cpnOligoChar = String.Empty;

            // select vars - according to given direction
            if (direction == SequenceDirection.Forward)
            {
                cpnSite = "C";
                cpnOligoChar = "S";
            }
            else
            {
                cpnSite = "G";
                cpnOligoChar = "K";
            }

            // loop through all subsequences
            for (int i = 0; i < seq.SubSequences.Count; i++)
            {
                // check sequence type - might be polymorphism or simple sequence
                if (seq.SubSequences[i].ToString().Contains(cpnSite))
                {
                    // loop through all characters of subsequence
                    char[] chars = seq.SubSequences[i].ToString().ToCharArray();
                    for (int j = 0; j < chars.Length; j++)
                    {
                        // select the CpN char
                        if (chars[j] == Convert.ToChar(cpnSite))
                        {
                            // disable subsequence polymorphism (cannot have cpn sites)
                            if (seq.SubSequences[i] is Polymorphism)
                            {
                                DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                continue;
                            }
                            // subsequence simple and is not first and is not last. 
                            else if (j > 0 && j < seq.SubSequences[i].Length - 1)
                            {
                                // In the first subsequence only the following neighbour is
                                // consulted; a predecessor does not exist.
                                if (i == 0)
                                {
                                    // before cpn and after there is a pyrimidine nucleotide -> cpn not allowed
                                    if (IsCOrGBeforePolymorphismInRange(seq.SubSequences[i], j, cpnSite))
                                    {
                                        // check if subsequence has a successor
                                        if (seq.SubSequences.Count > i + 1)
                                        {
                                            // true => disbale and deselect cpn else reenable it again
                                            if (((SubSequence)seq.SubSequences[i + 1]).IupacRepresentation != cpnOligoChar)
                                            {
                                                DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                                continue;
                                            }
                                            EnableCheckBox(seq.SubSequences[i], j);
                                            continue;
                                        }
                                        // Without a following subsequence the box's current state
                                        // is left unchanged.
                                        continue;
                                    }
                                    // there is no pyrimidine nucleotide -> cpn allowed
                                    EnableCheckBox(seq.SubSequences[i], j);
                                    continue;
                                }
                                // In the last subsequence only the preceding neighbour is
                                // consulted.
                                if (i == seq.SubSequences.Count - 1)
                                {
                                    // after the cpn and before there is a pyrimidine nucleotide -> cpn not allowed
                                    if (IsCOrGAfterPolymorphismInRange(seq.SubSequences[i], j, cpnSite))
                                    {
                                        // check if subsequence has a predecessor
                                        if (i > 0)
                                        {
                                            // true -> disable and deselect cpn else reenable it again
                                            if (((SubSequence)seq.SubSequences[i - 1]).IupacRepresentation != cpnOligoChar)
                                            {
                                                DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                                continue;
                                            }
                                            EnableCheckBox(seq.SubSequences[i], j);
                                            continue;
                                        }
                                        continue;
                                    }
                                    // there is no pyrimidine nucleotide -> cpn allowed
                                    EnableCheckBox(seq.SubSequences[i], j);
                                    continue;
                                }
                                // after the cpn (before sequence) and before there is a pyrimidine nucleotide -> cpn not allowed
                                if (IsCOrGAfterPolymorphismInRange(seq.SubSequences[i], j, cpnSite))
                                {
                                    // there is a predecessor
                                    // -> disable and deselect cpn else reenable it again
                                    if (((SubSequence)seq.SubSequences[i - 1]).IupacRepresentation != cpnOligoChar)
                                    {
                                        DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                        continue;
                                    }
                                    EnableCheckBox(seq.SubSequences[i], j);
                                    continue;
                                }
                                // before the cpn (after sequence) and before there is a pyrimidine nucleotide -> cpn not allowed
                                if (IsCOrGBeforePolymorphismInRange(seq.SubSequences[i], j, cpnSite))
                                {
                                    // there is a successor
                                    // -> disable and deselect cpn else reenable it again
                                    if (((SubSequence)seq.SubSequences[i + 1]).IupacRepresentation != cpnOligoChar)
                                    {
                                        DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                        continue;
                                    }
                                    EnableCheckBox(seq.SubSequences[i], j);
                                    continue;
                                }
                                // there is no pyrimidine nucleotide -> cpn allowed
                                EnableCheckBox(seq.SubSequences[i], j);
                                continue;
                            }
                            // subsequence simple and first or last
                            else if (j > 0 || (j == 0 && seq.SubSequences[i].Length == 1))
                            {
                                // is it the last subsequence
                                if (seq.Count - 1 > i)
                                {
                                    // true => disbale and deselect cpn else reenable it again
                                    if (((SubSequence)seq.SubSequences[i + 1]).IupacRepresentation != cpnOligoChar)
                                    {
                                        DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                        continue;
                                    }
                                    EnableCheckBox(seq.SubSequences[i], j);
                                    continue;
                                }
                                // there might be a predecessor
                                else if (i > 0 && seq.SubSequences[i].Length == 1)
                                {
                                    // check if subsequence has a predecessor
                                    if (((SubSequence)seq.SubSequences[i - 1]).IupacRepresentation != cpnOligoChar)
                                    {
                                        // false => disable cpn
                                        DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                        continue;
                                    }
                                    EnableCheckBox(seq.SubSequences[i], j);
                                    continue;
                                }
                                // against 3' of the cpn there is a nucleotide -> cpn not exisiting
                                else if (IsCOrGAfterPolymorphismInRange(seq.SubSequences[i], j, cpnSite))
                                {
                                    // there is a predecessor
                                    if (i > 0)
                                    {
                                        // check if subsequence has a predecessor
                                        if (((SubSequence)seq.SubSequences[i - 1]).IupacRepresentation != cpnOligoChar)
                                        {
                                            DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                            continue;
                                        }
                                        EnableCheckBox(seq.SubSequences[i], j);
                                        continue;
                                    }
                                    continue;
                                }
                                // there is a predecessor and against 3' of the cpn there is no nucleotide -> cpn available
                                else
                                {
                                    EnableCheckBox(seq.SubSequences[i], j);
                                    continue;
                                }
                            }
                            // else subsequence simple and first == true
                            else if (i > 0)
                            {
                                // check if subsequence has a predecessor
                                if (((SubSequence)seq.SubSequences[i - 1]).IupacRepresentation != cpnOligoChar)
                                {
                                    // false => disable cpn
                                    DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                    continue;
                                }
                                EnableCheckBox(seq.SubSequences[i], j);
                                continue;
                            }
                            // else subsequence simple and last == true
                            // before the cpn (subsequence k not first sequence) and before there is a pyrimidine nucleotide -> cpn not allowed
                            else if (IsCOrGBeforePolymorphismInRange(seq.SubSequences[i], j, cpnSite))
                            {
                                // is there a follower
                                if (i < seq.SubSequences.Count - 1)
                                {
                                    // if subsequence k+1 is kmer true else false
                                    if (((SubSequence)seq.SubSequences[i + 1]).IupacRepresentation != cpnOligoChar)
                                    {
                                        DisableAndDeselectCheckBox(seq.SubSequences[i], j);
                                        continue;
                                    }
                                    EnableCheckBox(seq.SubSequences[i], j);
                                    continue;
                                }
                                continue;
                            }
                            // before the cpn there is no nucleotide -> cpn available
                            EnableCheckBox(seq.SubSequences[i], j);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Is A, C or T after a polymerphism in a subsequence?
        /// </summary>
        /// <returns>true if there is a A, C or T; false else</returns>
        private bool IsCOrGAfterPolymorphismInRange(SubSequence subSequence, int indexOfCpnChar, string cpnChar)
        {
            if (cpnChar == "C")
            {
                // indexOfCpnChar is reassigned as well as i; only the local copy is affected.
                for (int i = indexOfCpnChar = indexOfCpnChar - 1; i >= 0; --i)
                {
                    if (subSequence[i].ToString().Equals("A") ||
                        subSequence[i].ToString().Equals("T"))
                        return false;
                }
            }
            else if (cpnChar == "G")
            {
                for (int i = indexOfCpnChar = indexOfCpnChar - 1; i >= 0; --i)
                {
                    if (subSequence[i].ToString().Equals("G") ||
                        subSequence[i].ToString().Equals("A"))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Is C or T after a polymerphism in a subsequence?
        /// </summary>
        /// <returns>true if there is a A, C or T; false else</returns>
        private bool IsCOrGBeforePolymorphismInRange(SubSequence subSequence, int indexOfCpnChar, string cpnChar)
        {
            if (cpnChar == "C")
            {
                for (int i = indexOfCpnChar = indexOfCpnChar + 1; i < subSequence.Length; ++i)
                {
                    if (subSequence[i].ToString().Equals("T") ||
                        subSequence[i].ToString().Equals("A"))
                        return false;
                }
            }
            else if (cpnChar == "G")
            {
                for (int i = indexOfCpnChar = indexOfCpnChar + 1; i < subSequence.Length; ++i)
                {
                    if (subSequence[i].ToString().Equals("G") ||
                        subSequence[i].ToString().Equals("A"))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Disables an deselects a checkbox corresponding to the position in subsequence
        /// </summary>
        /// <param name="subSequence">Sequence which contains the character at the position</param>
        /// <param name="indexPosition">Index position of character which belongs to checkbox</param>
        private void DisableAndDeselectCheckBox(SubSequence subSequence, int indexPosition)
        {
            // calculate absolute position
            int abspos = subSequence.GetStartPosition() + indexPosition;

            // search for checkbox with that position
            int index = cpnIndexPositions.IndexOf(abspos);

            // index not negative
            if (index >= 0)
                DisableAndDeselectCheckBox(cpnCheckBoxes[index]);
        }

        /// <summary>
        /// Enables a checkbox corresponding to the position in subsequence
        /// </summary>
        /// <param name="subSequence">Sequence which contains the character at the position</param>
        /// <param name="indexPosition">Index position of character which belongs to checkbox</param>
        private void EnableCheckBox(SubSequence subSequence, int indexPosition)
        {
            // calculate absolute position
            int abspos = subSequence.GetStartPosition() + indexPosition;

            // search for checkbox with that position
            int index = cpnIndexPositions.IndexOf(abspos);

            // index not negative
            if (index >= 0)
            {
                // checkbox not enabled
                if (!cpnCheckBoxes[index].Enabled)
                {
                    // just enable, do NOT check checkboxes again
                    cpnCheckBoxes[index].Enabled = true;
                }
            }
        }

        /// <summary>
        /// Disables an deselects passed checkbox.
        /// </summary>
        /// <param name="checkBox">Checkbox which should be disabled</param>
        private void DisableAndDeselectCheckBox(CheckBoxButton checkBox)
        {
            // checkbox checkable or checked
            if (checkBox.Enabled || checkBox.Checked)
            {
                checkBox.Enabled = false;
                checkBox.Checked = false;
            }
        }

        /// <summary>
        /// Handles the operations to move checkboxes left or right
        /// depending on the deletion or addition of C or G. Might also
        /// create a checkbox at the associated position.
        /// </summary>
        /// <param name="selectionStart">Index position the <i>C</i> or <i>G</i> was added</param>
        /// <param name="selectionLength">Possible length of selection before the addition of <i>C</i> or <i>G</i></param>
        /// <param name="createCheckBoxButton"><tt>true</tt> a <tt>CheckBox</tt> should be created<tt>false</tt> else</param>
        private void OnCpNCharEntered(int selectionStart, int selectionLength, bool createCheckBoxButton)
        {
            // if selection length is zero, only a character is inserted - therefore shift cpn +1
            if (selectionLength == 0)
            {
                // KeyDown fires before the character is inserted, so the existing sites move
                // first. The new box then goes at the now-free selectionStart.
                ShiftCpNPositions(selectionStart, 1, true);
                if (createCheckBoxButton)
                {
                    CreateCheckBoxButton(selectionStart);
                }
            }
            else
            {
                // A typed character replaces the selection: the selected sites are removed, the
                // rest close the gap, and then everything from the caret on opens one slot.
                DeleteStretchAndShiftCpNPositions(selectionStart, selectionLength);
                ShiftCpNPositions(selectionStart, 1, true);
                if (createCheckBoxButton)
                {
                    CreateCheckBoxButton(selectionStart);
                }
            }
        }

        /// <summary>
        /// Find the position of the next / (slash) beginning with the given <tt>indexPosition</tt> and going
        /// forward (to the next)
        /// </summary>
        /// <param name="indexPosition">The index position to start with the search.</param>
        /// <returns>Index position of next slash - or -1 if slash is not present in the rest of the sequencefield</returns>
        private int DetermineIndexPosOfNextSlashAfter(int indexPosition)
        {
            // The search includes the start index itself and returns -1 when no slash follows.
            for (int i = indexPosition; i < pyroTextBox1.Text.Length; ++i)
            {
                if (pyroTextBox1.Text[i].Equals('/'))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Find the position of the next / (slash) beginning with the given <tt>indexPosition</tt> and going
        /// backward (to the previous)
        /// </summary>
        /// <param name="indexPosition">The index position to start with the search.</param>
        /// <returns>Index position of the next slash - or -1 if the slash is not present in the rest of the sequencefield</returns>
        private int DetermineIndexPosOfNextSlashBefore(int indexPosition)
        {
            // The search starts one character before the index, so a slash directly at the caret
            // is not found. It returns -1 when there is none.
            for (int i = indexPosition - 1; i >= 0; --i)
            {
                if (pyroTextBox1.Text[i].Equals('/'))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Change the checked state of all checkboxes to the passed state.
        /// </summary>
        /// <param name="stateChecked">The new state to set the checkboxes.</param>
        private void ChangeCheckedStateOfAllCpNPositions(bool stateChecked)
        {
            // set all cpn state to the new state
			foreach (var cpNCheckBox in CpNCheckBoxes)
			{
                // Detaching the handler suppresses one event per box. A single event follows after
                // the loop.
                cpNCheckBox.CheckBoxCheckedChanged -= cb_CheckBoxCheckedChanged;
                // Disabled sites are never changed by select all or deselect all.
                if (cpNCheckBox.Enabled)
				{
                    cpNCheckBox.Checked = stateChecked;
                }
                cpNCheckBox.CheckBoxCheckedChanged += cb_CheckBoxCheckedChanged;
            }
            // tell the outer world that there there has been a click in any checkbox
            // has to be here, because of multiple checkbox actions simultaneous is faster
            RaiseCpNPosCheckBoxChangedEvent();
        }

        private void RaiseCpNPosCheckBoxChangedEvent()
        {
            // The bulk change is reported with null event args, so subscribers must accept a null
            // argument.
            RaiseCpNPosCheckBoxChangedEvent(null);
        }

        private void RaiseCpNPosCheckBoxChangedEvent(CheckBoxButtonEventArgs eventArgs)
        {
            // The delegate is invoked directly and is skipped when there are no subscribers.
            if (CpNPosCheckBoxChanged != null)
                CpNPosCheckBoxChanged(this, eventArgs);
        }
        #endregion

        #region event handlers
        /// <summary>
        /// Handles the click event from the btnSelectAllCpN button.
        /// </summary>
        /// <param name="sender">The button which calls this method.</param>
        /// <param name="e">Parameters of the onclick event.</param>
        private void btnSelectAllCpN_Click(object sender, EventArgs e)
        {
            ChangeCheckedStateOfAllCpNPositions(true);
        }

        /// <summary>
        /// Handles the click event from the btnDeselectAllCpN button.
        /// </summary>
        /// <param name="sender">The button which calls this method.</param>
        /// <param name="e">Parameters of the onclick event.</param>
        private void btnDeselectAllCpN_Click(object sender, EventArgs e)
        {
            ChangeCheckedStateOfAllCpNPositions(false);
        }

        /// <summary>
        /// pyroTextBox1 KeyPress event handler. Handles the key press input.
        /// </summary>
        /// <param name="sender">The button which calls this method.</param>
        /// <param name="e">Parameters of the onkeypress event.</param>
        private void pyroTextBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // if the textbox is ReadOnly then don't add any character
            if (pyroTextBox1.ReadOnly == false)
            {
                // current count of characters in the text box - do not allow more 
                if (pyroTextBox1.TextLength == pyroTextBox1.MaxLength
                    && pyroTextBox1.SelectionLength == 0)
                    return;             // the user cannot insert more characters in this case

                // get the filter set and check if the character is allowed for the mark caret textbox
                string chars = pyroTextBox1.InputFilter;
                // The first and last characters of the filter string are dropped. What remains is
                // searched character by character for the typed key.
                chars = chars.Remove(0, 1);
                chars = chars.Remove(chars.Length - 1, 1);
                // C and G must be checked for explicit checkboxes otherwise cpn checkboxes are removed
                chars = chars.Replace("CG", "");

                // loop through the allowed string
                foreach (var ch in chars)
                {
                    // if the entered character is in the allowed textbox string
                    if (e.KeyChar.Equals(ch) && (!ch.Equals('C')) && (!ch.Equals('G')))
                    {
                        // no selection => only character is inserted
                        if (pyroTextBox1.SelectionLength == 0)
                        {
                            // insert character at specified position in the box
                            ShiftCpNPositions(pyroTextBox1.SelectionStart, 1, true);
                        }
                        // there is a selection => overwrite selection with inserted character
                        else
                        {
                            DeleteStretchAndShiftCpNPositions(pyroTextBox1.SelectionStart,
                                pyroTextBox1.SelectionLength);
                            ShiftCpNPositions(pyroTextBox1.SelectionStart, 1, true);
                        }
                    }
                }
            }    
        }
        
        /// <summary>
        /// pyroTextBox1 KeyDowm event handler. Handles the key input (including control sequences like ctrl + v,
        /// ctrl + z or the like).
        /// </summary>
        /// <param name="sender">The button which calls this method.</param>
        /// <param name="e">Parameters of the onkeydown event.</param>
        private void pyroTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // if the textbox is ReadOnly then don't do anything
            if (pyroTextBox1.ReadOnly == false)
            {
                // evaluate certain key combinations (CTRL + Entf, Entf, Rücktaste, und CTRL + Rücktaste)
                switch (e.KeyData)
                {
                    // ctrl + rücktaste
                    case Keys.Back | Keys.Control:
                        // At the start of the text there is nothing to the left to delete.
                        if (pyroTextBox1.SelectionStart != 0)
                        {
                            // get the index of a slash before the current character if there is one
                            // if not, indexSlash = -1
                            int indexSlash = DetermineIndexPosOfNextSlashBefore(pyroTextBox1.SelectionStart) + 1;

                            // we have to delete the character and the subsequent checkbox
                            int lengthToDelete = pyroTextBox1.SelectionStart - indexSlash;
                            if (lengthToDelete > 0)
                            {
                                DeleteStretchAndShiftCpNPositions(indexSlash, lengthToDelete);
                            }
                            else
                            {
                                // The length is zero when the caret sits just after a slash. Only
                                // one character, the slash, goes, so later sites move left by one.
                                ShiftCpNPositions(pyroTextBox1.SelectionStart, 1, false);
                            }
                        }
                        break;
                    // ctrl + entf
                    case Keys.Delete | Keys.Control:
                        {
                            // get the index of a slash after the current character if there is one
                            // if not, indexSlash = -1
                            int indexSlash = DetermineIndexPosOfNextSlashAfter(pyroTextBox1.SelectionStart);
                            // next slash is available
                            if (indexSlash != -1)
                            {
                                // go deal with cpns, character, everything up to the slash
                                int lengthToDelete = indexSlash - pyroTextBox1.SelectionStart;
                                if (lengthToDelete > 0)
                                {
                                    DeleteStretchAndShiftCpNPositions(pyroTextBox1.SelectionStart, lengthToDelete);
                                }
                                else
                                {
                                    // The caret is directly on a slash, so one character is
                                    // removed.
                                    ShiftCpNPositions(pyroTextBox1.SelectionStart, 1, false);
                                }
                            }
                            else
                            {
                                // finish option: no slash is available anymore, so move any cpn after cursor position
                                DeleteStretchAndShiftCpNPositions(pyroTextBox1.SelectionStart,                                    pyroTextBox1.TextLength);
                            }
                            break;
                        }
                    // entf
                    case Keys.Delete:
                        // there is a selection -> handle the complete selection
                        if (pyroTextBox1.SelectionLength > 0)
                        {
                            DeleteStretchAndShiftCpNPositions(pyroTextBox1.SelectionStart,                                pyroTextBox1.SelectionLength);
                        }
                        // delete then key (Entf) was pressed => the character is on the current index position
                        else if (cpnIndexPositions.Contains(pyroTextBox1.SelectionStart))
                        {
                            // remove the element in the region (because the CpN has been removed)
                            DeleteCpNPositionAt(pyroTextBox1.SelectionStart);
                            // After the removal the list holds only positions after the caret, and
                            // the shift pulls them one slot left.
                            ShiftCpNPositions(pyroTextBox1.SelectionStart, 1, false);
                        }
                        // no cpn at current selected position -> move the cpns on the right one to the left
                        else
                        {
                            ShiftCpNPositions(pyroTextBox1.SelectionStart, 1, false);
                        }
                        break;
                }

                // other key combinations and single keys (Rücktaste)
                // Backspace
                // to suppress the control-character on the left we have
                // to check the backspace ordinary key also
                // this might be hidden in the key-constants
                if (e.KeyData == Keys.Back || 
                    (e.KeyCode == Keys.Back && e.Shift))
                {
                    // there is a selection -> handle the complete selection
                    if (pyroTextBox1.SelectionLength > 0)
                    {
                        DeleteStretchAndShiftCpNPositions(pyroTextBox1.SelectionStart, pyroTextBox1.SelectionLength);
                    }
                    else if (pyroTextBox1.SelectionStart != 0)
                    {
                        // cpn index and back space was hit => remove this cpn and shift the cpns after selection to the left
                        if (cpnIndexPositions.Contains(pyroTextBox1.SelectionStart - 1))
                        {
                            // remove the element in the region (because the CpN has been removed)
                            DeleteCpNPositionAt(pyroTextBox1.SelectionStart - 1);
                            // After removing the site at SelectionStart - 1, shifting from
                            // SelectionStart moves every later site left by one.
                            ShiftCpNPositions(pyroTextBox1.SelectionStart, 1, false);
                        }
                        // no cpn at current selected position - characters going to be removed
                        // move the cpns after the selection start to the left
                        else
                        {
                            ShiftCpNPositions(pyroTextBox1.SelectionStart, 1, false);
                        }
                    }
                }

                // cut the selection - the cpns in the selection are removed
                if (e.KeyData == (Keys.X | Keys.Control) && pyroTextBox1.SelectionLength > 0)
                {
                    // Cut removes the selection like Delete. The text change itself happens after
                    // this handler.
                    DeleteStretchAndShiftCpNPositions(pyroTextBox1.SelectionStart, pyroTextBox1.SelectionLength);
                }

                // not more possible to enter characters (reach maximum possible amount)
                if (pyroTextBox1.TextLength == pyroTextBox1.MaxLength
                    && pyroTextBox1.SelectionLength == 0)
                    return;             // the user cannot insert more characters in this case
            
                // forward direction: C ~ add CpN, G ~ do not add CpN
                if (dnaDirection == SequenceDirection.Forward)
                {
                    // check if C was pressed
                    if (e.KeyData == Keys.C || (e.KeyCode == Keys.C && e.Shift))
                    {
                        // Forward: a typed C creates a site, while a typed G only shifts the
                        // existing ones. The reverse block swaps the roles.
                        OnCpNCharEntered(pyroTextBox1.SelectionStart, pyroTextBox1.SelectionLength, true);
                    }
                    // check if G was pressed
                    if (e.KeyData == Keys.G || (e.KeyCode == Keys.G && e.Shift))
                    {
                        OnCpNCharEntered(pyroTextBox1.SelectionStart, pyroTextBox1.SelectionLength, false);
                    }
                }
                // reverse direction: G ~ add CpN, C ~ do not add CpN
                if (dnaDirection == SequenceDirection.Reverse)
                {
                    // check if G was pressed
                    if (e.KeyData == Keys.G || (e.KeyCode == Keys.G && e.Shift))
                    {
                        OnCpNCharEntered(pyroTextBox1.SelectionStart, pyroTextBox1.SelectionLength, true);
                    }
                    // check if C was pressed
                    if (e.KeyData == Keys.C || (e.KeyCode == Keys.C && e.Shift))
                    {
                        OnCpNCharEntered(pyroTextBox1.SelectionStart, pyroTextBox1.SelectionLength, false);
                    }
                }
            }
        }

        /// <summary>
        /// pyroTextBox1 KeyUp event handler. Handles the control sequence ctrl + z and invokes there the recalculation
        /// of the cpn checkbox positions.
        /// </summary>
        /// <param name="sender">The button which calls this method.</param>
        /// <param name="e">Parameters of the onkeyup event.</param>
        private void pyroTextBox1_KeyUp(object sender, KeyEventArgs e)
        {
            // if the textbox is ReadOnly then don't do anything
            if (pyroTextBox1.ReadOnly == false)
            {
                // ctrl + z => recalculate cpn positions
                if (e.KeyData == (Keys.Z | Keys.Control))
                {
                    // Undo can change the text in arbitrary ways, so the sites are rebuilt from
                    // scratch instead of shifted.
                    CalculateAndShowCpNPositions();
                }

                // always update cpn positions at the end
                UpdateCpNPositions();

                // check if state of all labels is valid for the current dna character
                VerifyAllCpNPositions();
                // display cpn gadget if there are index positions available
                DisplayAdditonalCpNGadget(cpnIndexPositions.Count > 0);       // just for safety - but not necessary
            }
        }

        /// <summary>
        /// Changeevent handler of the textbox. After the selection has been changed the checbox positions
        /// are updated just in case some text has been deleted by the mouse input for example.
        /// </summary>
        /// <param name="sender">The button which calls this method.</param>
        /// <param name="e">Parameters of the selectionchange event.</param>
        private void pyroTextBox1_SelectionChanged(object sender, EventArgs e)
        {
            // if the textbox is ReadOnly then don't update anything
            if (pyroTextBox1.ReadOnly == false)
            {
                // This realigns the boxes after changes that do not come through the key handlers,
                // for example mouse edits.
                UpdateCpNPositions();
            }

        }

        /// <summary>
        /// Size changed event handler of the control. When the size has been changed the 
        /// checbox positions are updated.
        /// </summary>
        /// <param name="sender">The control which calls this method.</param>
        /// <param name="e">Parameters of the sizechanged event.</param>
        private void MarkCaretTextBoxCpNPos_SizeChanged(object sender, EventArgs e)
        {
            // if the textbox is ReadOnly then don't update anything
            if (pyroTextBox1.ReadOnly == false)
            {
                // Character positions move when the control is resized, so the boxes are placed
                // again.
                UpdateCpNPositions();
            }

        }

        /// <summary>
        /// event handler for paste event
        /// </summary>
        private void pyroTextBox1_PasteText(object sender, PasteTextEventArgs e)
        {
            // if the textbox is ReadOnly then don't add any character
            if (pyroTextBox1.ReadOnly == false)
            {
                // The replaced selection is removed first. Then everything from the paste point
                // moves right by the pasted length, which frees exactly the slots filled by the
                // loops below.
                DeleteStretchAndShiftCpNPositions(e.SelectionStart, e.SelectionLength);
                ShiftCpNPositions(e.SelectionStart, e.TextToPaste.Length, true);

                // Pasted characters are scanned, not the whole text. Each site's absolute index is
                // its offset in the pasted text plus the start of the paste. For example, pasting
                // "ACG" at 5 in forward direction creates a box at 6.
                char[] dnaSeqChar = e.TextToPaste.ToCharArray();

                // forward direction and insert complementary sequence, search for C
                if (dnaDirection == SequenceDirection.Forward)
                {
                    for (int i = 0; i < dnaSeqChar.Length; i++)
                    {
                        if (dnaSeqChar[i] == 'C' || dnaSeqChar[i] == 'c')
                        {
                            CreateCheckBoxButton(i + e.SelectionStart);
                        }
                    }
                }
                // reverse direction and insert complementary sequence, search for G
                if (dnaDirection == SequenceDirection.Reverse)
                {
                    for (int i = 0; i < dnaSeqChar.Length; i++)
                    {
                        if (dnaSeqChar[i] == 'G' || dnaSeqChar[i] == 'g')
                        {
                            CreateCheckBoxButton(i + e.SelectionStart);
                        }
                    }
                }
                // The paste is forwarded to subscribers only after the site lists match the new
                // text.
                if (PasteText != null)
                    PasteText(this, e);

            }
        }
        /// <summary>
        /// Event handler if checkbox button is clicked.
        /// Invokes RasieCpNPosCheckBoxChanged event.
        /// </summary>
        private void cb_CheckBoxCheckedChanged(object sender, CheckBoxButtonEventArgs e)
        {
            RaiseCpNPosCheckBoxChangedEvent(e);
        }
        #endregion

        #endregion
        #endregion

        #region designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls, including the
            // checkboxes, are disposed by the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelSelectCpN = new Label();
            this.buttonSelectAllCpN = new Button();
            this.buttonDeselectAllCpN = new Button();
            this.SuspendLayout();
            // 
            // pyroTextBox1
            // 
            this.pyroTextBox1.Location = new Point(5, 50);
            // 
            // labelSelectCpN
            // 
            this.labelSelectCpN.Location = new Point(5, 12);
            this.labelSelectCpN.Name = "labelSelectCpN";
            this.labelSelectCpN.Size = new Size(161, 13);
            this.labelSelectCpN.TabIndex = 1;
            this.labelSelectCpN.Text = "Select CpN positions to analyze:";
            this.labelSelectCpN.Visible = false;
            // 
            // buttonSelectAllCpN
            // 
            this.buttonSelectAllCpN.Location = new Point(172, 6);
            this.buttonSelectAllCpN.Name = "buttonSelectAllCpN";
            this.buttonSelectAllCpN.Size = new Size(75, 23);
            this.buttonSelectAllCpN.TabIndex = 2;
            this.buttonSelectAllCpN.Text = "Select All";
            this.buttonSelectAllCpN.UseVisualStyleBackColor = true;
            this.buttonSelectAllCpN.Visible = false;
            this.buttonSelectAllCpN.Click += new EventHandler(this.btnSelectAllCpN_Click);
            // 
            // buttonDeselectAllCpN
            // 
            this.buttonDeselectAllCpN.Location = new Point(253, 6);
            this.buttonDeselectAllCpN.Name = "buttonDeselectAllCpN";
            this.buttonDeselectAllCpN.Size = new Size(75, 23);
            this.buttonDeselectAllCpN.TabIndex = 3;
            this.buttonDeselectAllCpN.Text = "Deselect All";
            this.buttonDeselectAllCpN.UseVisualStyleBackColor = true;
            this.buttonDeselectAllCpN.Visible = false;
            this.buttonDeselectAllCpN.Click += new EventHandler(this.btnDeselectAllCpN_Click);
            // 
            // MarkCaretTextBoxCpNPos
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.labelSelectCpN);
            this.Controls.Add(this.buttonDeselectAllCpN);
            this.Controls.Add(this.buttonSelectAllCpN);
            this.Name = "MarkCaretTextBoxCpNPos";
            this.Size = new Size(482, 85);
            this.Controls.SetChildIndex(this.buttonSelectAllCpN, 0);
            this.Controls.SetChildIndex(this.buttonDeselectAllCpN, 0);
            this.Controls.SetChildIndex(this.labelSelectCpN, 0);
            this.Controls.SetChildIndex(this.pyroTextBox1, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
