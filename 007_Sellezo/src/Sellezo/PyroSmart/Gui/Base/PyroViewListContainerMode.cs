/*
 * The content mode of a view list container: empty, histogram or pyrogram.
 */
namespace Sellezo.PyroSmart.Gui.Base
{
	public enum PyroViewListContainerMode { Empty, Histogram, Pyrogram };
}
