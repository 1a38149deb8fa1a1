namespace COMMON_LIB
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;

    public static partial class Win32
    {
        [DllImport("user32.dll", EntryPoint="GetWindowLong")]
        public static extern uint GetWindowLong(IntPtr p0, int p1);
        [DllImport("user32.dll", EntryPoint="SetWindowLong")]
        public static extern uint SetWindowLong(IntPtr p0, int p1, uint p2);
        [DllImport("user32.dll", EntryPoint="GetScrollInfo", CharSet=CharSet.Auto)]
        public static extern int GetScrollInfo(IntPtr p0, int p1, ref ScrollInfo p2);
        [DllImport("user32.dll", EntryPoint="SetScrollInfo", CharSet=CharSet.Auto)]
        public static extern int SetScrollInfo(IntPtr p0, int p1, ref ScrollInfo p2, int p3);
        [DllImport("user32.dll", EntryPoint="FindWindowEx")]
        public static extern IntPtr FindWindowEx(IntPtr p0, IntPtr p1, string p2, string p3);
        [DllImport("User32.dll", EntryPoint="FindWindow")]
        public static extern int FindWindow(string p0, string p1);
        [DllImport("User32.dll", EntryPoint="SendMessage")]
        public static extern int SendMessage(int p0, int p1, int p2, ref TextMessageData p3);
        [DllImport("User32.dll", EntryPoint="SendMessage")]
        public static extern int SendMessage(int p0, int p1, int p2, int p3);
        [DllImport("User32.dll", EntryPoint="SendMessage")]
        public static extern IntPtr SendMessage(IntPtr p0, int p1, int p2, int[] p3);
        [DllImport("user32.dll", EntryPoint="WindowFromPoint")]
        public static extern IntPtr WindowFromPoint(Point p0);
        [DllImport("user32.dll", EntryPoint="ShowWindow")]
        public static extern bool ShowWindow(IntPtr p0, int p1);
        [DllImport("user32.dll", EntryPoint="SetWindowPos")]
        public static extern bool SetWindowPos(IntPtr p0, IntPtr p1, int p2, int p3, int p4, int p5, WindowPosFlags p6);
        [DllImport("user32.dll", EntryPoint="GetWindowRect")]
        public static extern bool GetWindowRect(IntPtr p0, out RECT p1);
        [DllImport("user32.dll", EntryPoint="ScreenToClient")]
        public static extern bool ScreenToClient(IntPtr p0, ref Point p1);
        [DllImport("user32.dll", EntryPoint="ClientToScreen")]
        public static extern bool ClientToScreen(IntPtr p0, ref Point p1);
        [DllImport("user32.dll", EntryPoint="GetDC")]
        public static extern IntPtr GetDC(IntPtr p0);
        [DllImport("user32.dll", EntryPoint="ReleaseDC")]
        public static extern int ReleaseDC(IntPtr p0, IntPtr p1);
        [DllImport("user32.dll", EntryPoint="SendInput", SetLastError=true)]
        public static extern uint SendInput(uint p0, InputEvent[] p1, int p2);
        [DllImport("user32.dll", EntryPoint="GetAsyncKeyState")]
        public static extern short GetAsyncKeyState(int p0);
        [DllImport("user32.dll", EntryPoint="SetWindowsHookEx", SetLastError=true)]
        private static extern IntPtr SetWindowsHookEx(HookType p0, HookProc p1, IntPtr p2, uint p3);
        [DllImport("user32.dll", EntryPoint="UnhookWindowsHookEx", SetLastError=true)]
        public static extern bool UnhookWindowsHookEx(IntPtr p0);
        [DllImport("user32.dll", EntryPoint="CallNextHookEx")]
        public static extern int CallNextHookEx(IntPtr p0, int p1, HookMessage p2, IntPtr p3);
        [DllImport("user32.dll", EntryPoint="ChangeWindowMessageFilter", SetLastError=true)]
        public static extern IntPtr ChangeWindowMessageFilter(uint p0, uint p1);
        [DllImport("user32.dll", EntryPoint="ChangeWindowMessageFilterEx", SetLastError=true)]
        public static extern bool ChangeWindowMessageFilterEx(IntPtr p0, uint p1, MessageFilterAction p2, ref ChangeFilterInfo p3);
        [DllImport("user32.dll", EntryPoint="HideCaret")]
        public static extern bool HideCaret(IntPtr p0);
        [DllImport("kernel32", EntryPoint="LoadLibrary", SetLastError=true)]
        public static extern IntPtr LoadLibrary(string p0);
        [DllImport("kernel32", EntryPoint="FreeLibrary", SetLastError=true)]
        public static extern bool FreeLibrary(IntPtr p0);
        [DllImport("kernel32", EntryPoint="GetProcAddress", SetLastError=true)]
        public static extern IntPtr GetProcAddress(IntPtr p0, string p1);
        [DllImport("kernel32", EntryPoint="LocalLock")]
        public static extern IntPtr LocalLock(IntPtr p0);
        [DllImport("kernel32", EntryPoint="LocalUnlock")]
        public static extern bool LocalUnlock(IntPtr p0);
        [DllImport("kernel32", EntryPoint="LocalFree")]
        public static extern IntPtr LocalFree(IntPtr p0);
        [DllImport("kernel32", EntryPoint="CopyMemory")]
        public static extern void CopyMemory(IntPtr p0, IntPtr p1, int p2);
        [DllImport("Kernel32", EntryPoint="QueryDosDevice")]
        public static extern uint QueryDosDevice(string p0, StringBuilder p1, int p2);
        [DllImport("gdi32.dll", EntryPoint="CreateDC")]
        public static extern IntPtr CreateDC(string p0, string p1, string p2, IntPtr p3);
        [DllImport("gdi32.dll", EntryPoint="CreateCompatibleDC")]
        public static extern IntPtr CreateCompatibleDC(IntPtr p0);
        [DllImport("gdi32.dll", EntryPoint="CreateDIBSection")]
        public static extern IntPtr CreateDIBSection(IntPtr p0, ref BitmapInfo p1, uint p2, out IntPtr p3, IntPtr p4, uint p5);
        [DllImport("gdi32.dll", EntryPoint="CreateDIBitmap")]
        public static extern IntPtr CreateDIBitmap(IntPtr p0, ref BITMAPINFOHEADER p1, uint p2, out IntPtr p3, ref BitmapInfo p4, uint p5);
        [DllImport("gdi32.dll", EntryPoint="DeleteDC")]
        public static extern bool DeleteDC(IntPtr p0);
        [DllImport("gdi32.dll", EntryPoint="CreateCompatibleBitmap")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr p0, int p1, int p2);
        [DllImport("gdi32.dll", EntryPoint="SelectObject")]
        public static extern IntPtr SelectObject(IntPtr p0, IntPtr p1);
        [DllImport("gdi32.dll", EntryPoint="DeleteObject")]
        public static extern bool DeleteObject(IntPtr p0);
        [DllImport("gdi32.dll", EntryPoint="GetPixel")]
        public static extern uint GetPixel(IntPtr p0, int p1, int p2);
        [DllImport("gdi32.dll", EntryPoint="BitBlt")]
        public static extern bool BitBlt(IntPtr p0, int p1, int p2, int p3, int p4, IntPtr p5, int p6, int p7, RasterOperation p8);
        [DllImport("gdi32.dll", EntryPoint="GetTextExtentPoint32")]
        public static extern bool GetTextExtentPoint32(IntPtr p0, string p1, int p2, out Size p3);
        [DllImport("gdi32.dll", EntryPoint="CreatePen")]
        public static extern IntPtr CreatePen(PenStyle p0, int p1, int p2);
        [DllImport("gdi32.dll", EntryPoint="CreateSolidBrush")]
        public static extern IntPtr CreateSolidBrush(int p0);
        [DllImport("gdi32.dll", EntryPoint="MoveToEx")]
        public static extern bool MoveToEx(IntPtr p0, int p1, int p2, ref Point p3);
        [DllImport("gdi32.dll", EntryPoint="LineTo")]
        public static extern bool LineTo(IntPtr p0, int p1, int p2);
        [DllImport("gdi32.dll", EntryPoint="Rectangle")]
        public static extern bool Rectangle(IntPtr p0, int p1, int p2, int p3, int p4);
        [DllImport("gdi32.dll", EntryPoint="Ellipse")]
        public static extern bool Ellipse(IntPtr p0, int p1, int p2, int p3, int p4);
        [DllImport("shell32.dll", EntryPoint="ExtractAssociatedIcon")]
        public static extern IntPtr ExtractAssociatedIcon(IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] string p1, ref int p2);
        [DllImport("shell32.dll", EntryPoint="ExtractIcon")]
        public static extern IntPtr ExtractIcon(IntPtr p0, [MarshalAs(UnmanagedType.LPStr)] string p1, int p2);
        [DllImport("shell32.dll", EntryPoint="SHGetDesktopFolder")]
        public static extern int SHGetDesktopFolder(ref IShellFolder p0);
        [DllImport("shell32.dll", EntryPoint="SHGetFileInfo")]
        public static extern IntPtr SHGetFileInfo(string p0, uint p1, ref ShellFileInfo p2, uint p3, ImageSizeKind p4);
        [DllImport("shell32.dll", EntryPoint="SHGetFileInfo")]
        public static extern IntPtr SHGetFileInfo(IntPtr p0, uint p1, ref ShellFileInfo p2, uint p3, ImageSizeKind p4);
        [DllImport("shell32.dll", EntryPoint="SHGetSpecialFolderLocation")]
        public static extern int SHGetSpecialFolderLocation(IntPtr p0, SpecialFolder p1, ref IntPtr p2);
        [DllImport("shell32.dll", EntryPoint="ILCombine")]
        public static extern IntPtr ILCombine(IntPtr p0, IntPtr p1);
        [DllImport("shell32.dll", EntryPoint="SHGetPathFromIDList")]
        public static extern int SHGetPathFromIDList(IntPtr p0, StringBuilder p1);
        [DllImport("shell32.dll", EntryPoint="DragAcceptFiles")]
        public static extern void DragAcceptFiles(IntPtr p0, bool p1);
        [DllImport("mpr.dll", CharSet=CharSet.Unicode, EntryPoint="WNetCancelConnection2")]
        public static extern int WNetCancelConnection2(string p0, int p1, bool p2);
        [DllImport("mpr.dll", CharSet=CharSet.Unicode, EntryPoint="WNetAddConnection2")]
        public static extern int WNetAddConnection2(ref NetResource p0, string p1, string p2, int p3);
        [DllImport("mpr.dll", CharSet=CharSet.Unicode, EntryPoint="WNetAddConnection3A")]
        public static extern int WNetAddConnection3A(ref NetResource p0, string p1, string p2, int p3);
        public static readonly IntPtr HwndTop = new IntPtr(0);
        public static readonly IntPtr HwndBottom = new IntPtr(1);
        public static readonly IntPtr HwndTopMost = new IntPtr(-1);
        public static readonly IntPtr HwndNoTopMost = new IntPtr(-2);

        public static void SendMouseInput(MouseEventFlags flags)
        {
            InputEvent[] inputs = new InputEvent[1];
            inputs[0].Type = 0;
            inputs[0].Mouse.Dx = 0;
            inputs[0].Mouse.Dy = 0;
            inputs[0].Mouse.MouseData = 0;
            inputs[0].Mouse.Flags = flags;
            inputs[0].Mouse.Time = 0;
            inputs[0].Mouse.ExtraInfo = IntPtr.Zero;
            int size = Marshal.SizeOf(inputs[0]);
            SendInput(1, inputs, size);
        }

        public static IntPtr SetHook(HookType hookType, HookProc callback)
        {
            IntPtr moduleHandle = Marshal.GetHINSTANCE(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0]);
            IntPtr hook = SetWindowsHookEx(hookType, callback, moduleHandle, 0);
            if (hook == IntPtr.Zero)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            return hook;
        }

        public static uint GetScreenPixel(IntPtr hwnd, Point point)
        {
            IntPtr dc = GetDC(hwnd);
            uint color = GetPixel(dc, point.X, point.Y);
            ReleaseDC(hwnd, dc);
            return color;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BITMAPINFOHEADER
        {
            public uint biSize;
            public int biWidth;
            public int biHeight;
            public ushort biPlanes;
            public ushort biBitCount;
            public uint biCompression;
            public uint biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public uint biClrUsed;
            public uint biClrImportant;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1), Serializable]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
            public RECT(int left, int top, int right, int bottom)
            {
                this.Left = left;
                this.Top = top;
                this.Right = right;
                this.Bottom = bottom;
            }

            public static implicit operator Rectangle(RECT rect)
            {
                return new Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
            }

            public static implicit operator RECT(Rectangle rect)
            {
                return new RECT(rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
            }
        }

        [ComImport, Guid("000214F2-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IEnumIDList
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint Next(uint celt, out IntPtr rgelt, out int pceltFetched);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint Skip(uint celt);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint Reset();
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint Clone(out IEnumIDList ppenum);
        }

        [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("000214E6-0000-0000-C000-000000000046")]
        public interface IShellFolder
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint ParseDisplayName(IntPtr hwnd, IntPtr pbc, [In, MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint EnumObjects(IntPtr hwnd, EnumObjectFlags grfFlags, out IEnumIDList ppenumIDList);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint BindToObject(IntPtr pidl, IntPtr pbc, [In] ref Guid riid, out IShellFolder ppv);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint BindToStorage(IntPtr pidl, IntPtr pbc, [In] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppv);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int CompareIDs(int lParam, IntPtr pidl1, IntPtr pidl2);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint CreateViewObject(IntPtr hwndOwner, [In] ref Guid riid, [MarshalAs(UnmanagedType.Interface)] out object ppv);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint GetAttributesOf(int cidl, out IntPtr apidl, out ShellAttributes rgfInOut);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint GetUIObjectOf(IntPtr hwndOwner, int cidl, [In, MarshalAs(UnmanagedType.LPArray, SizeConst=0)] IntPtr[] apidl, [In] ref Guid riid, IntPtr rgfReserved, [MarshalAs(UnmanagedType.Interface)] out object ppv);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint GetDisplayNameOf(IntPtr pidl, DisplayNameFlags uFlags, out StrRet pName);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            uint SetNameOf(IntPtr hwnd, IntPtr pidl, [In, MarshalAs(UnmanagedType.LPWStr)] string pszName, DisplayNameFlags uFlags, out IntPtr ppidlOut);
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct PackedHeader
        {
            public ushort Type;
            public uint Identifier;
            public ushort Reserved1;
            public ushort Reserved2;
            public uint Timestamp;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct BitmapInfo
        {
            public BITMAPINFOHEADER Header;
            public RgbQuad Colors;
        }

        public struct ChangeFilterInfo
        {
            public uint Size;
            public MessageFilterStatus Extra;
        }

        public struct TextMessageData
        {
            public int WParam;
            public int LParam;
            public string Text;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct HardwareInput
        {
            public uint Message;
            public ushort WParamLow;
            public ushort WParamHigh;
        }

        public delegate int HookProc(int p0, HookMessage p1, IntPtr p2);

        [StructLayout(LayoutKind.Explicit, Size=0x1c)]
        public struct InputEvent
        {
            [FieldOffset(0)]
            public uint Type;
            [FieldOffset(4)]
            public MouseInput Mouse;
            [FieldOffset(4)]
            public KeyboardInput Keyboard;
            [FieldOffset(4)]
            public HardwareInput Hardware;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct ExtraBounds
        {
            public int Min;
            public int Max;
            public int Page;
            public int Position;
            public int TrackPosition;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct KeyboardInput
        {
            public ushort VirtualKey;
            public ushort ScanCode;
            public KeyboardFlags Flags;
            public uint Time;
            public IntPtr ExtraInfo;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct PlacementInfo
        {
            public Point Location;
            public int Left2;
            public int Top2;
            public int Right2;
            public int Bottom2;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct MouseInput
        {
            public int Dx;
            public int Dy;
            public uint MouseData;
            public MouseEventFlags Flags;
            public uint Time;
            public IntPtr ExtraInfo;
        }

        public struct NetResource
        {
            public int Scope;
            public int ResourceType;
            public int DisplayType;
            public int Usage;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string LocalName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string RemoteName;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Comment;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string Provider;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct RgbQuad
        {
            public byte Blue;
            public byte Green;
            public byte Red;
            public byte Reserved;
        }

        public struct ScrollInfo
        {
            public uint Size;
            public uint Mask;
            public int Min;
            public int Max;
            public uint Page;
            public int Position;
            public int TrackPosition;
        }

        public struct ShellFileInfo
        {
            public IntPtr Icon;
            public int IconIndex;
            public uint Attributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
            public string DisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
            public string TypeName;
        }
    }
}
