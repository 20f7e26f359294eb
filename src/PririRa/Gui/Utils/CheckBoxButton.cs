/*
 * A small square control that acts like a check box: a flat button fills it, and each click flips
 * Checked. The Checked setter recolors the button and raises CheckBoxCheckedChanged with
 * IndexPosition, so one handler can tell several boxes apart. Changes to the enabled state,
 * whether through this Enabled or the button's own, call SetColorAccordingStateEnabled. That
 * method picks one of four color pairs from the enabled and checked states.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using PririRa.Utils;
using PririRa.Gui.Utils.CustomGUIEventArgs;

namespace PririRa.Gui.Utils
{
  public class CheckBoxButton : UserControl
  {
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button btnCB;

    private bool _Checked;
    /// <summary>
    /// The setter recolors and raises the event on every assignment, even when the value does not
    /// change.
    /// </summary>
    public bool Checked
    {
      get { return _Checked; }
      set
      {
        _Checked = value;

        if (_Checked)
        {
          btnCB.BackColor = Colors.SelectedBackColor;
        }
        else
        {
          btnCB.BackColor = Colors.DeselectedBackColor;
        }

        if (CheckBoxCheckedChanged != null)
        {
          // The event carries false as its first argument and the stored index, which stays -1
          // unless a position was given.
          CheckBoxButtonEventArgs e = new CheckBoxButtonEventArgs(false,
            indexPosition);

          CheckBoxCheckedChanged(this, e);
        }
      }
    }

    private int indexPosition;
    public int IndexPosition
    {
      get { return indexPosition; }
      set { indexPosition = value; }
    }

    /// <summary>
    /// Hides Control.Enabled so that setting it through this type also recolors the button at once.
    /// </summary>
    public new bool Enabled
    {
      get { return base.Enabled; }
      set
      {
        base.Enabled = value;
        SetColorAccordingStateEnabled();
      }
    }

    public CheckBoxButton()
    {
      // -1 is what the event reports for a box built without a position until IndexPosition is
      // set.
      indexPosition = -1;

      InitializeComponent();

      btnCB.FlatAppearance.MouseDownBackColor = Colors.MouseDownBackColor;
      btnCB.FlatAppearance.MouseOverBackColor = Colors.MouseOverBackColor;

      btnCB.EnabledChanged += new EventHandler(btnCB_EnabledChanged);
    }

    /// <param name="indexPosition"></param>
    public CheckBoxButton(int indexPosition)
    {
      this.indexPosition = indexPosition;

      InitializeComponent();

      btnCB.FlatAppearance.MouseDownBackColor = Colors.MouseDownBackColor;
      btnCB.FlatAppearance.MouseOverBackColor = Colors.MouseOverBackColor;

      btnCB.EnabledChanged += new EventHandler(btnCB_EnabledChanged);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.btnCB = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnCB
      // 
      this.btnCB.BackColor = System.Drawing.Color.White;
      this.btnCB.Dock = System.Windows.Forms.DockStyle.Fill;
      this.btnCB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnCB.Location = new System.Drawing.Point(0, 0);
      this.btnCB.Name = "btnCB";
      this.btnCB.Size = new System.Drawing.Size(7, 7);
      this.btnCB.TabIndex = 0;
      this.btnCB.UseVisualStyleBackColor = false;
      this.btnCB.Click += new System.EventHandler(this.btnCB_Click);
      // 
      // CheckBoxButton
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnCB);
      this.Name = "CheckBoxButton";
      this.Size = new System.Drawing.Size(7, 7);
      this.ResumeLayout(false);
    }

    #region event handling

    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void CheckBoxChangedEvent(object sender,
                                              CheckBoxButtonEventArgs e);
    public event CheckBoxChangedEvent CheckBoxCheckedChanged;

    #endregion

    #region public methods

    /// <summary>
    /// Enabled boxes use the shared selected or deselected back color with ControlText; disabled
    /// ones switch to system colors with ControlDark text, so a disabled checked box shows
    /// ActiveCaption.
    /// </summary>
    public void SetColorAccordingStateEnabled()
    {
      if (Enabled)
      {
        if (Checked)
        {
          btnCB.BackColor = Colors.SelectedBackColor;
          btnCB.ForeColor = SystemColors.ControlText;
        }
        else
        {
          btnCB.BackColor = Colors.DeselectedBackColor;
          btnCB.ForeColor = SystemColors.ControlText;
        }
      }
      else
      {
        if (Checked)
        {
          btnCB.BackColor = SystemColors.ActiveCaption;
          btnCB.ForeColor = SystemColors.ControlDark;
        }
        else
        {
          btnCB.BackColor = SystemColors.ControlLightLight;
          btnCB.ForeColor = SystemColors.ControlDark;
        }
      }
    }

    #endregion

    #region event handlers

    /// <summary>
    /// Going through the property rather than the field makes each click recolor the button and
    /// notify listeners.
    /// </summary>
    private void btnCB_Click(object sender, EventArgs e)
    {
      if (Checked)
        Checked = false;
      else
        Checked = true;
    }

    private void btnCB_EnabledChanged(object sender, EventArgs e)
    {
      SetColorAccordingStateEnabled();
    }

    #endregion
  }
}
