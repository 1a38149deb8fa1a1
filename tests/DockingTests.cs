using System.Text;
using System.Windows.Forms;
using Xunit;

// The panes docked by the main window's DockHost: the default layout, hiding and showing, the layout kept across starts.
[Collection("MainWindow")]
public class DockingTests
{
    // Where each pane is: open, shown, and its bounds in the main window when shown.
    static string Places(eSIMILAR.eSIMILAR window)
    {
        var places = new StringBuilder();
        foreach (BaseForm pane in MainWindowHost.Panes())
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
            var showClasses = MainWindowHost.Field<ToolStripMenuItem>(MainWindowHost.Window, "MenuItem38");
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
