using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The settings that the ribbon's groups inherit.
	/// </summary>
	[Serializable]
	public class RibbonGroupSettings : SubObjectBase
	{
		internal RibbonGroupSettings( Ribbon ribbon )
		{
		}
	}
}
