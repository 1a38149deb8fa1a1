// The Susie image plug-in host: loads each Susie plug-in (*.spi) of a folder with the system loader (SusiePlugin) and
// decodes a picture through the plug-in the caller picks: IsSupported on the file's first 2 KB, then GetPicture, whose
// BITMAPINFO and bits (local memory handles) become a Bitmap and are freed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using COMMON_LIB;

namespace SUSIE_CONTOL
{
    public class SusieMain : IDisposable
    {
        public List<SusiePlugin> Plugins = new List<SusiePlugin>();

        public SusieMain(string folder)
        {
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder, "*" + StringTable.aij(272663669)))
                {
                    SusiePlugin plugin = new SusiePlugin(file);
                    if (plugin.Module != IntPtr.Zero)
                        Plugins.Add(plugin);
                }
        }

        public Bitmap ReadPicture(SusiePlugin plugin, string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                return ReadPicture(plugin, stream);
        }

        // Decodes the stream's data from memory (GetPicture flag 1); null when the plug-in does not read it.
        public Bitmap ReadPicture(SusiePlugin plugin, Stream stream)
        {
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            byte[] data = copy.ToArray(), head = new byte[2048];
            Array.Copy(data, head, Math.Min(data.Length, head.Length));
            if (plugin.Supports(stream is FileStream ? ((FileStream)stream).Name : string.Empty, head) == 0)
                return null;
            GCHandle pinned = GCHandle.Alloc(data, GCHandleType.Pinned);
            IntPtr info, bits;
            try
            {
                if (plugin.Decode(pinned.AddrOfPinnedObject(), data.Length, 1, out info, out bits, IntPtr.Zero, 0) != 0)
                    return null;
            }
            finally
            {
                pinned.Free();
            }
            try
            {
                return ToBitmap(Win32.LocalLock(info), Win32.LocalLock(bits));
            }
            finally
            {
                Win32.LocalUnlock(info);
                Win32.LocalUnlock(bits);
                Win32.LocalFree(info);
                Win32.LocalFree(bits);
            }
        }

        // A packed DIB (BITMAPINFO with its colour table, and bottom-up rows of 4-byte multiples) read as a BMP file.
        private static Bitmap ToBitmap(IntPtr info, IntPtr bits)
        {
            Win32.BITMAPINFOHEADER header = (Win32.BITMAPINFOHEADER)Marshal.PtrToStructure(info, typeof(Win32.BITMAPINFOHEADER));
            int colors = header.biBitCount <= 8 ? (header.biClrUsed != 0 ? (int)header.biClrUsed : 1 << header.biBitCount) : (header.biCompression == 3 ? 3 : 0);
            int infoSize = (int)header.biSize + colors * 4;
            int bitsSize = (header.biWidth * header.biBitCount + 31) / 32 * 4 * Math.Abs(header.biHeight);
            byte[] file = new byte[14 + infoSize + bitsSize];
            file[0] = (byte)'B';
            file[1] = (byte)'M';
            BitConverter.GetBytes(file.Length).CopyTo(file, 2);
            BitConverter.GetBytes(14 + infoSize).CopyTo(file, 10);
            Marshal.Copy(info, file, 14, infoSize);
            Marshal.Copy(bits, file, 14 + infoSize, bitsSize);
            using (MemoryStream stream = new MemoryStream(file))
            using (Image image = Image.FromStream(stream))
                return new Bitmap(image);
        }

        public void Dispose()
        {
            foreach (SusiePlugin plugin in Plugins)
                Win32.FreeLibrary(plugin.Module);
            Plugins.Clear();
        }
    }
}
