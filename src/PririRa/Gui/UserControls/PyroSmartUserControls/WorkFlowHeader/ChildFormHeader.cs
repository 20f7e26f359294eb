/*
 * Colours a child form's header strip by assay type. ApplicationTypeAdjustments turns the setup
 * and controller type strings into an AssayType, and the Application setter applies that type to
 * the label and to the workflow header's highlight colour.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PririRa.Utils;

namespace PririRa.Gui.UserControls.PyroSmartUserControls.WorkFlowHeader
{
    /// <summary>
    /// Background for SnU and other child forms
    /// </summary>

    public partial class ChildFormHeader : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ChildFormHeader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Colours the header for the assay type of the setup (or, when that names no assay type,
        /// of the controller); "Meth" setups are CpG.
        /// </summary>
        public void ApplicationTypeAdjustments(string setupType, string controllerType)
        {
            AssayType type;
            // Enum.TryParse ignores case and also accepts numeric strings. When the setup type
            // fails to parse, the controller type is tried and its result overwrites type.
            if (!System.Enum.TryParse(setupType, true, out type) && !System.Enum.TryParse(controllerType, true, out type))
            {
                // Only setupType is compared with "Meth", unless it is null, in which case
                // controllerType is compared. Example: setup "meth" with controller "x" gives CpG;
                // any other unparsed pair gives None.
                type = "Meth".Equals(setupType ?? controllerType, System.StringComparison.OrdinalIgnoreCase) ? AssayType.CpG : AssayType.None;
            }
            Application = type;
        }

        public AssayType Application
        {
            set
            {
                // AQ, CpG and SQA set the label colour and the highlight, clear the image, and
                // then leave the switch to show the enum name. Every other value, None included,
                // blanks the label, uses SellezoBlue as the highlight and returns early, leaving
                // ForeColor and Image as they were.
                switch (value)
                {
                    case (AssayType.AQ):
                        AppLabel.ForeColor = Colors.AQRed_GUI;
                        pyroWorkFlowHeader1.HighlightColor = Colors.AQRed_GUI;
                        AppLabel.Image = null;
                        break;
                    case (AssayType.CpG):
                        AppLabel.ForeColor = Colors.CpGGreen;
                        pyroWorkFlowHeader1.HighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(129)))), ((int)(((byte)(66)))));
                        AppLabel.Image = null;
                        break;
                    case (AssayType.SQA):
                        AppLabel.ForeColor = Colors.SQAPurple;
                        pyroWorkFlowHeader1.HighlightColor = Colors.SQAPurple;
                        AppLabel.Image = null;
                        break;
                    default:
                        AppLabel.Text = "";
                        pyroWorkFlowHeader1.HighlightColor = Colors.SellezoBlue;
                        return;
                }
                AppLabel.Text = value.ToString();
            }
        }

    }

}
