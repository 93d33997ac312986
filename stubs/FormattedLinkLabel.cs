// Stand-in for the vendor's formatted-text parser and renderer: it keeps the text it was
// made from and parses nothing.
using System;

namespace Infragistics.Win.FormattedLinkLabel
{
	/// <summary>
	/// A parsed formatted text.
	/// </summary>
	public class ParsedFormattedTextValue
	{
		private string text;

		/// <summary>
		/// Parses the text.
		/// </summary>
		public ParsedFormattedTextValue( string text )
		{
			this.text = text;
		}

		/// <summary>
		/// Returns the text.
		/// </summary>
		public override string ToString()
		{
			return this.text;
		}
	}
}
