using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MessageDialogTests
{
    [Fact]
    public void ShowDialogReturnsTheResultOfTheButtonPressed()
    {
        // As the program asks "Continue?": Yes (the default) and No.
        using (MessageDialog dialog = new MessageDialog("Continue?", string.Empty, "Confirm", SystemFonts.DefaultFont, SystemIcons.Question, 2, DialogResult.None, DialogResult.Yes, DialogResult.No) { ShowInTaskbar = false })
        {
            string noText = dialog.GetButtonText(DialogResult.No);
            dialog.Shown += (sender, e) => dialog.Controls.OfType<Button>().Single(button => button.Visible && button.Text == noText).PerformClick();

            Assert.Equal(DialogResult.No, dialog.ShowDialog());
            Assert.Equal(3, dialog.ClickedResultIndex);
        }
    }
}
