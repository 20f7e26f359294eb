/*
 * Base control for analysis setup views, whose virtual members return neutral defaults (no errors,
 * no plate navigator, null navigator, no-op setters) that subclasses override as needed. The
 * AutoScaleMode, AutoSize and Font properties hide the UserControl ones and are hidden from the
 * designer. Their setters ignore the value passed and force None, false and an 8.25-point font in
 * the default family. The forcing applies only when the control is accessed through this type.
 */
namespace PririRa.Gui.Base
{
    using PririRa.Interfaces;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class BaseAnalysisSetupViewInterface : UserControl
    {
        /// <summary>
        /// The default reports the setup as valid, so a view that does no checking never blocks its
        /// caller.
        /// </summary>
        public virtual bool SetupContainsErrors()
        {
            return false;
        }

        public virtual void SetController(IAnalysisController controller)
        {
        }

        public virtual bool HasPlateNavigator()
        {
            return false;
        }

        /// <summary>
        /// The null default matches HasPlateNavigator returning false.
        /// </summary>
        public virtual PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl GetPlateNavigator()
        {
            return null;
        }

        public virtual PririRa.Gui.UserControls.PlateSetupControl.PlateSetupControl PlateNavigator
        {
            get
            {
                return null;
            }
        }

        public virtual void SetActiveWell(int cell_number)
        {
        }

        [Browsable(false)]
        public AutoScaleMode AutoScaleMode
        {
            get
            {
                return base.AutoScaleMode;
            }
            set
            {
                // The assigned value is ignored, so auto-scaling stays off.
                base.AutoScaleMode = AutoScaleMode.None;
            }
        }

        [Browsable(false)]
        public bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = false;
            }
        }

        [Browsable(false)]
        public Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // A new Font is built on every set, whatever value was passed.
                base.Font = new Font(SystemFonts.DefaultFont.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
        }
        /// <summary>
        /// this.AutoScaleMode resolves to the hiding property above, so it stores None either way.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.Name = "BaseAnalysisSetupViewInterface";
            base.ResumeLayout(false);
        }
    }
}
