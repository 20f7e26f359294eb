/*
 * Draws and edits one well of a plate setup grid, split into up to three stacked text parts
 * (entry, sample, note) with a row of small icons at its top right. Every part rectangle is
 * derived from the client rectangle and numberOfVisibleParts, and both drawing and hit-testing
 * (MouseDown, GetMouseOverPart, GetToolTip) use those rectangles. The active part is a static
 * shared by every well, so a click in one well picks the part that GetText, SetText, GetEditRect
 * and the copy methods act on in all wells. Create builds new wells that carry this well's default
 * color.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using PririRa.Interfaces;
using PririRa.Utils;

namespace PririRa.Gui.UserControls.PlateSetupControl
{
	public class Well : BorderedCell
	{
		public Well()
		{
			this.defaultWellColor = Colors.DefaultWellColor;
			this.showEntry = true;
			this.Entry = "";
			this.showSample = true;
			this.Sample = "";
			this.showNote = true;
			this.Note = "";
			this.numberOfVisibleParts = 3;
			base.BackColor = this.defaultWellColor;
		}

		/// <summary>
		/// The color overloads first assign the shared default and then overwrite it with
		/// defaultColor, so the argument always wins; BackColor is set last so it takes the final
		/// value.
		/// </summary>
		public Well(Color defaultColor)
		{
			this.defaultWellColor = Colors.DefaultWellColor;
			this.showEntry = true;
			this.Entry = "";
			this.showSample = true;
			this.Sample = "";
			this.showNote = true;
			this.Note = "";
			this.numberOfVisibleParts = 3;
			this.defaultWellColor = defaultColor;
			base.BackColor = this.defaultWellColor;
		}

		public Well(PlateSetupControl parent, int number) : base(parent, number)
		{
			this.defaultWellColor = Colors.DefaultWellColor;
			this.showEntry = true;
			this.Entry = "";
			this.showSample = true;
			this.Sample = "";
			this.showNote = true;
			this.Note = "";
			this.numberOfVisibleParts = 3;
			base.BackColor = this.defaultWellColor;
		}

		public Well(PlateSetupControl parent, int number, Color defaultColor) : base(parent, number)
		{
			this.defaultWellColor = Colors.DefaultWellColor;
			this.showEntry = true;
			this.Entry = "";
			this.showSample = true;
			this.Sample = "";
			this.showNote = true;
			this.Note = "";
			this.numberOfVisibleParts = 3;
			this.defaultWellColor = defaultColor;
			base.BackColor = this.defaultWellColor;
		}

		public Color DefaultColor
		{
			get
			{
				return this.defaultWellColor;
			}
		}

		/// <summary>
		/// Static: reading or setting it affects every Well, and the static constructor starts it
		/// at Entry.
		/// </summary>
		public static Well.Part ActivePart
		{
			get
			{
				return Well.activePart;
			}
			set
			{
				Well.activePart = value;
			}
		}

		/// <summary>
		/// DrawCells draws OptionFirstCell's text in the entry rectangle, the second option in the
		/// sample rectangle and the third in the note rectangle, so what is displayed where can
		/// differ from the part names used for editing.
		/// </summary>
		public WellOptions.WellParamters OptionFirstCell
		{
			get
			{
				return this.optionFirstCell;
			}
			set
			{
				this.optionFirstCell = value;
			}
		}

		public WellOptions.WellParamters OptionSecondCell
		{
			get
			{
				return this.optionSecondCell;
			}
			set
			{
				this.optionSecondCell = value;
			}
		}

		public WellOptions.WellParamters OptionThirdCell
		{
			get
			{
				return this.optionThirdCell;
			}
			set
			{
				this.optionThirdCell = value;
			}
		}

		public bool ShowEntry
		{
			get
			{
				return this.showEntry;
			}
			set
			{
				this.showEntry = value;
				// Recomputes the divisor used by the part rectangles; in this class it resets to 3
				// whatever the flags, and derived classes may override it.
				this.SetNumberOfVisibleParts();
			}
		}

		public bool ShowSample
		{
			get
			{
				return this.showSample;
			}
			set
			{
				this.showSample = value;
				this.SetNumberOfVisibleParts();
			}
		}

		public bool ShowNote
		{
			get
			{
				return this.showNote;
			}
			set
			{
				this.showNote = value;
				this.SetNumberOfVisibleParts();
			}
		}

		public string Note
		{
			get
			{
				return this.note;
			}
			set
			{
				this.note = value;
			}
		}

		public string Sample
		{
			get
			{
				return this.sample;
			}
			set
			{
				this.sample = value;
			}
		}

		public string Entry
		{
			get
			{
				return this.entry;
			}
			set
			{
				this.entry = value;
			}
		}

		/// <summary>
		/// The list is created on first use; each image adds one 12x12 icon slot, filled right to
		/// left.
		/// </summary>
		public void AddImage(Image image, string toolTip)
		{
			if (this.imageList == null)
			{
				this.imageList = new List<WellPicture>();
			}
			WellPicture wellPicture = new WellPicture(image, toolTip);
			this.imageList.Add(wellPicture);
		}

		public void ClearImages()
		{
			if (this.imageList != null)
			{
				this.imageList.Clear();
			}
		}

		public string GetToolTip(int xPos, int yPos)
		{
			if (this.imageList != null)
			{
				int iconNumber = 1;
				foreach (WellPicture wellPicture in this.imageList)
				{
					Rectangle clientRect = base.ClientRect;
					// Icon n (counting from 1) starts 15n pixels left of the right edge: with
					// Right = 100, icon 1 spans x 85 to 97 and icon 2 x 70 to 82, both 3 px below
					// the top.
					Rectangle rectangle = new Rectangle(clientRect.Right - 12 * iconNumber - 3 * iconNumber, base.ClientRect.Top + 3, 12, 12);
					if (rectangle.Contains(xPos, yPos))
					{
						return wellPicture.WellToolTip;
					}
					iconNumber++;
				}
			}
			// Empty string when there are no images or no icon lies under the point.
			return "";
		}

		protected virtual void SetNumberOfVisibleParts()
		{
			this.NumberOfVisibleParts = 3;
		}

		protected int NumberOfVisibleParts
		{
			get
			{
				return this.numberOfVisibleParts;
			}
			set
			{
				this.numberOfVisibleParts = value;
			}
		}

		protected override void DrawBackground(Graphics g)
		{
			base.DrawBackground(g);
			// The highlight shows only on a selected well and only if the active part is visible;
			// Icon and None never match, so the gradient brush never gets the empty rectangle
			// GetActivePartRect returns for them.
			if (base.Selected && ((Well.activePart == Well.Part.Entry && this.ShowEntry) || (Well.activePart == Well.Part.Sample && this.ShowSample) || (Well.activePart == Well.Part.Note && this.ShowNote)))
			{
				this.DrawActivePartBackground(g);
			}
			// Selection also lays a 50% hatch in a 20% darker shade of the back color over the
			// whole border path and a 3 px border, drawn after the highlight so they lie on top.
			if (base.Selected)
			{
				GraphicsPath graphicsPath = base.GetBorder();
				Color darkColor = Colors.GetDarkColor(base.BackColor, 0.2);
				Brush brush = new HatchBrush(HatchStyle.Percent50, darkColor, Color.Transparent);
				g.FillPath(brush, graphicsPath);
				base.DrawBorder(g, graphicsPath, 3);
			}
		}

		protected override void DrawForeground(Graphics g)
		{
			base.DrawForeground(g);
			SolidBrush solidBrush = new SolidBrush(this.ParentControl.ForeColor);
			Rectangle entryRect = this.GetEntryRect();
			// Dotted separators: one along the bottom of the entry rectangle and one along the top
			// of the note rectangle.
			g.DrawLine(new Pen(new HatchBrush(HatchStyle.Percent25, this.ParentControl.ForeColor, base.BackColor)), entryRect.Left, entryRect.Bottom, entryRect.Right, entryRect.Bottom);
			entryRect = this.GetNoteRect();
			g.DrawLine(new Pen(new HatchBrush(HatchStyle.Percent25, this.ParentControl.ForeColor, base.BackColor)), entryRect.Left, entryRect.Top, entryRect.Right, entryRect.Top);
			this.DrawCells(g, solidBrush);
		}

		protected virtual void DrawCells(Graphics g, SolidBrush fntbrush)
		{
			// DrawCell is called once per rectangle, and each call redraws every icon as well as
			// its own text.
			this.DrawCell(this.OptionFirstCell, this.GetEntryRect(), g, fntbrush);
			this.DrawCell(this.OptionSecondCell, this.GetSampleRect(), g, fntbrush);
			this.DrawCell(this.OptionThirdCell, this.GetNoteRect(), g, fntbrush);
		}

		protected virtual void DrawCell(WellOptions.WellParamters wellOption, Rectangle cellRect, Graphics g, SolidBrush fntbrush)
		{
			Rectangle rectangle = cellRect;
			if (this.imageList != null && this.imageList.Count > 0)
			{
				ImageAttributes imageAttributes = new ImageAttributes();
				// Magenta pixels in the icon images are drawn transparent.
				imageAttributes.SetColorKey(Color.Magenta, Color.Magenta);
				int iconNumber = 1;
				using (List<WellPicture>.Enumerator enumerator = this.imageList.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						WellPicture wellPicture = enumerator.Current;
						Rectangle clientRect = base.ClientRect;
						Rectangle destRect = new Rectangle(clientRect.Right - 12 * iconNumber - 3 * iconNumber, base.ClientRect.Top + 3, 12, 12);
						g.DrawImage(wellPicture.WellImage, destRect, 0, 0, wellPicture.WellImage.Width, wellPicture.WellImage.Height, GraphicsUnit.Pixel, imageAttributes);
						iconNumber++;
						rectangle.Width -= 12;
					}
				}
			}
			switch (wellOption)
			{
			case WellOptions.WellParamters.Entry:
			{
				Rectangle textRect = cellRect;
				SizeF textSize = g.MeasureString(this.entry, this.ParentControl.Font);
				// When the text is too wide but at least one line fits, the height is cut to a
				// whole number of lines so wrapping shows no clipped partial line: height 30 with
				// 13 px lines becomes 30 / 13 * 13 = 26.
				if (textSize.Width > textRect.Width && textSize.Height < textRect.Height)
				{
					textRect.Height = textRect.Height / (int)textSize.Height * (int)textSize.Height;
				}
				g.DrawString(this.entry, this.ParentControl.Font, fntbrush, textRect);
				break;
			}
			case WellOptions.WellParamters.Sample:
			{
				Rectangle textRect = cellRect;
				SizeF textSize = g.MeasureString(this.sample, this.ParentControl.Font);
				if (textSize.Width > textRect.Width && textSize.Height < textRect.Height)
				{
					textRect.Height = textRect.Height / (int)textSize.Height * (int)textSize.Height;
				}
				g.DrawString(this.sample, this.ParentControl.Font, fntbrush, textRect);
				break;
			}
			case WellOptions.WellParamters.Note:
			{
				Rectangle textRect = cellRect;
				SizeF textSize = g.MeasureString(this.note, this.ParentControl.Font);
				if (textSize.Width > textRect.Width && textSize.Height < textRect.Height)
				{
					textRect.Height = textRect.Height / (int)textSize.Height * (int)textSize.Height;
				}
				g.DrawString(this.note, this.ParentControl.Font, fntbrush, textRect);
				break;
			}
			}
		}

		/// <summary>
		/// Tests in the fixed order icon, entry, sample, note, so overlaps resolve to the earlier
		/// part; the Show flags are not checked here.
		/// </summary>
		public virtual Well.Part GetMouseOverPart(int xPos, int yPos)
		{
			Rectangle iconRect = this.GetIconRect();
			if (iconRect.Contains(xPos, yPos))
			{
				return Well.Part.Icon;
			}
			Rectangle entryRect = this.GetEntryRect();
			if (entryRect.Contains(xPos, yPos))
			{
				return Well.Part.Entry;
			}
			Rectangle sampleRect = this.GetSampleRect();
			if (sampleRect.Contains(xPos, yPos))
			{
				return Well.Part.Sample;
			}
			Rectangle noteRect = this.GetNoteRect();
			if (noteRect.Contains(xPos, yPos))
			{
				return Well.Part.Note;
			}
			return Well.Part.None;
		}

		/// <summary>
		/// Acts as a prototype: the new well carries this well's default color.
		/// </summary>
		public override ICell Create(PlateSetupControl parent, int well_number)
		{
			return new Well(parent, well_number, this.DefaultColor);
		}

		/// <summary>
		/// Only changes the shared active part; a click outside every visible part leaves it as it
		/// was.
		/// </summary>
		public override void MouseDown(int x, int y)
		{
			if (this.numberOfVisibleParts > 0)
			{
				if (this.ShowEntry)
				{
					Rectangle entryRect = this.GetEntryRect();
					// Contains includes the left and top edges, while the sample and note tests
					// below use strict comparisons and so exclude all four edges.
					if (entryRect.Contains(x, y))
					{
						Well.activePart = Well.Part.Entry;
						return;
					}
				}
				if (this.ShowSample)
				{
					Rectangle sampleRect = this.GetSampleRect();
					if (sampleRect.Left < x && sampleRect.Right > x && sampleRect.Top < y && sampleRect.Bottom > y)
					{
						Well.activePart = Well.Part.Sample;
						return;
					}
				}
				if (this.ShowNote)
				{
					Rectangle noteRect = this.GetNoteRect();
					if (noteRect.Left < x && noteRect.Right > x && noteRect.Top < y && noteRect.Bottom > y)
					{
						Well.activePart = Well.Part.Note;
					}
				}
			}
		}

		private void DrawActivePartBackground(Graphics g)
		{
			if (this.numberOfVisibleParts > 0)
			{
				Rectangle activePartRect = this.GetActivePartRect();
				// Diagonal gradient from mouseOverColor1 to aktColor2, filling only the active
				// part.
				Brush brush = new LinearGradientBrush(activePartRect, Well.mouseOverColor1, Well.aktColor2, LinearGradientMode.ForwardDiagonal);
				g.FillRectangle(brush, activePartRect);
			}
		}

		private Rectangle GetActivePartRect()
		{
			switch (Well.activePart)
			{
			case Well.Part.Entry:
				return this.GetEntryRect();
			case Well.Part.Sample:
				return this.GetSampleRect();
			case Well.Part.Note:
				return this.GetNoteRect();
			}
			// Icon and None have no editable area, so callers get an empty rectangle.
			return new Rectangle(0, 0, 0, 0);
		}

		protected Rectangle GetEntryRect()
		{
			// All three parts share one height, (client height - 4) / parts, inside a 2 px inset;
			// for height 64 and 3 parts each is 20 px, and with no visible parts the height is 0.
			int entryHeight = 0;
			if (this.numberOfVisibleParts > 0)
			{
				entryHeight = (base.ClientRect.Height - 4) / this.numberOfVisibleParts;
			}
			return new Rectangle(base.ClientRect.Left + 2, base.ClientRect.Top + 2, base.ClientRect.Width - 4, entryHeight);
		}

		protected Rectangle GetSampleRect()
		{
			int sampleHeight = 0;
			if (this.numberOfVisibleParts > 0)
			{
				sampleHeight = (base.ClientRect.Height - 4) / this.numberOfVisibleParts;
			}
			int sampleTop = base.ClientRect.Top + 2;
			if (this.ShowEntry)
			{
				// Sample sits directly under entry only when entry is shown; otherwise it takes
				// the top slot.
				sampleTop += sampleHeight;
			}
			return new Rectangle(base.ClientRect.Left + 2, sampleTop, base.ClientRect.Width - 4, sampleHeight);
		}

		protected Rectangle GetNoteRect()
		{
			int noteHeight = 0;
			if (this.numberOfVisibleParts > 0)
			{
				noteHeight = (base.ClientRect.Height - 4) / this.numberOfVisibleParts;
			}
			// Note always takes the last slot: with 3 parts of 20 px its top is client top + 2 +
			// 40.
			int noteTop = base.ClientRect.Top + 2 + (this.numberOfVisibleParts - 1) * noteHeight;
			return new Rectangle(base.ClientRect.Left + 2, noteTop, base.ClientRect.Width - 4, noteHeight);
		}

		protected Rectangle GetIconRect()
		{
			int iconCount = 0;
			if (this.imageList != null)
			{
				iconCount = this.imageList.Count;
			}
			int iconMargin = 3;
			// One rectangle spanning the icon row: it starts at Right - 15 × count and is 12 px
			// per icon wide; with no images it has zero width and contains no point.
			return new Rectangle(base.ClientRect.Right - 12 * iconCount - iconMargin * iconCount, base.ClientRect.Top + iconMargin, 12 * iconCount, 12);
		}

		public override void SetText(string text)
		{
			switch (Well.activePart)
			{
			case Well.Part.Entry:
				this.Entry = text;
				// Clearing the entry switches the well to the empty-well color; a non-empty entry
				// leaves BackColor unchanged.
				if (this.Entry.Length == 0)
				{
					base.BackColor = Well.emptyWellColor;
					return;
				}
				break;
			case Well.Part.Sample:
				this.Sample = text;
				return;
			case Well.Part.Note:
				this.Note = text;
				break;
			default:
				return;
			}
		}

		public override Rectangle GetEditRect()
		{
			return this.GetActivePartRect();
		}

		public override bool EditEnabled
		{
			get
			{
				// Only sample and note can be edited in place; entry, icon and none cannot.
				return Well.activePart == Well.Part.Sample || Well.activePart == Well.Part.Note;
			}
		}

		public override string GetText()
		{
			switch (Well.activePart)
			{
			case Well.Part.Entry:
				return this.Entry;
			case Well.Part.Sample:
				return this.Sample;
			case Well.Part.Note:
				return this.Note;
			}
			// Icon and None have no text.
			return "";
		}

		public override void CopyActivePartTo(ICell c)
		{
			// Goes through the target's SetText, so the text lands in the target's part matching
			// the shared active part and is subject to its empty-entry color rule.
			c.SetText(this.GetText());
		}

		public override void CopyAndIncreaseActivePartTo(ICell c)
		{
			// Copying a cell onto itself does nothing.
			if (this == c)
			{
				return;
			}
			if (Well.activePart != Well.Part.Sample)
			{
				this.CopyActivePartTo(c);
				return;
			}
			try
			{
				bool done = false;
				string text = this.GetText();
				// Only sample text is incremented: its last character must belong to the set
				// returned by Checks.Validator.GetString(0), and the loop then walks back over the
				// ASCII digits before it.
				char[] validatorChars = Checks.Validator.GetString(0).ToCharArray();
				int index = text.LastIndexOfAny(validatorChars);
				int startIndex = index;
				// If no character from the set occurs, or the last match isn't the final
				// character, the text is copied unchanged.
				if (index != -1 && index == text.Length - 1)
				{
					while (!done)
					{
						if (startIndex == 0)
						{
							done = true;
						}
						else
						{
							char previous = text[startIndex - 1];
							if (previous >= '0' && previous <= '9')
							{
								startIndex--;
							}
							else
							{
								done = true;
							}
						}
					}
					// The digit run ending at that last character is parsed and incremented; e.g.
					// S099 becomes S100 and S007 becomes S8, since leading zeros are dropped.
					int number = Convert.ToInt32(text.Substring(startIndex, index - startIndex + 1));
					number++;
					c.SetText(text.Substring(0, startIndex) + number.ToString());
				}
				else
				{
					this.CopyActivePartTo(c);
				}
			}
			catch
			{
				// Any failure, such as a non-numeric tail or an int overflow, falls back to a
				// plain copy.
				this.CopyActivePartTo(c);
			}
		}

		static Well()
		{
			Well.aktColor1 = Color.FromArgb(105, 130, 238);
			Well.aktColor2 = Color.FromArgb(206, 231, 255);
			Well.mouseOverColor1 = Color.FromArgb(165, 193, 237);
			Well.emptyWellColor = Color.WhiteSmoke;
			// Part selection starts at Entry for all wells.
			Well.activePart = Well.Part.Entry;
		}

		private Color defaultWellColor;

		private static Color aktColor1;

		private static Color aktColor2;

		private static Color mouseOverColor1;

		private static Color emptyWellColor;

		private static Well.Part activePart;

		/// <summary>
		/// Created lazily by AddImage, so null means no images; subclasses can also read it.
		/// </summary>
		protected List<WellPicture> imageList;

		private bool showEntry;

		private string entry;

		private bool showSample;

		private string sample;

		private bool showNote;

		private string note;

		/// <summary>
		/// Divisor for every part height; 0 collapses all parts to zero height and disables the
		/// highlight and MouseDown.
		/// </summary>
		private int numberOfVisibleParts;

		private WellOptions.WellParamters optionFirstCell;

		private WellOptions.WellParamters optionSecondCell;

		private WellOptions.WellParamters optionThirdCell;

		/// <summary>
		/// Icon and None come only from hit-testing, and GetActivePartRect treats both as having no
		/// area.
		/// </summary>
		public enum Part
		{
			Entry,
			Sample,
			Note,
			Icon,
			None
		}

		public enum WellIcon
		{
			None,
			Info,
			Warning
		}
	}
}
