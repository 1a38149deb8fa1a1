namespace COMMON_LIB
{
    using System.Runtime.InteropServices;

    // Parameter and field types of the Win32 imports (their values are the Windows ones; only those in use are named).
    public static partial class Win32
    {
        public enum WindowPosFlags : uint { }
        public enum HookType { }
        public enum HookMessage { }
        public enum MessageFilterAction : uint { }
        public enum MessageFilterStatus : uint { }
        public enum RasterOperation : uint { }
        public enum PenStyle { }
        public enum SpecialFolder { }
        public enum MouseEventFlags : uint { }
        public enum KeyboardFlags : uint { }
        public enum EnumObjectFlags : uint { }
        public enum ShellAttributes : uint { }
        public enum DisplayNameFlags : uint { }

        // SHGFI_ICON | SHGFI_USEFILEATTRIBUTES with SHGFI_SMALLICON or SHGFI_LARGEICON
        public enum ImageSizeKind : uint { Large = 0x110, Small = 0x111 }

        // STRRET: a kind, then a wide string pointer, an offset or 260 chars
        [StructLayout(LayoutKind.Explicit, Size = 272)]
        public struct StrRet
        {
            [FieldOffset(0)]
            public uint Type;
            [FieldOffset(8)]
            public System.IntPtr OleStr;
        }
    }
}
