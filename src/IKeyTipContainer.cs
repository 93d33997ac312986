/*
 * Declares an empty internal interface with no members at all.
 */
namespace Infragistics.Win.UltraWinToolbars
{
	internal interface IKeyTipContainer
	{
	}
}
