using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

// The panes docked by the main window's DockHost: the default layout, hiding and showing, the layout kept across starts.
[Collection("MainWindow")]
public class DockingTests
{
    static BaseForm[] Panes()
    {
        return new BaseForm[] { eSIMILAR.eSIMILAR.FolderTree, eSIMILAR.eSIMILAR.FileList, eSIMILAR.eSIMILAR.FileList2, eSIMILAR.eSIMILAR.ClassBrowser,
            eSIMILAR.eSIMILAR.GroupPanels[0], eSIMILAR.eSIMILAR.GroupPanels[1], eSIMILAR.eSIMILAR.GroupPanels[2], eSIMILAR.eSIMILAR.LeftPreview, eSIMILAR.eSIMILAR.RightPreview };
    }

    // Where each pane is: open, shown, and its bounds in the main window when shown.
    static string Places(eSIMILAR.eSIMILAR window)
    {
        var places = new StringBuilder();
        foreach (BaseForm pane in Panes())
            places.AppendLine(pane.PanelKey + " " + pane.IsPaneOpen() + " " + pane.IsPaneVisible() + " "
                + (pane.IsPaneVisible() ? window.RectangleToClient(pane.RectangleToScreen(pane.ClientRectangle)).ToString() : ""));
        return places.ToString();
    }

    [Fact]
    public void APaneClosedAndShownAgainFromTheViewMenuIsDockedWhereItWas()
    {
        MainWindowHost.Run(() =>
        {
            BaseForm pane = eSIMILAR.eSIMILAR.ClassBrowser;
            DockBand band = pane.Locktainer;
            string places = Places(MainWindowHost.Window);

            pane.SetPaneVisible(false);
            Application.DoEvents();
            Assert.False(pane.IsPaneOpen());
            var showClasses = (ToolStripMenuItem)typeof(eSIMILAR.eSIMILAR).GetField("MenuItem38", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainWindowHost.Window);
            showClasses.PerformClick();
            Application.DoEvents();
            Assert.Same(band, pane.Locktainer);
            Assert.Equal(places, Places(MainWindowHost.Window));
        });
    }

    [Fact]
    public void TheLayoutSavedAtExitComesBackAtTheNextStart()
    {
        string places = ProgramStart.RunInNewDomain(window =>
        {
            eSIMILAR.eSIMILAR.FileList.ActivatePane();
            eSIMILAR.eSIMILAR.GroupPanels[1].SetPaneVisible(false);
        }, Places);
        Assert.Contains(eSIMILAR.eSIMILAR.GroupPanels[1].PanelKey + " False False", places);
        Assert.Equal(places, ProgramStart.RunInNewDomain(window => { }, Places));
    }
}
