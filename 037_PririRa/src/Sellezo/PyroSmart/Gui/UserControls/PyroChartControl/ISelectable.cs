/*
 * Contract for chart items that are hit-tested by a bounding rectangle, drawn normally or
 * highlighted, and carry tooltip text and a mouse-over cursor; providers return lists of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.UserControls.PyroChartControl
{
    public interface ISelectable
    {
        Rectangle GetBoundingRectangle();

        void DrawHighlighted(Graphics g);
        void DrawNormal(Graphics g);

        String ToolTipText
        {
            get;
            set;
        }

        Cursor MouseOverCursor
        {
            get;
            set;
        }
    }

    public interface ISelectableProvider
    {
        List<ISelectable> GetSelectables();
    }
}
