using System.Windows.Forms;

public sealed class hy : PictureBox
{
    public double eev = 1.0;
}
