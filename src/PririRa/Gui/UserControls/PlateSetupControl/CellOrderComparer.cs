/*
 * Orders cells by ascending CellNumber, returning -1, 0 or 1, so sorts put lower-numbered cells
 * first.
 */
using System.Collections.Generic;
using PririRa.Interfaces;

namespace PririRa.Gui.UserControls.PlateSetupControl
{
	public class CellOrderComparer : IComparer<ICell>
	{
		public int Compare(ICell x, ICell y)
		{
			if (x.CellNumber < y.CellNumber)
			{
				return -1;
			}
			if (x.CellNumber == y.CellNumber)
			{
				return 0;
			}
			return 1;
		}
	}
}
