/*
 * Builds a control of three stacked drop-down lists, each given a starting item with an icon
 * picked by index from the designer's image list.
 */
using System.Windows.Forms;
using PririRa.Utils;

namespace PririRa.Gui.Base
{
    /// <summary>
    /// A well options control that holds three drop down lists.
    /// </summary>
    public partial class BaseWellOptions : UserControl
    {
        public BaseWellOptions()
        {
            // This must run first: it creates the image list and the three lists that the next
            // lines use.
            InitializeComponent();
            // The designer names twelve images (0 to 11), so indices 1, 3 and 5 fall in range.
            this.wellDropDownListCell1.ActiveItem = new WellDropDownListItem(this.imageListViewOptions.Images[1], "Assay", WellOptions.WellParamters.Entry);
            this.wellDropDownListCell2.ActiveItem = new WellDropDownListItem(this.imageListViewOptions.Images[3], "Sample ID", WellOptions.WellParamters.Sample);
            this.wellDropDownListCell3.ActiveItem = new WellDropDownListItem(this.imageListViewOptions.Images[5], "Note", WellOptions.WellParamters.Note);
           }
    }
}
