using System;
using System.Windows.Forms;

// The program's start: the main window, run on the UI thread.
static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new eSIMILAR.eSIMILAR());
    }
}
