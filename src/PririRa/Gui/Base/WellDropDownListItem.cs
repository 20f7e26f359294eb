using System.Drawing;
using static PririRa.Utils.WellOptions;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// One well option of a well drop-down list: its image, text and option.
    /// </summary>
    public class WellDropDownListItem
    {
        public WellDropDownListItem(Image image, string text, WellParamters option)
        {
            Image = image;
            Text = text;
            Option = option;
        }

        public Image Image { get; private set; }

        public string Text { get; private set; }

        public WellParamters Option { get; private set; }
    }
}
