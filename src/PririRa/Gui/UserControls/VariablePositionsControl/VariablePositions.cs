using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using PririRa.Utils;

namespace PririRa.Gui.UserControls.VariablePositionsControl
{
	/// <summary>
	/// holds and draws the variable positions of a sequence
	///</summary>
	internal class VariablePositions : IDisposable
	{
		#region fields, properties and event

		/// <summary>
		/// Kept in insertion order; lookups by position number and by mouse location scan it front
		/// to back and return the first match.
		/// </summary>
		private List<VariablePosition> _variablePositionList = new List<VariablePosition>(20);
		/// <summary>
		/// Relative width weights of the row columns, not pixel widths; they are read only through
		/// the properties below.
		/// </summary>
		private int _positionNumberWidthWeight = 10;
		private int _positionNameWidthWeight = 30;
		private int _positionTypeWidthWeight = 10;
		private int _levelBarWidthWeight = 50;
		private int _analyzeWidthWeight = 10;
		private int _columnSpacing = 2;
		private bool _makeAllMethylationRangesEqual = false;
		private VariablePositionsControlLayout _layout;
		private Control _parent;
		private Rectangle _rectangle;

		/// <summary>
		/// should the range of all possibly methylation sites be the same
		/// </summary>
		public bool MakeAllMethylationRangesEqual
		{
			get { return _makeAllMethylationRangesEqual; }
			set { _makeAllMethylationRangesEqual = value; }
		}
		public int PositionNumberWidthWeight
		{
			get { return _positionNumberWidthWeight; }
			set { _positionNumberWidthWeight = value; }
		}
		public int PositionNameWidthWeight
		{
			get { return _positionNameWidthWeight; }
			set { _positionNameWidthWeight = value; }
		}

		public int PositionTypeWidthWeight
		{
			get { return _positionTypeWidthWeight; }
			set { _positionTypeWidthWeight = value; }
		}

		public int LevelBarWidthWeight
		{
			get { return _levelBarWidthWeight; }
			set { _levelBarWidthWeight = value; }
		}
		public int AnalyzeWidthWeight
		{
			get { return _analyzeWidthWeight; }
			set { _analyzeWidthWeight = value; }
		}
		public int ColumnSpacing
		{
			get { return _columnSpacing; }
			set { _columnSpacing = value; }
		}


		/// <summary>
		/// Occurs when the name, the analyze status or the range of a variable position changes.
		/// </summary>
		public event ValueChangedHandler ValueChanged;

		/// <summary>
		/// Nullable arguments carry values that a position may not have: analyze and the range are
		/// null for positions created without them, such as non-analyzable types.
		/// </summary>
		public delegate void ValueChangedHandler(int position, string name, bool? analyze, int? low, int? high);
		
		#endregion

		/// <summary>
		/// Initializes a new instance of the VariablePositions class.
		/// </summary>
		/// <param name="parent">parent control, where the positions are drawn</param>
		/// <param name="layout">layout object containing the general size information about the layout</param>
		public VariablePositions(Control parent, VariablePositionsControlLayout layout)
		{
			_parent = parent;
			_layout = layout;
		}

		/// <summary>
		/// enables all elements if true and diables all elements if false
		/// </summary>
		/// <param name="status">true enables - false disables</param>
		public void SetEnable(bool status)
		{
			foreach (VariablePosition vp in _variablePositionList)
			{
				vp.Enabled = status;
			}
		}

		#region eventhandling edit positionname

		/// <summary>
		/// transfers the EditSelectedPositionName from Variblepositions
		/// to variableposition
		/// </summary>
		/// eventhandler
		/// <param name="positionNumber">position</param>
		void _variablePosition_EditSelectedPositionName(int positionNumber)
		{
			// Forwards the request from a single row so the owner needs only one subscription for
			// all rows.
			if (EditSelectedPositionName != null)
				EditSelectedPositionName(positionNumber);
		}

		public event editSelectedPositionNameHandler EditSelectedPositionName;

		public delegate void editSelectedPositionNameHandler(int positionNumber);
		#endregion

