using System.Windows.Forms;

// The preview's picture box, with the scale the picture is shown at.
public sealed class ScaledPictureBox : PictureBox
{
    public double DisplayScale = 1.0;
}
