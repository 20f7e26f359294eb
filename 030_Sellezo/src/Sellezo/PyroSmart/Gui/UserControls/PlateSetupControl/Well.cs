/*
 * Well is a plate cell that shows up to three stacked text parts (entry, sample and note) and a
 * strip of small icons in its top right corner, each icon with its own tooltip. Which part is
 * active is one static value shared by all wells. MouseDown sets it, and SetText, GetText,
 * GetEditRect, EditEnabled and the selection highlight all act on it. Painting runs through the
 * base Draw: DrawBackground highlights the active part and hatches a selected well, then
 * DrawForeground draws separators and the three text cells. Every part rectangle comes from
 * dividing the client height by NumberOfVisibleParts.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.UserControls.PlateSetupControl
{
    public class Well : BorderedCell
    {
        /// <summary>
        /// Created lazily by AddImage, so it stays null until the first image is added; every
        /// reader checks it for null first.
        /// </summary>
        protected List<WellPicture> imageList;
        private static Color _selection_dark_blue = Color.FromArgb(105, 130, 238);
        private static Color _selection_light_blue = Color.FromArgb(206, 231, 255);
        /// <summary>
        /// The mid and light blues are the two ends of the diagonal gradient that
        /// DrawActivePartBackground paints behind the active part.
        /// </summary>
        private static Color _selection_mid_blue = Color.FromArgb(165, 193, 237);

        public enum WellIcon { None=0, Info=1, Warning=2 };

        /// <summary>
        /// The constructors that take a color replace this value, and Create passes it on to new
        /// wells, so a prototype's color carries over to the cells it produces.
        /// </summary>
        private Color _default_color = Colors.DefaultWellColor;
        private bool _show_entry = true;
        private string _entry = "";

        private bool _show_sample = true;
        private string _sample = "";

        private bool _show_note = true;
        private string _note = "";

        /// <summary>
        /// Divisor for the part layout in GetEntryRect, GetSampleRect and GetNoteRect; a value of
        /// zero gives all parts zero height.
        /// </summary>
        private int _numb_visible_parts = 3;
        /// <summary>
        /// Assigned to BackColor by SetText when the entry text is set to an empty string.
        /// </summary>
        private static Color _active_background = Color.WhiteSmoke;
        public enum Part{ Entry, Sample, Note, Icon, None };
        /// <summary>
        /// Static, so there is one active part for every well: a click on any well changes what
        /// SetText, GetText, GetEditRect and the highlight act on in all the others.
        /// </summary>
        private static Part _active_part = Part.Entry;

        /// <summary>
        /// These three options choose what DrawCells writes into the top, middle and bottom
        /// rectangles; a value other than Entry, Sample or Note draws nothing in that slot.
        /// </summary>
        private Sellezo.PyroSmart.Utils.WellOptions.WellParamters optionFirstCell;
        private Sellezo.PyroSmart.Utils.WellOptions.WellParamters optionSecondCell;
        private Sellezo.PyroSmart.Utils.WellOptions.WellParamters optionThirdCell;

        public Well()
        {
            this.BackColor = _default_color;
        }
        public Well(Color defaultColor)
        {
            this._default_color = defaultColor;
            this.BackColor = _default_color;
        }
        public Well(PlateSetupControl parent, int number)
            : base(parent, number)
        {
            this.BackColor = _default_color;
        }
        public Well(PlateSetupControl parent, int number, Color defaultColor)
            : base(parent, number)
        {
            this._default_color = defaultColor;
            this.BackColor = _default_color;
        }


        public Color DefaultColor
        {
            get { return _default_color; }
        }

        public static Part ActivePart
        {
            get { return _active_part;}
            set { _active_part = value;}
        }

        public Sellezo.PyroSmart.Utils.WellOptions.WellParamters OptionFirstCell
        {
            get { return optionFirstCell; }
            set { optionFirstCell = value; }
        }

        public Sellezo.PyroSmart.Utils.WellOptions.WellParamters OptionSecondCell
        {
            get { return optionSecondCell; }
            set { optionSecondCell = value; }
        }

        public Sellezo.PyroSmart.Utils.WellOptions.WellParamters OptionThirdCell
        {
            get { return optionThirdCell; }
            set { optionThirdCell = value; }
        }

        public bool ShowEntry
	    {
		    get { return _show_entry;}
            set 
            { 
                _show_entry = value;
                // Each Show setter calls the virtual SetNumberOfVisibleParts, which here keeps the
                // count at 3, so hiding a part leaves the remaining parts at one third of the
                // height.
                SetNumberOfVisibleParts();
            }
	    }
      

        public bool ShowSample
	    {
            get { return _show_sample; }
            set
            {
                _show_sample = value;
                SetNumberOfVisibleParts();
            }
	    }

        public bool ShowNote
	    {
            get { return _show_note; }
		    set 
            { 
                _show_note = value;
                SetNumberOfVisibleParts();
            }
	    }

       
        public string Note
	    {
		    get{return _note;}
		    set{_note = value;}
	    }

        public string Sample
	    {
		    get{return _sample;}
		    set{_sample = value;}
	    }

        public string Entry
	    {
		    get{return _entry;}
            set {_entry = value; }
	    }


        /// <summary>
        /// Icons are laid out from right to left in the order they are added, so the first image
        /// sits nearest the right edge.
        /// </summary>
        public void AddImage(Image image, string toolTip)
        {
	        if(imageList == null)
	        {
		        imageList = new List<WellPicture>();
	        }
	        WellPicture newImage = new WellPicture(image, toolTip);
		        this.imageList.Add(newImage);		
	    }
          
	    public void ClearImages()
	    {
            if (imageList != null)
            {
                this.imageList.Clear();
            }
	    }

        public string GetToolTip(Int32 xPos, Int32 yPos)
	    {
            if (this.imageList != null)
            {
                int cnt = 1;
                foreach (WellPicture pi in imageList)
                {
                    Rectangle cr = this.ClientRect;
                    // Icon n spans 12 pixels and ends 3 pixels short of the previous one, so with
                    // the right edge at 100 icon 1 covers x 85 to 97 and icon 2 covers 70 to 82;
                    // the boxes match GetIconRect's strip.
                    Rectangle rect = new Rectangle(cr.Right - 12 * (cnt) - (3*cnt), this.ClientRect.Top + 3, 12, 12);
                    if (rect.Contains(xPos, yPos))
                    {
                        return pi.WellToolTip;
                    }
                    cnt += 1;
                }
            }
	        // An empty string means the point hit no icon, including when no images were ever
	        // added.
	        return "";
	    }


       /// <summary>
       /// Subclasses can override this to count only the shown parts; the base version always sets
       /// 3.
       /// </summary>
       protected virtual void SetNumberOfVisibleParts()
       {
            this.NumberOfVisibleParts = 3;
       }

       protected int NumberOfVisibleParts
       {
           get {return _numb_visible_parts;}
           set { _numb_visible_parts = value; }
       }

        #region protected Methods

       protected override void DrawBackground(Graphics g)
        {
            base.DrawBackground(g);

            if (this.Selected == true)
            {
                // The gradient is drawn only when the shared active part is shown on this well, so
                // a well with that part hidden gets only the hatch.
                if( (Well.ActivePart == Well.Part.Entry && this.ShowEntry) ||
                    (Well.ActivePart == Well.Part.Sample && this.ShowSample) ||
                    (Well.ActivePart == Well.Part.Note && this.ShowNote))
                {
                    DrawActivePartBackground( g );
                }
            }

            if (this.Selected == true)
            {
                GraphicsPath borderpath = this.GetBorder();

                // The hatch color comes from Colors.GetDarkColor applied to the well's own
                // BackColor, so selected wells of different colors keep distinct tints; the hatch
                // is drawn after the gradient and lies over it.
                Color brushColor = Colors.GetDarkColor(this.BackColor, .2);
                Brush brush =
                    new HatchBrush(
                        HatchStyle.Percent50,
                        brushColor,
                        Color.Transparent
                    );


                g.FillPath(brush, borderpath);

                this.DrawBorder(g, borderpath, 3);
            }
        }

        protected override void DrawForeground(Graphics g)
        {
            base.DrawForeground(g);

            SolidBrush fntbrush = new SolidBrush(this.ParentControl.ForeColor);

            Rectangle r = this.GetEntryRect();

            // The separator under the entry rectangle and the one above the note rectangle are
            // drawn whether or not those parts are shown.
            g.DrawLine(
                new Pen(new HatchBrush(HatchStyle.Percent25, this.ParentControl.ForeColor, this.BackColor)),
                r.Left, r.Bottom, r.Right, r.Bottom
                );

            r = this.GetNoteRect();

            g.DrawLine(
                new Pen(new HatchBrush(HatchStyle.Percent25, this.ParentControl.ForeColor, this.BackColor)),
                r.Left, r.Top, r.Right, r.Top
                );
           
            // Now draw text
            DrawCells( g, fntbrush );
        }

        protected virtual void DrawCells( Graphics g,SolidBrush fntbrush)
        {
            DrawCell(OptionFirstCell, this.GetEntryRect(), g, fntbrush);
            DrawCell(OptionSecondCell, this.GetSampleRect(), g, fntbrush);
            DrawCell(OptionThirdCell, this.GetNoteRect(), g, fntbrush);
        }

        /// <summary>
        /// Each case measures its text with the parent's font and draws it clipped to the cell
        /// rectangle; only the source string differs between cases.
        /// </summary>
        protected virtual void DrawCell(Sellezo.PyroSmart.Utils.WellOptions.WellParamters wellOption, Rectangle cellRect, Graphics g, SolidBrush fntbrush)
        {
            switch (wellOption)
            {
                case Sellezo.PyroSmart.Utils.WellOptions.WellParamters.Entry:
                    {
                        Rectangle rect = cellRect;
                        SizeF sz = g.MeasureString(this._entry, this.ParentControl.Font);
                        if (sz.Width > rect.Width && sz.Height < rect.Height)
                        {
                            // When the text is wider than the cell it wraps, so the height is cut
                            // to a whole number of lines and no half line shows; a 20 pixel cell
                            // with a 13.6 pixel line becomes 20 / 13 * 13 = 13.
                            rect.Height = (rect.Height / (Int32)sz.Height) * (Int32)sz.Height;
                        }
                        g.DrawString(this._entry, this.ParentControl.Font, fntbrush, rect);
                        break;
                    }
                case Sellezo.PyroSmart.Utils.WellOptions.WellParamters.Sample:
                    {
                        Rectangle rect = cellRect;
                        SizeF sz = g.MeasureString(this._sample, this.ParentControl.Font);
                        if (sz.Width > rect.Width && sz.Height < rect.Height)
                        {
                            rect.Height = (rect.Height / (Int32)sz.Height) * (Int32)sz.Height;
                        }
                        g.DrawString(this._sample, this.ParentControl.Font, fntbrush, rect);
                        break;
                    }
                case Sellezo.PyroSmart.Utils.WellOptions.WellParamters.Note:
                    {
                        Rectangle rect = cellRect;
                        SizeF sz = g.MeasureString(this._note, this.ParentControl.Font);
                        if (sz.Width > rect.Width && sz.Height < rect.Height)
                        {
                            rect.Height = (rect.Height / (Int32)sz.Height) * (Int32)sz.Height;
                        }
                        g.DrawString(this._note, this.ParentControl.Font, fntbrush, rect);
                        break;
                    }
                default: { break; }
            }

        }

       

        #endregion
        #region protected Methods



        /// <summary>
        /// The icon strip is tested first, so a point inside both the icons and the entry area
        /// counts as Icon; the Show flags are not checked here.
        /// </summary>
        public virtual Well.Part GetMouseOverPart(Int32 xPos, Int32 yPos)
        {
            Rectangle iconrect = GetIconRect();
            if( iconrect.Contains( xPos, yPos ) )
            {
                return Well.Part.Icon;
            }
            Rectangle entry = this.GetEntryRect();
            if (entry.Contains(xPos, yPos))
            {
                return Well.Part.Entry;
            }
            Rectangle sample = this.GetSampleRect();
            if (sample.Contains(xPos, yPos))
            {
                return Well.Part.Sample;
            }
            Rectangle note = this.GetNoteRect();
            if (note.Contains(xPos, yPos))
            {
                return Well.Part.Note;
            }
            return Well.Part.None;
        }


        /// <summary>
        /// Prototype factory: a Well with no parent can stamp out real wells with its own default
        /// color.
        /// </summary>
        public override Cell Create(PlateSetupControl parent, int well_number)
        {
            return new Well(parent, well_number, this.DefaultColor);
        }

        /// <summary>
        /// Shown parts are tested in order entry, sample, note, and the first hit sets the static
        /// active part. A click that hits none leaves the active part unchanged. The sample and
        /// note tests use strict comparisons, so a point on any edge of those rectangles does not
        /// count.
        /// </summary>
        public override void MouseDown(Int32 x, Int32 y)
        {
            if (this._numb_visible_parts > 0)
            {
                if (this.ShowEntry)
                {
                    if (this.GetEntryRect().Contains(x, y))
                    {
                        Well.ActivePart = Part.Entry;
                        return;
                    }

                }
                if (this.ShowSample)
                {
                    Rectangle sample = this.GetSampleRect();
                    if (sample.Left < x && sample.Right > x &&
                        sample.Top < y && sample.Bottom > y)
                    {
                        Well.ActivePart = Part.Sample;
                        return;
                    }
                }
                if (this.ShowNote)
                {
                    Rectangle note = this.GetNoteRect();
                    if (note.Left < x && note.Right > x &&
                        note.Top < y && note.Bottom > y)
                    {
                        Well.ActivePart = Part.Note;
                        return;
                    }
                }
            }
        }


        /**********/
        /* Helpers*/
        /**********/
        private void DrawActivePartBackground( Graphics g )
        {
            if (this._numb_visible_parts > 0)
            {
                Rectangle active = GetActivePartRect();

                Brush brush = new LinearGradientBrush(active, _selection_mid_blue, _selection_light_blue, LinearGradientMode.ForwardDiagonal);

                g.FillRectangle(brush, active);          
            }
        }

        /// <summary>
        /// Icon and None have no rectangle of their own and get an empty one.
        /// </summary>
        private Rectangle GetActivePartRect()
        {
            switch (Well.ActivePart)
            {
                case Well.Part.Entry:
                {

                    return GetEntryRect();
                }
                case Well.Part.Sample:
                {
                    return GetSampleRect();
                }
                case Well.Part.Note:
                {
                    return GetNoteRect();
                }
                default: { break; }
            }

            return new Rectangle(0, 0, 0, 0);
        }


        protected Rectangle GetEntryRect()
        {
            Int32 questionHeight = 0;
            if (this._numb_visible_parts > 0)
            {
                Rectangle cr = this.ClientRect;
                // With a client height of 64 and three parts each part is (64 - 4) / 3 = 20
                // pixels, inside a 2 pixel inset on every side.
                questionHeight = (cr.Height - 4) / this._numb_visible_parts;
            }
            Rectangle cr2 = this.ClientRect;
            return new Rectangle(
                (cr2.Left + 2),
                this.ClientRect.Top + 2,
                this.ClientRect.Width - 4,
                questionHeight);


        }

        protected Rectangle GetSampleRect()
        {
            Int32 sampleHeight = 0;
            if (this._numb_visible_parts > 0)
            {
                Rectangle cr = this.ClientRect;
                sampleHeight = (cr.Height - 4) / this._numb_visible_parts;
            }
            Rectangle cr2 = this.ClientRect;
            Int32 sampleTop = cr2.Top + 2;
            // The sample moves down one slot only when the entry is shown, so with the entry
            // hidden it takes the top slot.
            if (this.ShowEntry)
            {
                sampleTop += sampleHeight;
            }
            Rectangle cr3 = this.ClientRect;
            return new Rectangle(
                (cr3.Left + 2),
                sampleTop,
                this.ClientRect.Width - 4,
                sampleHeight
                );

        }

        protected Rectangle GetNoteRect()
        {
            Int32 noteHeight = 0;
            if (this._numb_visible_parts > 0)
            {
                Rectangle cr = this.ClientRect;
                noteHeight = (cr.Height - 4) / this._numb_visible_parts;
            }
            Rectangle cr2 = this.ClientRect;
            // The note is placed in the last slot by count: with three parts of 20 pixels it
            // starts 2 + 2 * 20 = 42 pixels below the client top, whatever the Show flags are.
            Int32 noteTop = cr2.Top + 2 + (this._numb_visible_parts - 1) * noteHeight;
            Rectangle cr3 = this.ClientRect;
            return new Rectangle(
                (cr3.Left + 2),
                noteTop,
                this.ClientRect.Width - 4,
                noteHeight
                );

                
        }
        #endregion

        /// <summary>
        /// One rectangle covering the whole icon strip; with no images it has zero width at the
        /// right edge, so nothing hits it.
        /// </summary>
        protected Rectangle GetIconRect()
        {
            Int32 numIcons = 0;
            if (this.imageList != null)
            {
                numIcons = this.imageList.Count;
            }

            Int32 rightMargin = 3;
            Rectangle cr = this.ClientRect;
            // Each icon takes 12 pixels plus a 3 pixel gap, so two icons give a strip starting 30
            // pixels left of the right edge and 24 pixels wide.
            return new Rectangle(cr.Right - 12 * numIcons - rightMargin*numIcons,
                this.ClientRect.Top + rightMargin,
                12 * numIcons,
                12);

        }

        /// <summary>
        /// Writes into whichever part is active; for Icon or None the text is dropped.
        /// </summary>
        public override void SetText(string text)
        {
            switch (_active_part)
            {
                case Part.Entry:

                    _entry = text;
                    // Only clearing the entry changes the background; setting a non-empty entry
                    // leaves BackColor as it was.
                    if( _entry.Length == 0 )
                    {
                        this.BackColor = _active_background;
                    }
                    break;

                case Part.Sample:

                    _sample = text;
                    break;

                case Part.Note:

                    _note = text;
                    break;

                default: { break;}

            }
        }

        /// <summary>
        /// All three text parts return the active part's rectangle, and any other part gets an
        /// empty rectangle.
        /// </summary>
        public override Rectangle GetEditRect()
        {
            switch (_active_part)
            {
                case Part.Entry:

                    return GetActivePartRect();

                case Part.Sample:

                    return GetActivePartRect();

                case Part.Note:

                    return GetActivePartRect();

                default: {break;}
            }

            return new Rectangle(0,0,0,0);
        }

        public override bool EditEnabled
	    {
            get
            {
                // Entry is not editable in place even though SetText accepts it; only sample and
                // note are.
                if (_active_part == Part.Sample || _active_part == Part.Note)
                {
                    return true;
                }
                return false;
            }
	    }


        public override string GetText()
        {
            switch (_active_part)
            {
                case Part.Entry:

                    return _entry;

                case Part.Sample:

                    return _sample;

                case Part.Note:

                    return _note;
                default: { break;}
            }

            return "";
        }

        /// <summary>
        /// The receiving cell stores the text in its own active part, which is the same part for
        /// Wells because the active part is shared.
        /// </summary>
        public override void CopyActivePartTo(Cell c)
        {
            c.SetText(this.GetText());
        }

        /// <summary>
        /// A sample ending in digits is copied with that number raised by one; anything else, or
        /// any other active part, is copied unchanged. Copying a well onto itself does nothing.
        /// </summary>
        public override void CopyAndIncreaseActivePartTo(Cell c)
        {
	        if( this == c ) return;
	        if (_active_part != Part.Sample )
	        {
		        CopyActivePartTo( c);
		        return;
	        }
            try
            {
                bool done = false;
                string text = this.GetText();

                string c_numbers = "0123456789";

                // The digit run must end the string, so "A1b" is copied as is and "Tube" has no
                // digit at all; an empty string gives -1 and is copied too.
                Int32 index = text.LastIndexOfAny(c_numbers.ToCharArray());
                Int32 start_index = index;

                if (index != -1 && index == text.Length - 1)
                {
                    while (!done)
                    {
                        if (start_index == 0)
                        {
                            done = true;
                        }
                        else
                        {
                            // Walks left while the previous character is a digit, so start_index
                            // ends at the first digit of the trailing run.
                            char numb = text[start_index - 1];
                            if (numb >= '0' && numb <= '9')
                            {
                                start_index--;
                            }
                            else
                            {
                                done = true;
                            }
                        }
                    }

                    // For "A12" the run is "12" at start_index 1, so the copy becomes "A" + 13 =
                    // "A13"; leading zeros are lost, so "B09" becomes "B10".
                    Int32 increased = System.Convert.ToInt32(text.Substring(start_index, index - start_index + 1)) + 1;

                    c.SetText( text.Substring(0, start_index) + increased.ToString() );
                }
                else
                {
                    this.CopyActivePartTo(c);
                }
            }
            catch
            {
                // A digit run too long for Int32 makes ToInt32 throw, and the text is then copied
                // without a change.
                this.CopyActivePartTo(c);
            }
        }

    }
}
