namespace eSIMILAR
{
    public enum FileIO
    {
        Normal  = 0,
        Archive = 1,
    }
}
