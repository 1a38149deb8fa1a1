using System.Windows.Forms;

namespace CLASS_CONTROL
{
    public sealed partial class ClassControl
    {
        // Watches the label-edit box of a tree or list so that the IME mode used while editing goes back to the owner.
        private sealed partial class ImeHookWindow
        {
            private ImeMode imeMode;

            public static ClassControl.ImeHookWindow Attach(Control owner)
            {
                System.IntPtr edit = FindWindowEx(owner.Handle, System.IntPtr.Zero, "Edit", null);
                if (edit == System.IntPtr.Zero)
                {
                    return null;
                }
                ClassControl.ImeHookWindow hook = new ClassControl.ImeHookWindow();
                hook.AssignHandle(edit);
                return hook;
            }

            public void ApplyImeMode(ImeMode mode)
            {
                imeMode = mode;
            }

            public ImeMode CurrentImeMode()
            {
                return focusLost ? savedImeMode : imeMode;
            }
        }
    }
}
