/*
 * Declares an empty serializable internal class with no fields or members.
 */
using System;

namespace Infragistics.Win.UltraWinToolbars
{
	[Serializable]
	internal class RibbonTabSettings
	{
	}
}
