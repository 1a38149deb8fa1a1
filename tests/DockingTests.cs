using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

// The panes docked in a DockHost the way the main window holds them: keys from the StringTable, the default layout.
public class DockingTests
{
    // The pane keys the main window gives its panes (src/eSIMILAR.cs:89-100).
    static readonly int[] PaneKeys = { 272667837, 272667857, 272667846, 272667893, 272667880, 272667679, 272667699, 272667687, 272667741 };

    class HostForm : Form
    {
        public readonly DockHost Host = new DockHost();
        public readonly List<BaseForm> Panes = new List<BaseForm>();

        public HostForm()
        {
            ClientSize = new Size(1000, 700);
            Host.Dock = DockStyle.Fill;
            Controls.Add(Host);
            foreach (int id in PaneKeys)
            {
                var pane = new BaseForm { PanelKey = StringTable.aij(id) };
                pane.Controls.Add(new ListBox { Dock = DockStyle.Fill });
                Panes.Add(pane);
            }
        }

        // The default layout names the main window's type as the host's parent.
        public void LoadDefaultLayout()
        {
            Host.LoadFromFile(ImageResources.LocalizedText().Replace("eSIMILAR.eSIMILAR", GetType().FullName));
            Show();
            Application.DoEvents();
        }

        public string SaveLayout()
        {
            var stream = new MemoryStream();
            Host.SaveToStream(stream, Encoding.Unicode);
            return Encoding.Unicode.GetString(stream.ToArray());
        }

        public BaseForm Pane(int id) => Panes.Find(p => p.PanelKey == StringTable.aij(id));

        // Where each pane is: open, shown, and its bounds in the host when shown.
        public string Places()
        {
            var places = new StringBuilder();
            foreach (BaseForm pane in Panes)
                places.AppendLine(pane.PanelKey + " " + pane.IsPaneOpen() + " " + pane.IsPaneVisible() + " "
                    + (pane.IsPaneVisible() ? Host.RectangleToClient(pane.RectangleToScreen(pane.ClientRectangle)).ToString() : ""));
            return places.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            foreach (BaseForm pane in Panes)
                pane.Dispose();
            base.Dispose(disposing);
        }
    }

    [Fact]
    public void TheDefaultLayoutDocksEveryPaneAndComesBackAfterARestart()
    {
        string layout, places;
        using (var first = new HostForm())
        {
            first.LoadDefaultLayout();
            foreach (int id in PaneKeys)
                Assert.True(first.Pane(id).IsPaneOpen(), StringTable.aij(id));
            Assert.True(first.Pane(272667741).IsPaneVisible());
            Assert.False(first.Pane(272667857).IsPaneVisible()); // FileList is the tab behind FileList2

            first.Pane(272667857).ActivatePane();
            first.Pane(272667699).SetPaneVisible(false);
            Application.DoEvents();
            layout = first.SaveLayout();
            places = first.Places();
        }
        using (var next = new HostForm())
        {
            next.Host.LoadFromStream(new MemoryStream(Encoding.Unicode.GetBytes(layout)));
            next.Show();
            Application.DoEvents();
            Assert.Equal(places, next.Places());
            Assert.Equal(layout, next.SaveLayout());
        }
    }

    [Fact]
    public void APaneHiddenAndShownAgainIsDockedWhereItWas()
    {
        using (var form = new HostForm())
        {
            form.LoadDefaultLayout();
            BaseForm pane = form.Pane(272667893), folders = form.Pane(272667837);
            DockBand band = pane.Locktainer;
            string places = form.Places();
            int height = folders.Height;

            pane.SetPaneVisible(false);
            Application.DoEvents();
            Assert.False(pane.IsPaneOpen());
            Assert.False(pane.IsPaneVisible());
            Assert.True(folders.Height > height);

            if (!pane.IsPaneVisible() && !pane.IsPaneOpen())
                pane.SetPaneVisible(true);
            pane.ActivatePane();
            Application.DoEvents();
            Assert.Same(band, pane.Locktainer);
            Assert.Equal(places, form.Places());
        }
    }
}
