// Stand-in for the members of Microsoft.VisualBasic.dll that the program calls, which this Mono lacks (Debian ships
// no Visual Basic runtime): Conversions.ToString(char) and FileSystem.DeleteFile. Sending a file to the Recycle Bin
// moves it into the freedesktop.org trash ($XDG_DATA_HOME/Trash, else ~/.local/share/Trash) with its .trashinfo, where a
// Linux desktop's trash can restore it. The program references no Microsoft.VisualBasic.dll: these types stand in for it.
using System;
using System.IO;

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Conversions
    {
        public static string ToString(char value) { return value.ToString(); }
    }
}

namespace Microsoft.VisualBasic.FileIO
{
    public enum UIOption { OnlyErrorDialogs = 2 }

    public enum RecycleOption { DeletePermanently = 2, SendToRecycleBin = 3 }

    public static class FileSystem
    {
        public static void DeleteFile(string file, UIOption showUI, RecycleOption recycle)
        {
            if (recycle == RecycleOption.DeletePermanently)
            {
                File.Delete(file);
                return;
            }
            if (!File.Exists(file))
                throw new FileNotFoundException(file);
            string home = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            string trash = Path.Combine(string.IsNullOrEmpty(home) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".local/share") : home, "Trash");
            Directory.CreateDirectory(Path.Combine(trash, "files"));
            Directory.CreateDirectory(Path.Combine(trash, "info"));
            string name = Path.GetFileName(file);
            for (int index = 2; File.Exists(Path.Combine(trash, "files/" + name)) || File.Exists(Path.Combine(trash, "info/" + name + ".trashinfo")); index++)
                name = Path.GetFileNameWithoutExtension(file) + "." + index + Path.GetExtension(file);
            File.Move(file, Path.Combine(trash, "files/" + name));
            File.WriteAllText(Path.Combine(trash, "info/" + name + ".trashinfo"), "[Trash Info]\nPath=" + Uri.EscapeUriString(Path.GetFullPath(file)) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
        }
    }
}
