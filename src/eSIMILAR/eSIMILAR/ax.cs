namespace eSIMILAR
{
    using System.Threading;
    using System.Windows.Forms;

    public partial class eSIMILAR : Form
    {
        private sealed class CallbackWorker
        {
            private BoolCallback callback;
            private Thread worker;

            public CallbackWorker(BoolCallback callback)
            {
                this.callback = callback;
            }
        }

        private delegate void BoolCallback(bool buffer);
    }
}
