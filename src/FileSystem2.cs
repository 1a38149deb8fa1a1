using System.IO;

public sealed class FileSystem2
{
    public static readonly FileSystem2 Root = new FileSystem2();

    public static bool FileExists(FileSystem2 fileSystem, string file)
    {
        return File.Exists(file);
    }
}
