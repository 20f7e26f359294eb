#region Using directives

using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Drawing2D;
using PririRa.Utils;
using PririRa.Gui.Utils;
using System.Diagnostics;

#endregion

namespace PririRa.Gui.UserControls.VariablePositionsControl
{
    /// <summary>
    /// Class to manage information about variable position. 
    ///   It is basically just a structure used in the variable positions control. 
    ///   There should not be a reason to manually instantiate these.
    /// </summary>
    public class VariablePosition
    {
        /// <summary>
        /// Delegate which describes the ValueChanged event. Parameters are:
        /// position: Which position got its values changed
        /// name: The new name of the position
        /// analyze: Does the position get analyzed? Or not?
        /// low: Lower limit for allele frequency. Null if analyze==false.
        /// high: Higher limit for allele frequency. Null if analyze==false.
        /// </summary>
        public delegate void ValueChangedHandler(int position, string name, bool? analyze, int? low, int? high);
        /// <summary>
        /// Event which fires when the VariablePosition control got changed, either by changing its name, 
        ///   changing its type, analyze status, or high and low values for allele frequency.
        /// </summary>
        public event ValueChangedHandler ValueChanged;

        /// <summary>
        /// Delegate which gets fired when certain position name is selected
        /// </summary>
        /// <param name="positionNumber">Number of the position which got selected</param>
        public delegate void editSelectedPositionNameHandler(int positionNumber);
        /// <summary>
        /// Event which is fired when the name of position is selected and would need to be
        ///   made editable. Control which contains this VariablePosition is responsible
        ///   for making it editable.
        /// </summary>
        public event editSelectedPositionNameHandler EditSelectedPositionName;
        
        VariablePositionsControlLayout _layout = null;
        Control _parent = null;
        private readonly int _positionNumber;       
        private string _positionName=string.Empty;
        private readonly PolymorphismType _positionType = PolymorphismType.InDel;
        
        private LevelBar _levelbar = null; 
        private bool? _analyze = false;
        private bool _analyzable = false;
        private bool _enabled = false;

        private Brush _disabledBrush = new SolidBrush(SystemColors.GrayText);
        private static TextBox _tbPositionName = new TextBox(); // TextBox used for the font of position names
        private bool _checkbox_highligthed = false;
        /// <summary>
        /// Creates an instance of a VariablePosition. Parameters are:
        /// parent: Where this object belongs to
        /// positionNumber: As VariablePositions are not resorted at the runtime, this describes physical location as well
        /// positionName: Name for this position
        /// type: Position type
        /// analyze: Is this position analyzed or not?
        /// analyzable: Is this position possible to be analyzed? (E.g. CpN positions are not analyzable)
        /// enabled: Current state
        /// low: Low variable allele frequency value. Null if analyze==false.
        /// high: High variable allele frequecy value. Null if analyze==false.
        /// layout: VariablePositionsControLayout which is responsible to draw element of this type.
        /// </summary>
        public VariablePosition(Control parent, int positionNumber, string positionName, PolymorphismType type, bool analyze, bool analyzable, bool enabled, int? low, int? high, VariablePositionsControlLayout layout)
        {
            _parent = parent;
            _positionNumber = positionNumber;
            // The name is assigned before Analyzable, so the order of these setters does not
            // matter; they only store fields.
            this.PositionName = positionName;
            _positionType = type;            
            this.Analyze = analyze;
            this.Analyzable = analyzable;
            this.Enabled = enabled;

            //A LevelBar is created only for analyzable positions.
            if (Analyzable)
            {
                // Low and High are set only after the LevelBar exists, because their setters write
                // straight into it; for a non-analyzable position the bar stays null and Low and
                // High read back as null.
                _levelbar = new LevelBar(parent);
                this.Low = low;
                this.High = high;
                _levelbar.ValueChanged += new LevelBar.ValueChangedHandler(_levelbar_ValueChanged);
            }
            // The layout is stored last, so nothing that runs earlier in the constructor may touch
            // Rectangle or any drawing helper.
            _layout = layout;          
        }