		/// <summary>
		/// adds a variableposition of the type not analyzable
		/// Dinuc, Trinuc, Tetranuc, NoPolymorphism
		/// </summary>
		/// <param name="nr"></param>
		/// <param name="name"></param>
		/// <param name="enabled"></param>
		public void AddNotAnalyzablePolymorphism(int nr, string name, bool enabled, PolymorphismType type)
		{
			// Non-analyzable types are added with analyze and analyzable both false and no
			// methylation range.
			VariablePosition varPos = new VariablePosition(
				_parent, nr, name, type, false, false, enabled, null, null, _layout);

			Add(varPos);
		}

		/// <summary>
		/// transfers the events from the varPosition to the eventhandler of the 
		/// parent controll
		/// </summary>
		/// also updates the higher and lower methylation, if more than one methylation site
		/// is to be analyzed, since all methylation sites have to have the same range
		/// <param name="position"></param>
		/// <param name="name"></param>
		/// <param name="analyze"></param>
		/// <param name="low"></param>
		/// <param name="high"></param>
		void varPos_ValueChanged(int position, string name, bool? analyze, int? low, int? high)
		{
			// Nothing is forwarded and no other row is synchronized while no one listens, so equal
			// ranges are kept only when a ValueChanged handler is attached.
			if (this.ValueChanged != null)
			{
				ValueChanged(position, name, analyze, low, high);

				// if we make all methylation ranges equal
				// update all methylation sites so that the ranges are equal
				if (MakeAllMethylationRangesEqual && low != null && high != null)
				{
					for (int i = 0; i < _variablePositionList.Count; i++)
					{
						// only update the methylation range of methylation sites
						// which are not the current site
						if (_variablePositionList[i].PositionNumber != position)
						{

							//only update the methylation ranges, which are to be analyzed
							// and analyzable
							if (_variablePositionList[i].Analyze != null)
							{
								// Rows that are not analyzed or not analyzable keep their own
								// range; only analyzed, analyzable rows are forced to the shared
								// low and high.
								if (_variablePositionList[i].Analyze.Value && _variablePositionList[i].Analyzable
									&& (_variablePositionList[i].PositionType == PolymorphismType.CpGMeth
									|| _variablePositionList[i].PositionType == PolymorphismType.CpNMeth))
								{
									// Each receiving row gets the same low and high, so after one
									// edit all analyzed methylation rows show one range, e.g. 10
									// to 40 copied from the edited row.
									_variablePositionList[i].UpdateLowAndHigh(low, high);
								}
							}
						}

					}
				}
			}
		}
		/// <summary>
		/// adds a variableposition containing a methylation site
		/// </summary>
		/// <param name="nr">the nr of the position, not starting at 0</param>
		/// <param name="name">the name of the methylation site</param>
		/// <param name="analyze">should the methylation site be analyzed</param>
		/// <param name="lowMeth">the lower methylation </param>
		/// <param name="highMeth"></param>
		/// <param name="enabled"> should the methylation site enable a user
		/// to set its status</param>
		public void AddCpGSite(int nr, string name, bool analyze, int lowMeth, int highMeth,bool enabled)
		{
			VariablePosition varPos = new VariablePosition(
				_parent, nr, name, PolymorphismType.CpGMeth, analyze, true, enabled, lowMeth, highMeth, _layout);

			Add(varPos);
		}

		/// <summary>
		/// adds a variableposition containing a methylation site
		/// </summary>
		/// <param name="nr">the nr of the position, not starting at 0</param>
		/// <param name="name">the name of the methylation site</param>
		/// <param name="analyze">should the methylation site be analyzed</param>
		/// <param name="lowMeth">the lower methylation </param>
		/// <param name="highMeth"></param>
		/// <param name="enabled"> should the methylation site enable a user
		/// to set its status</param>
		public void AddCpNSite(int nr, string name, bool analyze, int lowMeth, int highMeth, bool enabled)
		{
			VariablePosition varPos = new VariablePosition(
				_parent, nr, name, PolymorphismType.CpNMeth, analyze, true, enabled, lowMeth, highMeth, _layout);

			Add(varPos);
		}

