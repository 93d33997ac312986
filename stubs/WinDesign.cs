// Stand-in for the vendor's design-time assembly: the image editor is the framework's own.
using System;

namespace Infragistics.Win.Design
{
	/// <summary>
	/// Edits an image property.
	/// </summary>
	public class ImageEditorEx : System.Drawing.Design.ImageEditor
	{
	}
}
