/*
 * A child view that can refresh what it shows.
 */
namespace Sellezo.PyroSmart.Gui.Base
{
	public interface IChildView
	{
		void UpdateView();
	}
}
