using System;
using System.Collections.Generic;
using System.Drawing;
using PririRa.Exceptions;
using PririRa.Gui.UserControls.PyroChartControl.Properties;

namespace PririRa.Gui.UserControls.PyroChartControl
{
    /// <summary>
    /// This class contains all plots that are added to a chart and draws them.
    /// </summary>
    public class PlotSurface
    {
        private readonly List<Object> _objects;

        /// <summary>
        /// Constructor that creates the collection with all Ojects added to the chart
        /// </summary>
        public PlotSurface() {
            _objects = new List<Object>();
        }

        /// <summary>
        /// Adds a chart drawable object to the plot surface
        /// </summary>
        /// <param name="obj">chart drawable object</param>
        public void Add(Object obj) {
            _objects.Add(obj);
        }

        /// <summary>
        /// Removes all chart objects from the plot surface
        /// </summary>
        public void ClearAll() {
            _objects.Clear();
        }

        /// <summary>
        /// Draws all chart drawable objects on the plot surface by calling their draw methods
        /// </summary>
        /// <param name="g">Graphics object</param>
        /// <param name="x_axis">X Axis</param>
        /// <param name="y_axis">Y Axis</param>
        public void Draw(Graphics g, Axis x_axis, Axis y_axis) {
            // Both axes are checked before any plot is drawn, so a missing axis fails without
            // drawing a partial frame.
            if (x_axis == null) {
                throw new PyroChartException(ExceptionMessages.NoXAxis);
            }
            if (y_axis == null) {
                throw new PyroChartException(ExceptionMessages.NoYAxis);
            }

            // Objects that are not IDrawable are kept but skipped. Plots are drawn in the order
            // they were added, so later plots paint over earlier ones.
            foreach (Object obj in _objects) {
                if (obj is IDrawable) {
                    ((IDrawable)obj).Draw(g, x_axis, y_axis);
                }
            }

            // The axes are drawn last so they stay on top of the plots.
            x_axis.Draw(g);
            y_axis.Draw(g);
        }

        /// <summary>
        /// This method checks which of the chart drawables on the plot surface intersects with a certain point.
        /// All chart drawables that are found are added to a list and returned
        /// </summary>
        /// <param name="location">point that may intersect chart drawables</param>
        /// <returns>List of all chart drawables intersecting the point</returns>
        public List<ISelectable> GetSelectables(Point location) {
            List<ISelectable> selectables = new List<ISelectable>();
            // One object can be both ISelectable and ISelectableProvider, and then both its own
            // rectangle and its children are tested. Results follow the order the objects were
            // added, and the same item can appear twice.
            foreach (Object obj in _objects) {
                if (obj is ISelectable) {
                    Rectangle rect = ((ISelectable)obj).GetBoundingRectangle();
                    if (rect.Contains(location)) {
                        selectables.Add((ISelectable)obj);
                    }
                }
                if (obj is ISelectableProvider) {
                    List<ISelectable> selectableProvider = ((ISelectableProvider)obj).GetSelectables();
                    foreach (ISelectable selectable in selectableProvider) {
                        if (selectable.GetBoundingRectangle().Contains(location)) {
                            selectables.Add(selectable);
                        }
                    }
                }
            }
            return selectables;
        }
    }
}
