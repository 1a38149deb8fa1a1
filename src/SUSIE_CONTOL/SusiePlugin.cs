// One Susie image plug-in (*.spi), loaded by SusieMain: its file name (the key of the options' plug-in list), the
// extensions it reads (".pgm.pnm", from its "*.pgm;*.pnm" patterns) and its description, as GetPluginInfo tells them,
// and the entry points SusieMain decodes with.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using COMMON_LIB;

namespace SUSIE_CONTOL
{
    public class SusiePlugin
    {
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int GetPluginInfo(int infono, StringBuilder buf, int buflen);
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int IsSupported(string filename, byte[] dw);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int GetPicture(IntPtr buf, int len, uint flag, out IntPtr pHBInfo, out IntPtr pHBm, IntPtr lpPrgressCallback, int lData);

        public string FileName;
        public string Extensions = string.Empty;
        public string Description = string.Empty;
        public IntPtr Module;
        public IsSupported Supports;
        public GetPicture Decode;

        // Loads the plug-in; Module stays zero for a file that is no image plug-in ("00IN") or lacks an entry point.
        public SusiePlugin(string path)
        {
            FileName = Path.GetFileName(path);
            IntPtr module = Win32.LoadLibrary(path), info, supported, picture;
            if (module == IntPtr.Zero)
                return;
            if ((info = Win32.GetProcAddress(module, nameof(GetPluginInfo))) == IntPtr.Zero || (supported = Win32.GetProcAddress(module, nameof(IsSupported))) == IntPtr.Zero || (picture = Win32.GetProcAddress(module, nameof(GetPicture))) == IntPtr.Zero)
            {
                Win32.FreeLibrary(module);
                return;
            }
            GetPluginInfo getInfo = (GetPluginInfo)Marshal.GetDelegateForFunctionPointer(info, typeof(GetPluginInfo));
            StringBuilder text = new StringBuilder(256);
            if (getInfo(0, text, text.Capacity) == 0 || !text.ToString().EndsWith("IN"))
            {
                Win32.FreeLibrary(module);
                return;
            }
            if (getInfo(1, text, text.Capacity) > 0)
                Description = text.ToString();
            for (int index = 2; getInfo(index, text, text.Capacity) > 0; index += 2)
                foreach (string pattern in text.ToString().Split(';'))
                    Extensions += Path.GetExtension(pattern).ToLower();
            Module = module;
            Supports = (IsSupported)Marshal.GetDelegateForFunctionPointer(supported, typeof(IsSupported));
            Decode = (GetPicture)Marshal.GetDelegateForFunctionPointer(picture, typeof(GetPicture));
        }
    }
}
