using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static COMMON_LIB.Win32;

// An ImageList of icons and thumbnails kept by key: a type label, or a file path whose icon is added on first use.
public sealed class IconSet
{
    private ImageList images;
    private ImageSizeKind sizeKind;

    public IconSet(IContainer container, ImageSizeKind kind)
    {
        this.images = new ImageList(container);
        this.sizeKind = kind;
    }

    public ImageList GetImageList()
    {
        return images;
    }

    public bool ContainsKey(string key)
    {
        return images.Images.ContainsKey(key);
    }

    // Adds the image under the key, made transparent where it has the given colour (the last argument, 0 at every call, is unused).
    public int AddImage(string key, Image image, Color transparent, int overlay)
    {
        if (transparent != Color.Transparent)
        {
            Bitmap bitmap = new Bitmap(image);
            bitmap.MakeTransparent(transparent);
            image = bitmap;
        }
        images.Images.Add(key, image);
        return images.Images.IndexOfKey(key);
    }

    // The index of a key; for a file path, the icon of its file type (the shell's, or the file's associated icon),
    // added once per extension.
    public int GetImageIndex(string key)
    {
        int index = images.Images.IndexOfKey(key);
        if (index >= 0)
        {
            return index;
        }
        string type = "*" + Path.GetExtension(key).ToLowerInvariant();
        index = images.Images.IndexOfKey(type);
        if (index >= 0)
        {
            return index;
        }
        ShellFileInfo info = new ShellFileInfo();
        Image icon = null;
        if (SHGetFileInfo(key, 128, ref info, (uint)Marshal.SizeOf(info), sizeKind) != IntPtr.Zero && info.Icon != IntPtr.Zero)
        {
            icon = Icon.FromHandle(info.Icon).ToBitmap();
        }
        else if (File.Exists(key))
        {
            icon = Icon.ExtractAssociatedIcon(key).ToBitmap();
        }
        return (icon != null) ? AddImage(type, icon, Color.Transparent, 0) : -1;
    }

    public Image ImageAt(int index)
    {
        return images.Images[index];
    }

    public Image ImageForKey(string key)
    {
        return ImageAt(GetImageIndex(key));
    }
}
