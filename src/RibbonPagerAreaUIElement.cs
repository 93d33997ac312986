/*
 * Declares an internal class whose only member is a delegate taking an int scroll position.
 */
namespace Infragistics.Win.UltraWinToolbars
{
	internal class RibbonPagerAreaUIElement
	{
		internal delegate void ScrollPositionCallback( int scrollPosition );
	}
}
