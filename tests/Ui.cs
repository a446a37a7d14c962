using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    // One UI thread for every test that makes windows (Mono's WinForms serves timers only to the
    // first thread that uses it), with the WinForms synchronization context a host's Application.Run has.
    static class Ui
    {
        static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action work in Work.GetConsumingEnumerable())
                    work();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        // Runs body on the UI thread, then disposes the forms it left open.
        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEvent(false);
            Work.Add(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
                done.Set();
            });
            done.WaitOne();
            if (error != null) throw new Exception(error.Message, error);
        }

        // Pumps the UI thread's messages until done() holds, 20 s at most.
        public static void PumpUntil(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done());
        }
    }
}
