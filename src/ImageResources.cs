using System.Drawing;

// Pictures and icons of the program. The art is lost: each is a blank placeholder of the size its users show it at.
public static class ImageResources
{
    public static Image Picture08() { return new Bitmap(16, 16); }
    public static Image Picture16() { return new Bitmap(16, 16); }
    public static Image Picture24() { return new Bitmap(16, 16); }
    public static Image Picture81() { return new Bitmap(16, 16); }
}
