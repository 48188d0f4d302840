// Test helper: runs test code on one UI thread with a message loop, as the program's forms expect.
using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RFTool.Tests
{
    /// <summary>
    /// Every call goes to one long-lived STA thread whose message loop never ends, so forms created
    /// in one call stay usable in the next.
    /// </summary>
    static class Ui
    {
        static readonly Control marshal = Start();

        /// <summary>
        /// The control's handle is created on the new thread before ready is set, because Invoke
        /// needs that handle to send calls there.
        /// </summary>
        static Control Start()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return control;
        }

        /// <summary>
        /// Blocks the caller until work has run on the UI thread and returns its result.
        /// Control.Invoke rethrows any exception from work on the caller.
        /// </summary>
        public static T Run<T>(Func<T> work)
        {
            return (T)marshal.Invoke(work);
        }

        public static void Run(Action work)
        {
            marshal.Invoke(work);
        }
    }
}
