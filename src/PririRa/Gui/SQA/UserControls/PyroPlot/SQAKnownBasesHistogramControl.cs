/*
 * A histogram control for viewing and hand-editing known base heights, one bar per dispensation.
 * An edit typed into tbEditPeakHeight is committed by EditPeakHeight when the box loses focus or
 * the view scrolls. The commit writes the value into the active dispensation's intensity pair,
 * updates the non-specific signal subtraction and hides the box. UpdateHistogramValues and
 * FindMinMaxYValue feed the range plot and its y-scale, with heights below 3 raised to 3.
 * GetKnownBases reads the edited heights back.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PririRa.Gui.UserControls.PyroChartControl;
using PririRa.Utils;

namespace PririRa.Gui.SQA.UserControls.PyroPlot
{
   #region SQAKnownBasesHistogramControl

   public class SQAKnownBasesHistogramControl
      : PririRa.Gui.UserControls.PyroPlot.HistogramControl
   {
      #region Fields

      private System.ComponentModel.IContainer components;
      private HelpProvider helpProvider1;

      /// <summary>
      /// Gates EditPeakHeight; the constructor sets it to true.
      /// </summary>
      private bool _acceptEdit;
      /// <summary>
      /// Gates HandleMouseMove; read and written through Enabled.
      /// </summary>
      private bool _allowMouseMoveHandling;

      #endregion

      #region Dispose

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region InitializeComponent

      /// <summary>
      /// Attaches help topics to the control and the edit box, and wires the box's Leave event and
      /// ScrollChanged so both commit a pending edit.
      /// </summary>
      private void InitializeComponent()
      {
         this.helpProvider1 = new System.Windows.Forms.HelpProvider();
         ((System.ComponentModel.ISupportInitialize)(this.tbEditPeakHeight)).BeginInit();
          this.SuspendLayout();
          // 
         // tbEditPeakHeight
         // 
         this.helpProvider1.SetHelpKeyword(this.tbEditPeakHeight, global::PririRa.Gui.SQA.UserControls.Properties.Resources.priorFragmentBIsUnter);
         this.helpProvider1.SetHelpNavigator(this.tbEditPeakHeight, System.Windows.Forms.HelpNavigator.Topic);
         this.helpProvider1.SetHelpString(this.tbEditPeakHeight, global::PririRa.Gui.SQA.UserControls.Properties.Resources.numericControlVariableBFopensS);
         this.helpProvider1.SetShowHelp(this.tbEditPeakHeight, true);
         this.tbEditPeakHeight.Leave += new System.EventHandler(this.tbEditPeakHeight_Leave);
         // 
         // helpProvider1
         // 
         this.helpProvider1.HelpNamespace = global::PririRa.Gui.SQA.UserControls.Properties.Resources.assignedPositionWouldNot;
         // 
         // SQAKnownBasesHistogramControl
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.EnableZoom = true;
         this.helpProvider1.SetHelpKeyword(this, global::PririRa.Gui.SQA.UserControls.Properties.Resources.whichNeedsTheseElements);
         this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
         this.helpProvider1.SetHelpString(this, global::PririRa.Gui.SQA.UserControls.Properties.Resources.priorChoosingTheOutput);
         this.Name = global::PririRa.Gui.SQA.UserControls.Properties.Resources.optimalWillDescribeed;
         this.helpProvider1.SetShowHelp(this, true);
         this.ScrollChanged += new PririRa.Gui.UserControls.PyroPlot.zoomDelegate(this.SQAHistogramControl_ScrollChanged);
         ((System.ComponentModel.ISupportInitialize)(this.tbEditPeakHeight)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      #region Enabled

      /// <summary>
      /// Only switches mouse-move handling on or off; it does not change the control's own enabled
      /// state.
      /// </summary>
      public bool Enabled
      {
         get { return _allowMouseMoveHandling; }
         set { _allowMouseMoveHandling = value; }
      }

      #endregion

      #region Constructor

      public SQAKnownBasesHistogramControl()
      {
         _acceptEdit = true;
         _allowMouseMoveHandling = true;

         InitializeComponent();

         // The spin box steps in whole units, but EditPeakHeight still parses fractional text.
         tbEditPeakHeight.DecimalPlaces = 0;
         tbEditPeakHeight.Increment = 1.0m;

         this.NonSpecificSignalColor = Color.Blue;

         // Lets dispensations be selected; SetSelectableDisps supplies the per-reagent flags.
         _x_axis.EnableSelectableDispensations = true;

         this.EnableModifyHistogram = false;
      }

      #endregion

      #region Inherited

      /// <summary>
      /// Overridden empty, so double-clicking the plot does nothing here.
      /// </summary>
      protected override void PyroPlotControl_DoubleClick(object sender, System.EventArgs e) { }

      /// <summary>
      /// Builds one flag per reagent, all true, so call it after the x-axis reagents are set.
      /// </summary>
      public void SetSelectableDisps()
      { 
         bool[] disps = new bool[_x_axis.Reagents.Count];
         for (int i = 0; i < disps.Length; i++)
         {
            disps[i] = true;
         }
         _x_axis.SelectableDispensations = disps;
      }

       protected override void HandleMouseMove(MouseEventArgs e, List<ISelectable> selectables)
       {
           if (_allowMouseMoveHandling)
               base.HandleMouseMove(e, selectables);
       }


      /// <summary>
      /// Returns Value1 of each pair in order; an empty pair list gives an empty array.
      /// </summary>
      public float[] GetKnownBases()
      {
         float[] knownBases = new float[_intensityPairs.Count];
         for ( int i = 0; i < _intensityPairs.Count; i++ )
         {
            knownBases[i] = _intensityPairs[i].Value1;
         }

         return knownBases;
      }

      /// <summary>
      /// Overridden empty, so key releases are ignored.
      /// </summary>
      protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
      {
      }
      protected override void HandleLeaveEditPeakHeight()
      {
         // Must run before the text is cleared, because EditPeakHeight reads the box text.
         EditPeakHeight();

         _activeHistogramModifierArea = null;
         this.tbEditPeakHeight.Text = string.Empty;
         this.tbEditPeakHeight.Visible = false;
      } 

      public void EditPeakHeight()
      {
         // Does nothing unless a bar is active, subtraction data exists, and the index fits the
         // plot pairs, the bars and the subtraction array.
         if (_acceptEdit && _activeHistogramModifierArea != null && _nonSpecificSignalSubstraction != null)
         {
            int index = _activeHistogramModifierArea.Dispensation;
            if (index < this._rangeHistogramPlot.IntensityPairs.Count && index < this._rangeHistogramPlot.HistogramBars.Count && index < this._nonSpecificSignalSubstraction.Length)
            {
               string val = this.tbEditPeakHeight.Text;
               float intensity;
               // AllowDecimalPoint permits no sign or surrounding spaces, so input such as "-2"
               // fails to parse and the edit is silently dropped.
               bool result = float.TryParse(val, System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.NumberFormatInfo.CurrentInfo, out intensity);
               if (result == true)
               {
                  // Both values get the same height, so the bar has no low/high spread.
                  this._intensityPairs[index].Value1 = intensity;
                  this._intensityPairs[index].Value2 = intensity;

                  UpdateNonSpecificSignalSubstraction(intensity, index);

                  this.Refresh();
               }
            }
         }
      }

      protected override void UpdateHistogramValues()
      {
         if (this._rangeHistogramPlot != null && _timeStamps != null && _intensityPairs != null)
         {
            // Throws unless there is exactly one timestamp per intensity pair.
            if (_timeStamps.Count != _intensityPairs.Count)
            {
               throw new PririRa.Exceptions.PyroPlotControlException(Gui.UserControls.PyroPlot.Properties.ExceptionMessages.TimeStampsAndIntensitiesAreOfDifferentLength);
            }

            List<ValuePair<float, float>> intensities
               = new List<ValuePair<float, float>>();
            _minMaxIntensities = new List<float>();
            for (int i = 0; i < _timeStamps.Count; i++)
            {
               intensities.Add(new PririRa.Utils.ValuePair<float, float>(_intensityPairs[i].Value1, _intensityPairs[i].Value2));
               // Adds two entries per bar, max(Value1, 3) and then 0, so the list is twice as
               // long; Value1 1.2 adds 3 and 0, and Value1 4.5 adds 4.5 and 0.
               _minMaxIntensities.Add(System.Math.Max(_intensityPairs[i].Value1, 3));
               _minMaxIntensities.Add(0);
            }

            this._rangeHistogramPlot.SetValues(_timeStamps, intensities);
         }
      }

      public void ZoommIn(StretchF s)
      {
         this.SetVisibleStretch(s);
         this.ReDraw();
         return;
      }

      public void SetBackgroundRegions()
      { 
         // Replaces every background region with a single stretch.
         _variableRegionPlot.Stretches.Clear();

            _variableRegionPlot.Stretches.Add(new System.Drawing.StretchF(0.5f, 1));
      }

      protected override void SetStretches()
      {
         if (base.DesignMode)
         {
            return;
         }

         _variableRegionPlot.Stretches.Clear();

         int i = 0;
         if (_timeStamps != null)
         {
            foreach (float ts in _timeStamps)
            {
               // Only the count of timestamps matters here; bar i gets a stretch starting at i +
               // 0.25, so the third bar starts at 2.25.
               _variableRegionPlot.Stretches.Add(new System.Drawing.StretchF(0.25f + System.Convert.ToSingle(i) , 0.5f));
               i++;
            }

            // The y-axis maximum is fixed at 5 whenever timestamps exist.
            this.YAxis.MaxValue = 5;
         }
      }

      /// <summary>
      /// Scans bars whose timestamps fall inside the stretch and takes the largest Value2. It also
      /// includes the bar just before each in-range run and the first bar after it, unless that bar
      /// is the last one. Timestamps 0..3 with stretch [1,2] therefore check bars 0, 1 and 2. The
      /// minimum returned is always 0.
      /// </summary>
      protected override ValuePair<float, float> FindMinMaxYValue(System.Drawing.StretchF stretch)
      {
         bool found = false;

         float intensityMax = float.MinValue;
         for (int i = 0; i < this._rangeHistogramPlot.TimeStamps.Count; i++)
         {
            if (this._rangeHistogramPlot.TimeStamps[i] >= stretch.Start && this._rangeHistogramPlot.TimeStamps[i] <= stretch.End)
            {
               if (found == false)
               {
                  if (i > 0 && this._rangeHistogramPlot.IntensityPairs[i - 1].Value2 > intensityMax)
                  {
                     intensityMax = this._rangeHistogramPlot.IntensityPairs[i - 1].Value2;
                  }
               }

               if (this._rangeHistogramPlot.IntensityPairs[i].Value2 > intensityMax)
               {
                  intensityMax = this._rangeHistogramPlot.IntensityPairs[i].Value2;
               }
               found = true;
            }
            else
            {
               if (found == true)
               {
                  if (i < this._rangeHistogramPlot.IntensityPairs.Count - 1 && this._rangeHistogramPlot.IntensityPairs[i].Value2 > intensityMax)
                  {
                     intensityMax = this._rangeHistogramPlot.IntensityPairs[i].Value2;
                  }
                  found = false;
               }
            }
         }
         // Floors the maximum at 3, which also covers a stretch with no bars, where the maximum
         // stays at float.MinValue.
         if ( intensityMax <= 3 )
         {
            intensityMax = 3;
         }

         return new PririRa.Utils.ValuePair<float, float>(0, intensityMax);
      }
      #endregion

      private void tbEditPeakHeight_Leave(object sender, System.EventArgs e)
      {
         // Commits only while the box is visible; once a commit hides the box, a later Leave does
         // nothing.
         if (this.tbEditPeakHeight.Visible)
         {
            this.HandleLeaveEditPeakHeight();
         }
      }

      private void SQAHistogramControl_ScrollChanged(object obj, System.Drawing.StretchF visibleStretch)
      {
         // Scrolling commits any pending edit and hides the box.
         HandleLeaveEditPeakHeight();
      }
   }

   #endregion
}
