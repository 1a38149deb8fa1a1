using System.Windows.Forms;

/// <summary>
/// The list whose column header FileListForm.NoActivateWindow hooks (it sends LVM_GETHEADER to its handle).
/// </summary>
public class HostControl : ListView {
}
