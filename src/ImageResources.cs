using System.Drawing;
using System.IO;

// Pictures and icons of the program, and its default dock layout. The art is lost: each picture is a blank
// placeholder of the size its users show it at.
public static partial class ImageResources
{
    public static Image Picture08() { return new Bitmap(16, 16); }
    public static Image Picture16() { return new Bitmap(16, 16); }
    public static Image Picture24() { return new Bitmap(16, 16); }
    public static Image Picture81() { return new Bitmap(16, 16); }

    // The default dock layout: an XML fragment for DockHost.LoadFromFile that places every pane.
    public static string LocalizedText()
    {
        using (StreamReader reader = new StreamReader(typeof(ImageResources).Assembly.GetManifestResourceStream(nameof(LocalizedText))))
            return reader.ReadToEnd();
    }
}
