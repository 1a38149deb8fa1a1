// Stand-in for the Windows recycle bin (shell32's FOF_ALLOWUNDO delete), which Mono lacks: a file sent to the bin
// is moved into the freedesktop.org trash ($XDG_DATA_HOME/Trash, else ~/.local/share/Trash) with its .trashinfo,
// where a Linux desktop's trash can restore it.
using System;
using System.IO;

public static class RecycleBin
{
    public static void Send(string path)
    {
        string home = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        string trash = Path.Combine(string.IsNullOrEmpty(home) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".local/share") : home, "Trash");
        Directory.CreateDirectory(Path.Combine(trash, "files"));
        Directory.CreateDirectory(Path.Combine(trash, "info"));
        string name = Path.GetFileName(path);
        for (int index = 2; File.Exists(Path.Combine(trash, "files/" + name)) || File.Exists(Path.Combine(trash, "info/" + name + ".trashinfo")); index++)
            name = Path.GetFileNameWithoutExtension(path) + "." + index + Path.GetExtension(path);
        File.Move(path, Path.Combine(trash, "files/" + name));
        File.WriteAllText(Path.Combine(trash, "info/" + name + ".trashinfo"), "[Trash Info]\nPath=" + Uri.EscapeUriString(Path.GetFullPath(path)) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
    }
}
