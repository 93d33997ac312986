/*
 * Declares an empty internal class with no fields or members.
 */
namespace Infragistics.Win.UltraWinToolbars
{
	internal class RibbonTabItemToolbar
	{
	}
}
