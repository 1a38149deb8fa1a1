using System;
using System.Windows.Forms;
using Xunit;

[Collection("MainWindow")]
public class StartTests
{
    [Fact]
    public void TheMainWindowStartsWithEveryPaneDocked()
    {
        MainWindowHost.Run(() =>
        {
            var window = MainWindowHost.Window;
            Assert.True(window.Visible);
            Assert.True(window.MainMenuStrip.Items.Count > 0);
            foreach (BaseForm pane in MainWindowHost.Panes())
            {
                Assert.True(pane.IsPaneOpen(), pane.PanelKey + " is not open");
                Assert.Same(window, pane.GetHostControl().FindForm());
            }
        });
    }

    [Fact]
    public void TheVersionIsParsedAtStartAndIsNotOlderThanTheFileFormats()
    {
        string version = StringTable.aij(272667478);
        Assert.Equal(Convert.ToInt32(version.Replace(StringTable.aij(272685271), "").Substring(0, 6)), eSIMILAR.eSIMILAR.CurrentVersion);
        Assert.Equal(Convert.ToInt32(version.Substring(9, 4)), eSIMILAR.eSIMILAR.BuildCode);
        Assert.True(eSIMILAR.eSIMILAR.PrimaryPort <= eSIMILAR.eSIMILAR.CurrentVersion && eSIMILAR.eSIMILAR.SecondaryPort <= eSIMILAR.eSIMILAR.CurrentVersion);
    }
}