        /// <summary>
        /// Returns rectangle in VariablePositionsControl where this VariablePosition is depicted.
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                // The rectangle is derived from PositionNumber on every call, so it follows layout
                // changes without being cached here.
                return _layout.VariablePositionRectangle(this.PositionNumber);
            }
        }
        
        //Called when the LevelBar values change
        void _levelbar_ValueChanged(int low, int high)
        {
            if (ValueChanged != null)
            {
                // The values are read back through the properties, so Low and High are reported as
                // null when the position is not currently analyzed.
                ValueChanged(this.PositionNumber, this.PositionName, this.Analyze, this.Low, this.High);
            }
        }

        /// <summary>
        /// Draws a representation of this VariablePosition instance. Requires an existing Graphics object.
        /// </summary>
        internal void Draw(Graphics g)
        {
            if (!this.Enabled)
            {
                HatchBrush hb = new HatchBrush(HatchStyle.Percent50, SystemColors.ControlDark, Color.Transparent);
                // Only the background fill is painted for a disabled row; the hatch brush is
                // created but not used in the fill.
                g.FillRectangle(new SolidBrush(Color.FromArgb(235, 235, 228)), _layout.VariablePositionRectangle(this.PositionNumber));
            }
            // Order matters here: the background is filled first, and each later part draws on top
            // of it, ending with the LevelBar.
            DrawPositionName(g);
            DrawPositionNumber(g);
            DrawPositionType(g);
            DrawAnalyze(g);
            DrawLevelBar(g);
        }

        //Helper function which draws LevelBar which controls allele frequency for positions
        //  which are supposed to get analyzed
        void DrawLevelBar(Graphics g)
        {
            // The bar is drawn only when the position is analyzable, Analyze is true, the bar
            // exists and the layout asks for it; any false condition leaves the bar area blank.
            if ((this.Analyzable) && (this.Analyze != null) && (Analyze == true) && (this.LevelBar != null) && (_layout.DrawLevelBar))
            {
                _levelbar.ClientRect = _layout.LevelBarRectangle(this.PositionNumber);
                _levelbar.Draw(g);
            }
        }
        
        //Helper function which draws position number of this position
        void DrawPositionNumber(Graphics g)
        {            
            g.FillRectangle(Brushes.Transparent, _layout.PositionNumberRectangle(this.PositionNumber));
            // PositionNumber is zero-based and the displayed number is one-based; position 0 is
            // shown as "1".
            string pos_num = (this.PositionNumber + 1).ToString();
            Font f = new Font("Verdana", 8.25f);

            //This bit allows to center text into PositionNumber box.
            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            if (this.Enabled)
            {                                
                g.DrawString(pos_num, f, Brushes.Black, _layout.PositionNumberRectangle(this.PositionNumber), sf);
            }
            else
            {                
                g.DrawString(pos_num, f, this._disabledBrush, _layout.PositionNumberRectangle(this.PositionNumber), sf);
            }
        }

        //Helper function which draws the name of this position, current implementation is quite hacky
        void DrawPositionName(Graphics g)
        {                        
            // The shared TextBox is resized to this row's name area before drawing, but only its
            // Font is read when rendering the text.
            _tbPositionName.Size = _layout.PositionNameRectangle(this.PositionNumber).Size;
            
            // The name is drawn with the layout's TextBox rectangle, which may differ from the
            // PositionNameRectangle used for hit testing in MouseClick.
            RenderTextBox(_layout.PositionNameTextBoxRectangle(this.PositionNumber), g, this.PositionName, this.Enabled);  
        }
        
        //Helper function which draws position type
        void DrawPositionType(Graphics g)
        {
            if (_layout.DrawType)
            {
                g.FillRectangle(Brushes.Transparent, _layout.PositionTypeRectangle(this.PositionNumber));
                
                string text;
                // Any type not listed below is displayed as "Unknown" instead of failing.
                switch (this.PositionType)
                {
                    case PolymorphismType.CpG:
                        text = "CpG";
                        break;
                    case PolymorphismType.SNP:
                        text = "SNP";
                        break;
                    case PolymorphismType.InDel:
                        text = "InDel";
                        break;
                    case PolymorphismType.CpN:
                        text = "CpN";
                        break;
                    default:
                        text = "Unknown";
                        break;
                }

                //This bit allows to center text into PositionType box.
                Font f = new Font("Verdana", 8.25f);                
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                if (this.Enabled) 
                {
                    g.DrawString(text, f, Brushes.Black, _layout.PositionTypeRectangle(this.PositionNumber), sf); 
                } 
                else 
                {                    
                    g.DrawString(text, f, _disabledBrush, _layout.PositionTypeRectangle(this.PositionNumber), sf); 
                }
            }
        }

        //Helper function which draws the analyze checkbox. 
        void DrawAnalyze(Graphics g)
        {
            if (this.Analyzable)
            {
                CheckBoxState state;
                // The null check is redundant after comparing with true; a null Analyze falls into
                // the unchecked branch.
                if ((this.Analyze == true) && (this.Analyze != null))
                {
                    if (this.Enabled)
                    {
                        // The hot state comes from the flag set by MouseMove, so the highlight
                        // only changes after the next repaint.
                        if (this._checkbox_highligthed) { state = CheckBoxState.CheckedHot; } else { state = CheckBoxState.CheckedNormal; }
                    }
                    else
                    {
                        state = CheckBoxState.CheckedDisabled;
                    }
                }
                else
                {
                    if (this.Enabled)
                    {
                        if (this._checkbox_highligthed) { state = CheckBoxState.UncheckedHot; } else { state = CheckBoxState.UncheckedNormal; }
                    }
                    else
                    {
                        state = CheckBoxState.UncheckedDisabled;
                    }
                }
                // Only the rectangle's Location is used; the checkbox is drawn at the renderer's
                // own size.
                CheckBoxRenderer.DrawCheckBox(g, _layout.AnalyzeCheckBoxRectangle(this.PositionNumber).Location, state);
            }
        }
        

        #region HELPER_FUNCTIONS
        //Helper function which returns the largest font within the given range that fits into maxSize
        private static Font AutoSizeFont(String text, Graphics g, SizeF maxSize, int fontMin, int fontMax, FontStyle fStyle, string familyName)
        {
            // The minimum size is returned even when it does not fit, so the result is never
            // smaller than fontMin.
            Font finalFont = new Font(familyName, fontMin, fStyle, GraphicsUnit.Pixel);

            // fontMax is exclusive; with fontMin 8 and fontMax 12, sizes 9, 10 and 11 are tested
            // and at most size 11 is returned.
            for (int i = (fontMin + 1); i < fontMax; ++i)
            {
                Font testFont = new Font(familyName, i, fStyle, GraphicsUnit.Pixel);

                SizeF size = g.MeasureString(text, testFont);

                // The first size that overflows either dimension stops the search, so the last
                // font that fitted is returned.
                if (size.Height > maxSize.Height || size.Width > maxSize.Width)
                    return finalFont;

                finalFont = testFont;
            }
            return (finalFont);
        }      

        //Draws a text box look-alike containing the given text.
        //Falls back to drawing without visual styles where TextBoxRenderer is not supported.
        private static void RenderTextBox(Rectangle rectangle, Graphics g, String text, bool enabled)
        {
            // TextBoxRenderer throws when visual styles are unavailable, so this check selects the
            // plain fallback drawing.
            if (TextBoxRenderer.IsSupported)
            {
                StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
                sf.LineAlignment = StringAlignment.Center;
                if (enabled) {
                    TextBoxRenderer.DrawTextBox(g, rectangle, System.Windows.Forms.VisualStyles.TextBoxState.Normal);
                    g.DrawString(text, VariablePosition._tbPositionName.Font, Brushes.Black, rectangle, sf);
                } else {
                    TextBoxRenderer.DrawTextBox(g, rectangle, System.Windows.Forms.VisualStyles.TextBoxState.Disabled);
                    g.DrawString(text, VariablePosition._tbPositionName.Font, new SolidBrush(SystemColors.GrayText), rectangle, sf);
                }
            }
            else
            {
                RenderTextBoxWithoutVisualStyles(rectangle, g, text, enabled);
            }
        }

        //Draws a text box look-alike without visual styles
        private static void RenderTextBoxWithoutVisualStyles(Rectangle rectangle, Graphics g, String text, bool enabled)
        {
            g.FillRectangle(Brushes.White, rectangle);
            // The 3D border stands in for the themed text box frame when visual styles are off.
            ControlPaint.DrawBorder3D(g, rectangle);

            StringFormat sf = new StringFormat(StringFormatFlags.NoWrap);
            sf.LineAlignment = StringAlignment.Center;
            Brush p;
            if (enabled) { p = Brushes.Black; } else { p = Brushes.Gray; }
            g.DrawString(text, VariablePosition._tbPositionName.Font, p, rectangle, sf);
        }
        #endregion HELPER_FUNCTIONS


        #region PROPERTIES
        /// <summary>
        /// Which position in the collection did this object have when it was created?
        /// Keep in mind that collection never gets sorted at runtime, so this property
        /// gives you sort of physical location in the collection.
        /// </summary>
        public int PositionNumber
        {
            get {
                return _positionNumber;
            }
        }

        /// <summary>
        /// Name of the current instance of the position.
        /// </summary>
        public string PositionName
        {
            get
            {                
                return _positionName;
            }
            set
            {
                _positionName = value;
            }
        }

        /// <summary>
        /// What is the position type of this object?
        /// </summary>
        public PolymorphismType PositionType
        {
            get
            {
                return _positionType;
            }
        }

        /// <summary>
        /// This is an instance of LevelBar. Used to control Low and High allele frequency values.
        /// </summary>
        private LevelBar LevelBar
        {
            get
            {
                return _levelbar;
            }
        }

        /// <summary>
        /// Low allele frequency value. Null if this position is not set to be analyzed or this position is not Analyzable.
        /// </summary>
        public int? Low
        {
            get
            {
                // Low is only meaningful while analysis is on; the stored bar value is kept but
                // hidden when Analyze is false.
                if (this.Analyzable && (this.Analyze != null) && (Analyze == true))
                {
                    return _levelbar.Low;
                }
                else
                {                    
                    return null;
                }
            }
            private set
            {
                // A null value leaves the bar's current Low unchanged instead of clearing it.
                if (value != null)
                {
                    _levelbar.Low = (int)value;
                }
            }
        }

        /// <summary>
        /// High allele frequency value. Null if this position is not set to be analyzed or this position is not Analyzable.
        /// </summary>
        public int? High
        {
            get
            {
                if (this.Analyzable && (this.Analyze != null) && (Analyze == true))
                {
                    return _levelbar.High;
                }
                else
                {                    
                    return null;
                }
            }
            private set
            {
                // A null value leaves the bar's current High unchanged instead of clearing it.
                if (value != null)
                {
                    _levelbar.High = (int)value;
                }
            }
        }

        /// <summary>
        /// Returns whether this position is to be analyzed or not. Null if this position is not Analyzable.
        /// </summary>
        public bool? Analyze
        {
            get
            {
                // A non-analyzable position always reports null, whatever value was stored in the
                // field.
                if (!this.Analyzable)
                {                    
                    return null;
                }
                else
                {                    
                    return _analyze;
                }
            }
            set
            {
                _analyze = value;
            }
        }

        /// <summary>
        /// Is this position possible to be analyzed? If not, Analyze, Low and High are set to Null
        /// </summary>
        public bool Analyzable
        {
            get
            {
                return _analyzable;
            }
            set
            {
                _analyzable = value;
            }
        }

        /// <summary>
        /// Current state of this position.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }
        #endregion PROPERTIES


        #region RESPONSE_TO_MOUSE_EVENTS
        /// <summary>
        /// React to MouseMove event
        /// </summary>
        /// <param name="mouseLocation">Location of the mouse cursor</param>
        /// <param name="mouseButtons">Mouse buttons</param>
        internal void MouseMove(Point mouseLocation, MouseButtons mouseButtons)
        {
            //Process when mouse is around levelbar
            if ((this.Analyze != null) && (Analyze == true) && (this.Analyzable) && (_layout.LevelBarRectangle(this.PositionNumber).Contains(mouseLocation)))
            {                
                // Mouse moves are forwarded to the LevelBar only while the pointer is inside its
                // rectangle, so a drag that leaves the bar stops being tracked here.
                LevelBar.MouseMove(mouseLocation, mouseButtons);
            }

            // When mouse is around analyze checkbox
            Rectangle rect = _layout.AnalyzeCheckBoxRectangle(this.PositionNumber);
            // The highlight flag is recomputed on every move, so leaving the checkbox clears it.
            if (rect.Contains(mouseLocation))
            {
                this._checkbox_highligthed = true;
                return;
            }
            // Mouse outside of the checkbox
            this._checkbox_highligthed = false;
            return;
        }

        /// <summary>
        /// Function used to change position allele frequency values.
        /// </summary>
        /// <param name="low">Low allele frequency value as integer. Valid numbers are in the 0-100 range</param>
        /// <param name="high">High allele frequency value as integer. Valid numbers are in the 0-100 range</param>
        internal void UpdateLowAndHigh(int? low, int? high)
        {
            // The comparison uses the current property values, which are null when analysis is
            // off; nothing is raised when both values are unchanged.
            if ((high != this.High) || (low != this.Low))
            {
                // High is set before Low; the LevelBar may react to each assignment on its own.
                this.High = high;
                this.Low = low;
                if (ValueChanged != null) { ValueChanged(this.PositionNumber, this.PositionName, this.Analyze, this.Low, this.High); }
            }
        }

        /// <summary>
        /// Called when Mouse is clicked
        /// </summary>
        /// <param name="mouseLocation">Mouse cursor location at the time MouseClick event</param>
        internal void MouseClick(Point mouseLocation)
        {
            // Am I trying to edit the name of the position?
            Rectangle rect = _layout.PositionNameRectangle(this.PositionNumber);
            // The name area is tested first, so a click there never toggles analysis even if the
            // rectangles overlap.
            if (rect.Contains(mouseLocation))
            {
                if (EditSelectedPositionName != null) { EditSelectedPositionName(this.PositionNumber); }                
                return;
            }

            // How about with the Analyze checkbox?
            rect = _layout.AnalyzeCheckBoxRectangle(this.PositionNumber);
            if (rect.Contains(mouseLocation))
            {
                // Toggling a null Analyze gives null, so the toggle has no effect for
                // non-analyzable positions.
                this.Analyze = !this.Analyze;
                // The event is raised even when Analyze stays the same, and Low and High reflect
                // the new analyze state.
                if (this.ValueChanged != null) { ValueChanged(this.PositionNumber, this.PositionName, this.Analyze, this.Low, this.High); }
                return;
            }

            // No? Maybe with LevelBar then?
            if ((this.Analyze != null) && (Analyze == true) && (this.Analyzable) && (_layout.LevelBarRectangle(this.PositionNumber).Contains(mouseLocation)))
            {
                LevelBar.MouseClick(mouseLocation);
                return;
            }
        }

        /// <summary>
        /// Called when MouseDoubleClick
        /// </summary>
        /// <param name="mouseLocation">Mouse cursor location</param>
        internal void MouseDoubleClick(Point mouseLocation)
        {
            // Double clicks outside the LevelBar are ignored by this position.
            if ((this.Analyze != null) && (Analyze == true) && (this.Analyzable) && (_layout.LevelBarRectangle(this.PositionNumber).Contains(mouseLocation)))
            {
                this.LevelBar.MouseDoubleClick();
            }
        }

        /// <summary>
        /// Called when MouseUp event
        /// </summary>
        /// <param name="mouseLocation">Mouse cursor location at the moment</param>
        /// <param name="mouseButtons">Mouse buttons</param>
        internal void MouseUp(Point mouseLocation, MouseButtons mouseButtons)
        {
            if ((this.Analyze != null) && (Analyze == true) && (this.Analyzable) && (_layout.LevelBarRectangle(this.PositionNumber).Contains(mouseLocation)))
            {
                this.LevelBar.MouseUp(mouseLocation);
            }
        }

        /// <summary>
        /// Called when MouseDown event
        /// </summary>
        /// <param name="mouseLocation">Current mouse cursor location</param>
        /// <param name="mouseButtons">Mouse buttons</param>
        internal void MouseDown(Point mouseLocation, MouseButtons mouseButtons)
        {
            if ((this.Analyze != null) && (Analyze == true) && (this.Analyzable) && (_layout.LevelBarRectangle(this.PositionNumber).Contains(mouseLocation)))
            {
                this.LevelBar.MouseDown(mouseLocation);
            }
        }
        #endregion RESPONSE_TO_MOUSE_EVENTS

    }

}
