namespace eSIMILAR
{
    public enum ShowToolTips
    {
        PreviewFailed = -1,
    }
}
