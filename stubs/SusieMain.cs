// Stand-in for the Susie plug-in host (SUSIE_CONTOL.SusieMain). Susie plug-ins (*.spi) are 32-bit native
// Windows DLLs, which this build's platforms cannot load: the host lists the .spi files of its folder so the
// options window shows them, loads none, and gives no picture (null) for any file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace SUSIE_CONTOL
{
    public class SusieMain : IDisposable
    {
        public List<SusiePlugin> fnt = new List<SusiePlugin>();

        public SusieMain(string folder)
        {
            if (Directory.Exists(folder))
                foreach (string file in Directory.GetFiles(folder, "*" + StringTable.aij(272663669)))
                    fnt.Add(new SusiePlugin(file));
        }

        public Bitmap fnv(SusiePlugin plugin, string path)
        {
            return null;
        }

        public Bitmap fnv(SusiePlugin plugin, Stream stream)
        {
            return null;
        }

        public void Dispose()
        {
            fnt.Clear();
        }
    }
}
