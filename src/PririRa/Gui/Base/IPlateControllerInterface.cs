/*
 * Exposes the plate grid's row and column counts and a zoomed view window's position and visible
 * size, with a read-only zoom flag and a change event.
 */
using System;

namespace PririRa.Gui.Base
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
