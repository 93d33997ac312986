/*
 * Builds a form with a toolbars manager docked in it and shows its ribbon. Once the form is shown,
 * it runs a fixed series of ribbon steps and prints the result of each to the console. The steps
 * set the captions, add a contextual tab group and two tabs, minimize and restore the ribbon,
 * round-trip it through a binary formatter and resize the form, then close the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

// A form with a toolbars manager and its ribbon: each step prints what it gives.
internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Form form = new Form();
		form.Text = "Example";
		form.Size = new Size( 800, 600 );

		UltraToolbarsManager manager = new UltraToolbarsManager();
		manager.DockWithinContainer = form;
		Ribbon ribbon = manager.Ribbon;
		ribbon.Visible = true;

		// Runs after the form is first displayed, so the ribbon's container has its real size;
		// closing the form at the end makes Application.Run return.
		form.Shown += delegate
		{
			ribbon.Caption = "Example - active";
			ribbon.CaptionInactive = "Example - inactive";
			Console.WriteLine( "Captions: {0} / {1}", ribbon.Caption, ribbon.CaptionInactive );

			ribbon.ContextualTabGroups.Add( "Picture Tools" );
			ribbon.Tabs.Add( "Home" );
			ribbon.SelectedTab = ribbon.Tabs.Add( "Insert" );
			Console.WriteLine( "Contextual tab groups: {0}, tabs: {1}, selected: {2}", ribbon.ContextualTabGroups.Count, ribbon.Tabs.Count, ribbon.SelectedTab.Key );

			ribbon.IsMinimized = true;
			Console.WriteLine( "Minimized: {0}, selected: {1}", ribbon.IsMinimized, ribbon.SelectedTab.Key );
			ribbon.IsMinimized = false;
			Console.WriteLine( "Restored: minimized {0}", ribbon.IsMinimized );

			BinaryFormatter formatter = new BinaryFormatter();
			using ( MemoryStream stream = new MemoryStream() )
			{
				formatter.Serialize( stream, ribbon );
				// Serialize leaves the stream positioned at its end, so it is rewound for
				// Deserialize to read from the first byte.
				stream.Position = 0;
				Ribbon loaded = (Ribbon)formatter.Deserialize( stream );
				Console.WriteLine( "Saved {0} bytes; loaded: caption {1}, tabs {2}, selected {3}", stream.Length, loaded.Caption, loaded.Tabs.Count, loaded.SelectedTab.Key );
			}

			// Each width change raises SizeChanged, which the manager passes to the ribbon's
			// auto-collapse check, so Visible may change with it.
			form.Width = 200;
			Console.WriteLine( "Form 200 wide: ribbon visible {0}", ribbon.Visible );
			form.Width = 800;
			Console.WriteLine( "Form 800 wide: ribbon visible {0}", ribbon.Visible );

			form.Close();
		};

		Application.Run( form );
		manager.Dispose();
	}
}
