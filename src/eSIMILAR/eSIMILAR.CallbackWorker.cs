/*
 * Polls the Esc key on a background thread every 50 ms and calls the callback with true on each
 * poll that finds it down, ending when the thread field is cleared or replaced.
 */
namespace eSIMILAR
{
    using System.Threading;
    using System.Windows.Forms;

    public partial class eSIMILAR : Form
    {
        private sealed class CallbackWorker
        {
            private BoolCallback callback;
            /// <summary>
            /// The loop runs only while this refers to its own thread, so Stop or a later Start
            /// ends the earlier loop within one poll.
            /// </summary>
            private Thread worker;

            public CallbackWorker(BoolCallback callback)
            {
                this.callback = callback;
            }

            // Starts watching the Esc key: while it is down the callback is told to cancel the running job.
            public void Start()
            {
                this.worker = new Thread(new ThreadStart(this.Watch));
                // Background, so a watcher left running does not keep the process alive.
                this.worker.IsBackground = true;
                this.worker.Start();
            }

            // Stops watching.
            public void Stop()
            {
                this.worker = null;
            }

            private void Watch()
            {
                Thread current = Thread.CurrentThread;
                while (this.worker == current)
                {
                    // The high bit is set while the key is held.
                    if ((COMMON_LIB.Win32.GetAsyncKeyState((int)Keys.Escape) & 0x8000) != 0)
                    {
                        this.callback(true);
                    }
                    Thread.Sleep(50);
                }
            }
        }

        private delegate void BoolCallback(bool buffer);
    }
}