		/// <summary>
		/// adds a variableposition containing a SNPSite
		/// </summary>
		/// <param name="nr">the nr of the position, not starting at 0</param>
		/// <param name="name">the name of the SNPsite</param>
		/// <param name="analyze">should the SNPsite be analyzed </param>
		/// <param name="enabled">should the SNPsite can be enabled (Analyzed)</param>
		public void AddAnalyzableSNPSite(int nr, string name, bool analyze, bool enabled)
		{
			VariablePosition varPos = new VariablePosition(
				_parent, nr, name, PolymorphismType.SNP, analyze, true, enabled, null, null, _layout);

			Add(varPos);
		}

		/// <summary>
		/// adds a variableposition containing a InDel Site
		/// </summary>
		/// <param name="nr">the nr of the position, not starting at 0</param>
		/// <param name="name">the name of the InDel</param>
		/// <param name="analyze">should the InDel be analyzed</param>
		/// <param name="enabled">should the SNPsite can be enabled (Analyzed)</param>
		public void AddAnalyzableInDelSite(int nr, string name, bool analyze, bool enabled)
		{
			VariablePosition varPos = new VariablePosition(
				_parent, nr, name, PolymorphismType.InDel, analyze, true, enabled, null, null, _layout);

			Add(varPos);
		}

		/// <summary>
		/// clears all added variable positions
		/// so that a new list can be set
		/// </summary>
		public void Clear()
		{
			this._variablePositionList.Clear();
			// The layout count must follow the list, otherwise the layout keeps sizing rows that
			// no longer exist.
			this._layout.NrPositions = 0;
		}

		/// <summary>
		/// gets the name of a polymorphism at 
		/// the position polymorphismNr
		/// </summary>
		/// <param name="polymorphismNr">the number of the polymorphism
		/// at whose position to get the name from</param>
		/// <returns>returns null if the position does not exist</returns>
		public string GetPolymorphismName(int polymorphismNr)
		{
			VariablePosition vp = GetVariablePosition(polymorphismNr);
			if (vp == null)
				return null;
			return vp.PositionName;
		}

		/// <summary>
		/// gets a boolean saying if the position is enabled at the 
		/// position polymorphismNr a polymorphism should not not be
		/// enabled when it is not allowed to be analyzed (e.g. the sequence is outside the allowed sequence)
		/// </summary>
		/// <param name="polymorphismNr">
		/// the number of the polymorphism
		/// at whose position to get the enabled from</param>
		/// <returns></returns>
		public bool IsPolymorphismEnabled(int polymorphismNr)
		{
			// Unlike GetPolymorphismName, this throws a NullReferenceException for an unknown
			// number because the lookup returns null.
			return GetVariablePosition(polymorphismNr).Enabled;
		}

		/// <summary>
		/// gets the polymorphism type of a polymorhism
		/// </summary>
		/// <param name="polymorphismNr">the position whose polymorphism type is desicred</param>
		/// <returns></returns>
		public PolymorphismType? GetPolymorphismType(int polymorphismNr)
		{
			// Throws for an unknown number for the same reason; the result is never null when it
			// returns.
			return new PolymorphismType?(GetVariablePosition(polymorphismNr).PositionType);
		}

