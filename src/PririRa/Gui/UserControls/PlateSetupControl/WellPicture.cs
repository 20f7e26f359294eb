using System.Drawing;

namespace PririRa.Gui.UserControls.PlateSetupControl
{
	/// <summary>
	/// Simple class containing an Image and tooltiptext
	/// </summary>
    public class WellPicture
    {
        Image image;
        string toolTip = "";

        /// <summary>
        /// Keeps the image reference as given; nothing in this class disposes it, so it must not be
        /// disposed while the well still shows it.
        /// </summary>
        public WellPicture(Image image, string toolTip)
        {
            this.image = image;
            this.toolTip = toolTip;
        }

        // Gets the image shown in the well.
        public Image WellImage
        {
            get
            {
                return image;
            }
        }

        // Gets the tooltip text belonging to the image.
        public string WellToolTip
        {
            get
            {
                return toolTip;
            }
        }
    }
}
