using System;
using System.Resources;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The library's texts, from the embedded SR.resx.
	/// </summary>
	internal sealed class SR
	{
		private static readonly ResourceManager resources = new ResourceManager( typeof( SR ).FullName, typeof( SR ).Assembly );

		private SR()
		{
		}

		internal static string GetString( string name )
		{
			return resources.GetString( name );
		}
	}
}
