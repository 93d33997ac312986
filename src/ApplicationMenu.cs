using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The menu of the ribbon's application button.
	/// </summary>
	[Serializable]
	public class ApplicationMenu : SubObjectBase
	{
		internal ApplicationMenu( Ribbon ribbon )
		{
		}
	}
}
