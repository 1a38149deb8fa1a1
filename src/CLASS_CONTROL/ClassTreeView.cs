namespace CLASS_CONTROL
{
    // The tree of one class list in ClassControl.
    public sealed class ClassTreeView : System.Windows.Forms.TreeView
    {
    }
}
