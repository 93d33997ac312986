// Stand-in for the vendor's serialization helpers in the shared assembly.
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	/// Helpers for reading serialized properties.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// Returns the entry's value as the type, converted where it converts, else the default.
		/// </summary>
		public static object DeserializeProperty( SerializationEntry entry, Type type, object defaultValue )
		{
			object value = entry.Value;

			if ( type.IsInstanceOfType( value ) || ( value == null && !type.IsValueType ) )
				return value;

			try
			{
				return Convert.ChangeType( value, type, CultureInfo.InvariantCulture );
			}
			catch ( Exception e ) when ( e is InvalidCastException || e is FormatException || e is OverflowException )
			{
				return defaultValue;
			}
		}
	}
}