		/// <summary>
		/// returns if the methylation site is to be analyzed
		/// </summary>
		/// <param name="polymorphismNr"></param>
		/// <returns></returns>
		public bool? GetCpGAnalyze(int polymorphismNr)
		{
			// Throws for an unknown number; a null result means the row has no analyze state, not
			// that it is missing.
			return GetVariablePosition(polymorphismNr).Analyze;
		}
		/// <summary>
		/// gets the low normal methylation level for a 
		/// methylation site if type is set to methylation
		/// </summary>
		/// <param name="polymorphismNr"></param>
		/// <returns>the low normal methylation level
		/// null if the polymorphismNr is out of range or the polymorphism is not a methylation site</returns>
		public decimal? GetCpGLowNormalMethylationLevel(int polymorphismNr)
		{
			VariablePosition vp = GetVariablePosition(polymorphismNr);
			if (vp == null)
				return null;
			// Low is null for positions created without a range, so non-methylation rows return
			// null as well as unknown numbers.
			int? low = vp.Low;
			if (low == null)
				return null;
			return (decimal)low.Value;
		}
		/// <summary>
		/// gets the upper normal methylation level for a 
		/// methylation site if type is set to methylation
		/// </summary>
		/// <param name="polymorphismNr"></param>
		/// <returns>the upper normal methylation level
		/// null if the polymorphismNr is out of range or the polymorphism is not a methylation site</returns>
		public decimal? GetCpGUpperNormalMethylationLevel(int polymorphismNr)
		{
			VariablePosition vp = GetVariablePosition(polymorphismNr);
			if (vp == null)
				return null;
			int? high = vp.High;
			if (high == null)
				return null;
			return (decimal?)high.Value;
		}


		#region private functions
		/// <summary>
		/// calculates a recangle containing the specific variableposition
		/// </summary>
		/// <param name="positionNumber"></param>
		/// <returns></returns>
		Rectangle VariablePositionRectangle(int positionNumber)
		{
			return _layout.VariablePositionRectangle(positionNumber);
		}
		/// <summary>
		/// the rectangle containing all other rectangles of the VariablePositions controll
		/// </summary>
		public Rectangle Rectangle
		{
			get { return this._rectangle; }
			set { _rectangle = value; }
		}


		internal void Draw(Graphics g)
		{
			foreach (VariablePosition vp in _variablePositionList)
			{
				vp.Draw(g);
			}
		}

