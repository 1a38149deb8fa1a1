// The main window's thumbnail cache (eSIMILAR.ThumbnailCache); nothing reads it yet.
public class ThumbnailStore
{
}
