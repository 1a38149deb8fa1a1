using Microsoft.Win32;

// What the machine offers for playing sounds (eSIMILAR.Navigator): Windows Media Player plays and reads .wma files.
public class SearchOptions
{
    // Whether Windows Media Player is installed: its player control is registered.
    public bool IsMediaPlayerInstalled()
    {
        using (RegistryKey key = Registry.ClassesRoot.OpenSubKey("WMPlayer.OCX"))
            return key != null;
    }
}
