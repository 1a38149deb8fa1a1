using System.Drawing;
using System.IO;

// Pictures and icons of the program, and its default dock layout. The art is lost: each picture is a blank
// placeholder of the size its users show it at.
public static class ImageResources
{
    public static Icon Icon21() { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
    public static Icon Icon23() { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
    public static Icon Icon27() { return Icon.FromHandle(new Bitmap(16, 16).GetHicon()); }
    public static Image Picture01() { return new Bitmap(16, 16); }
    public static Image Picture07() { return new Bitmap(16, 16); }
    public static Image Picture08() { return new Bitmap(16, 16); }
    // The check marks of the result lists' rows: unchecked, checked, and not checkable.
    public static Image Picture09() { return CheckMark(System.Windows.Forms.ButtonState.Normal); }
    public static Image Picture10() { return CheckMark(System.Windows.Forms.ButtonState.Checked); }
    public static Image Picture11() { return CheckMark(System.Windows.Forms.ButtonState.Inactive); }
    private static Image CheckMark(System.Windows.Forms.ButtonState state)
    {
        Bitmap image = new Bitmap(16, 16);
        using (Graphics graphics = Graphics.FromImage(image))
            System.Windows.Forms.ControlPaint.DrawCheckBox(graphics, 1, 1, 14, 14, state | System.Windows.Forms.ButtonState.Flat);
        return image;
    }
    public static Image Picture15() { return new Bitmap(16, 16); }
    public static Image Picture16() { return new Bitmap(16, 16); }
    public static Image Picture17() { return new Bitmap(16, 16); }
    public static Image Picture18() { return new Bitmap(16, 16); }
    public static Image Picture19() { return new Bitmap(16, 16); }
    public static Image Picture20() { return new Bitmap(16, 16); }
    public static Image Picture22() { return new Bitmap(16, 16); }
    public static Image Picture24() { return new Bitmap(16, 16); }
    public static Image Picture25() { return new Bitmap(16, 16); }
    public static Image Picture26() { return new Bitmap(16, 16); }
    public static Image Picture31() { return new Bitmap(16, 16); }
    public static Image Picture32() { return new Bitmap(16, 16); }
    public static Image Picture34() { return new Bitmap(48, 48); }
    public static Image Picture35() { return new Bitmap(16, 16); }
    public static Image Picture39() { return new Bitmap(16, 16); }
    public static Image Picture45() { return new Bitmap(16, 16); }
    public static Image Picture46() { return new Bitmap(16, 16); }
    public static Image Picture48() { return new Bitmap(16, 16); }
    public static Image Picture52() { return new Bitmap(16, 16); }
    public static Image Picture53() { return new Bitmap(16, 16); }
    public static Image Picture56() { return new Bitmap(16, 16); }
    public static Image Picture57() { return new Bitmap(16, 16); }
    public static Image Picture60() { return new Bitmap(16, 16); }
    public static Image Picture61() { return new Bitmap(32, 32); }
    public static Image Picture62() { return new Bitmap(16, 16); }
    public static Image Picture63() { return new Bitmap(16, 16); }
    public static Image Picture64() { return new Bitmap(16, 16); }
    public static Image Picture65() { return new Bitmap(16, 16); }
    public static Image Picture66() { return new Bitmap(16, 16); }
    public static Image Picture67() { return new Bitmap(16, 16); }
    public static Image Picture68() { return new Bitmap(32, 32); }
    public static Image Picture69() { return new Bitmap(16, 16); }
    public static Image Picture75() { return new Bitmap(16, 16); }
    public static Image Picture76() { return new Bitmap(16, 16); }
    public static Image Picture78() { return new Bitmap(16, 16); }
    public static Image Picture80() { return new Bitmap(16, 16); }
    public static Image Picture81() { return new Bitmap(16, 16); }
    public static Image Picture82() { return new Bitmap(16, 16); }
    public static Image Picture84() { return new Bitmap(16, 16); }
    public static Image Picture88() { return new Bitmap(16, 16); }
    public static Image Picture89() { return new Bitmap(16, 16); }
    public static Image Picture94() { return new Bitmap(16, 16); }
    public static Image Picture95() { return new Bitmap(16, 16); }
    public static Image Picture96() { return new Bitmap(16, 16); }
    public static Image Picture97() { return new Bitmap(16, 16); }
    public static Image Picture99() { return new Bitmap(16, 16); }
    public static Image Picture100() { return new Bitmap(16, 16); }
    public static Image Picture101() { return new Bitmap(16, 16); }
    public static Image Picture103() { return new Bitmap(16, 16); }
    public static Image Picture104() { return new Bitmap(16, 16); }
    public static Image Picture105() { return new Bitmap(16, 16); }
    public static Image Picture106() { return new Bitmap(16, 16); }
    public static Image Picture108() { return new Bitmap(16, 16); }
    public static Image Picture109() { return new Bitmap(16, 16); }
    public static Image Picture110() { return new Bitmap(16, 16); }
    public static Image Picture111() { return new Bitmap(16, 16); }
    public static Image Picture113() { return new Bitmap(16, 16); }
    public static Image Picture114() { return new Bitmap(16, 16); }
    public static Image Picture115() { return new Bitmap(16, 16); }
    public static Image Picture116() { return new Bitmap(16, 16); }
    public static Image Picture119() { return new Bitmap(16, 16); }
    public static Image Picture120() { return new Bitmap(16, 16); }

    // The default dock layout: an XML fragment for DockHost.LoadFromFile that places every pane.
    public static string LocalizedText()
    {
        using (StreamReader reader = new StreamReader(typeof(ImageResources).Assembly.GetManifestResourceStream(nameof(LocalizedText))))
            return reader.ReadToEnd();
    }
}
