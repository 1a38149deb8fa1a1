using System.IO;

/// <summary>
/// The program's embedded resources.
/// </summary>
public static class ImageResources {
	/// <summary>
	/// Gets the default dock layout: an XML fragment for DockHost.LoadFromFile that places every pane.
	/// </summary>
	public static string LocalizedText() {
		using( StreamReader reader = new StreamReader( typeof( ImageResources ).Assembly.GetManifestResourceStream( nameof( LocalizedText ) ) ) ) {
			return reader.ReadToEnd( );
		}
	}
}