		/// <summary>
		/// Returns false and drops the row when another position number already uses the exact
		/// name; the result is not checked by the Add methods, so a duplicate is ignored silently.
		/// </summary>
		private bool Add(VariablePosition varPos)
		{
			//check that the name isnt used by another name
			if (!IsTheNameAlreadyUsed(varPos))
			{
				//add varPosition
				_variablePositionList.Add(varPos);
				// Handlers are attached only to rows that were accepted, so a rejected row raises
				// nothing here.
				varPos.ValueChanged += new VariablePosition.ValueChangedHandler(varPos_ValueChanged);
				varPos.EditSelectedPositionName += new VariablePosition.editSelectedPositionNameHandler(_variablePosition_EditSelectedPositionName);
				// Keeps the layout in step with the list so row rectangles are computed for every
				// entry.
				_layout.NrPositions = _variablePositionList.Count;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// this functions sees if the name can be used for the position
		/// </summary>
		/// <param name="position">
		/// the position of the variableposition</param>
		/// <param name="newName">the name which is checked</param>
		/// <returns>returns false when the name is empty or used by another position</returns>
		public bool IsValidPositionName(int position, string newName)
		{
			// Empty names are refused before the loop; a name of spaces only is not empty here and
			// passes this check.
			if (string.IsNullOrEmpty(newName))
				return false;

			//if name is the same as another name
			foreach (VariablePosition vp in this._variablePositionList)
			{
				// Trailing spaces are ignored on both sides, so "A1 " conflicts with "A1"; leading
				// spaces still count.
				if (newName.TrimEnd(" ".ToCharArray())
					== vp.PositionName.TrimEnd(" ".ToCharArray())
					&& position != vp.PositionNumber)
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// updates the positionName of the position with newName
		/// </summary>
		/// <param name="position">
		/// the position whose name should be updated</param>
		/// <param name="newName">the newName of the position</param>
		/// <returns> true if the name was updated, false if the name is not
		/// a valid positionName</returns>
		public bool UpdatePositionName(int position, string newName)
		{
			// Callers must not pass null; TrimEnd is called before the null check in
			// IsValidPositionName.
			string newNameReal = newName.TrimEnd(" ".ToCharArray());

			if (!IsValidPositionName(position, newNameReal))
				return false;
			// A valid name does not prove the position exists; an unknown number makes vp null and
			// the next line throws.
			VariablePosition vp = this.GetVariablePosition(position);
			//dont recall valueChanged, if not needed
			if (vp.PositionName.TrimEnd(" ".ToCharArray()) ==
				newNameReal.TrimEnd(" ".ToCharArray()))
				return true;

			// Stored without trailing spaces, so later comparisons and the event see the trimmed
			// name.
			vp.PositionName = newName.TrimEnd(" ".ToCharArray());

			// Raised directly rather than through the row, so the range synchronization in
			// varPos_ValueChanged is not run for a rename.
			if (this.ValueChanged != null)
				ValueChanged(vp.PositionNumber, vp.PositionName, vp.Analyze, vp.Low, vp.High);

			return true;
		}

		/// <summary>
		/// checks whether the name is used by another VariablePosition
		/// </summary>
		/// <param name="varPos"></param>
		/// <returns></returns>
		private bool IsTheNameAlreadyUsed(VariablePosition varPos)
		{
			foreach (VariablePosition vp in this._variablePositionList)
			{
				// Exact comparison without trimming, so this is weaker than IsValidPositionName on
				// trailing spaces.
				if (varPos.PositionName == vp.PositionName &&
					varPos.PositionNumber != vp.PositionNumber)
					return true;
			}
			return false;
		}
		/// <summary>
		/// gets a variableposition at a specified postion/ number
		/// </summary>
		/// <param name="positionNumber"></param>
		/// <returns></returns>
		internal VariablePosition GetVariablePosition(int positionNumber)
		{
			// Returns the first match; duplicate numbers would hide every later row with the same
			// number.
			foreach (VariablePosition vp in this._variablePositionList)
			{
				if (positionNumber == vp.PositionNumber)
					return vp;
			}
			return null;

		}
		/// <summary>
		/// gets the number of positions which contains varriablepositions
		/// </summary>
		public int NrPositions
		{
			get { return this._variablePositionList.Count; }

		}

		/// <summary>
		/// gets a variable position where the mouselocation is located.
		/// </summary>
		/// <param name="mouseLocation"></param>
		/// <returns></returns>
		private VariablePosition GetVariablePosition(Point mouseLocation)
		{
			foreach (VariablePosition vp in this._variablePositionList)
			{
				// Rows are expected not to overlap; where they do, the earliest added row receives
				// the mouse.
				if (vp.Rectangle.Contains(mouseLocation))
					return vp;
			}
			return null;

		}
		#endregion

		internal void MouseMove(Point mouseLocation, MouseButtons mouseButtons)
		{
			VariablePosition vp = GetVariablePosition(mouseLocation);
			if (vp != null)
				vp.MouseMove(mouseLocation, mouseButtons);
		}


		internal void MouseClick(Point mouseLocation)
		{
			VariablePosition vp = GetVariablePosition(mouseLocation);
			if (vp != null)
				vp.MouseClick(mouseLocation);
		}

		internal void MouseDoubleClick(Point mouseLocation)
		{
			VariablePosition vp = GetVariablePosition(mouseLocation);
			if (vp != null)
				vp.MouseDoubleClick(mouseLocation);
		}

		internal void MouseUp(Point mouseLocation, MouseButtons mouseButtons)
		{
			VariablePosition vp = GetVariablePosition(mouseLocation);
			if (vp != null)
				vp.MouseUp(mouseLocation, mouseButtons);
		}

		internal void MouseDown(Point mouseLocation, MouseButtons mouseButtons)
		{
			VariablePosition vp = GetVariablePosition(mouseLocation);
			if (vp != null)
				vp.MouseDown(mouseLocation, mouseButtons);
		}


		#region IDisposable Members
		/// <summary>
		/// removes all handlers of the ValueChanged event
		/// </summary>
		public void Dispose()
		{
			// Only the ValueChanged subscribers are dropped; EditSelectedPositionName handlers and
			// the rows themselves stay.
			ValueChanged = null;
		}
		#endregion
	}
}
