// Stand-in for one Susie plug-in (SUSIE_CONTOL.SusiePlugin): a .spi file found in the plug-in folder, never loaded
// (see SusieMain.cs). Name = the file name; its extension list and description stay empty, as the plug-in is not asked.
using System.IO;

namespace SUSIE_CONTOL
{
    public class SusiePlugin
    {
        public string bpg;
        public string efh = string.Empty;
        public string efi = string.Empty;

        public SusiePlugin(string path)
        {
            bpg = Path.GetFileName(path);
        }
    }
}
