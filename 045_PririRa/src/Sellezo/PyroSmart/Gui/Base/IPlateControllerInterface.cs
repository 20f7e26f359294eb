/*
 * Contract for a plate controller that exposes the plate's row and column counts, the zoomed
 * window's position and visible size, and a zoom flag with a change event.
 */
using System;

namespace Sellezo.PyroSmart.Gui.Base
{
    public interface IPlateControllerInterface
    {
        int ZoomPlateXPosition { get; set; }
        int ZoomPlateYPosition { get; set; }
        int ZoomPlateViewableRows { get; set; }
        int ZoomPlateViewableColumns { get; set; }
        int PlateRows { get; set; }
        int PlateColumns { get; set; }
        bool ZoomActive { get; }
        event EventHandler ZoomChanged;
    }
}
