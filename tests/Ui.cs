/*
 * Gives the tests one long-lived STA thread for all window work. It also provides helpers to pump
 * that thread's messages, wait for tasks, reach private members by reflection, answer modal
 * windows and find strip items by text. Run queues each test to that thread and blocks the calling
 * thread until the test ends, so every test shares the thread and any static window state.
 * Parallel test runs are turned off for the assembly, so only one test uses the thread at a time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Runs every test on one STA thread, where the program's windows live, and pumps its messages.</summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Work for the UI thread, consumed in order, one action at a time.
        /// </summary>
        private static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();

        static Ui()
        {
            // The thread is a background thread, so the process can exit while it still waits on
            // the queue. It uses STA because Windows Forms and the clipboard require it.
            var thread = new Thread(() =>
            {
                foreach (var action in Queue.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            // An exception thrown by the test is captured on the UI thread. It is then rethrown on
            // the caller's thread with its original stack trace, so xUnit reports it as the test's
            // failure.
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Queue.Add(() =>
                {
                    try
                    {
                        test();
                    }
                    catch (Exception e)
                    {
                        failure = ExceptionDispatchInfo.Capture(e);
                    }
                    finally
                    {
                        // Set in finally so the waiting caller wakes whether the test passed or
                        // failed.
                        done.Set();
                    }
                });
                done.Wait();
            }

            failure?.Throw();
        }

        /// <summary>
        /// Processes queued messages for the given time, sleeping 5 ms between passes, so handlers
        /// and timers run before the test checks results.
        /// </summary>
        public static void Pump(int milliseconds = 100)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Wait(Task task)
        {
            // Pumping while waiting lets continuations that need this thread run, since the thread
            // would otherwise sit blocked.
            while (!task.IsCompleted)
            {
                Pump(5);
            }

            // GetResult rethrows the task's failure, and the last pump lets the window catch up
            // with what the task produced.
            task.GetAwaiter().GetResult();
            Pump();
        }

        /// <summary>A field of the object, or with a type, a static field of that type.</summary>
        public static T Field<T>(object owner, string name) =>
            (T)(owner as Type ?? owner.GetType()).GetField(name, Members).GetValue(owner is Type ? null : owner);

        /// <summary>
        /// Calls a protected handler by name, choosing the overload whose parameter type exactly
        /// matches the argument's runtime type, then pumps.
        /// </summary>
        public static void Raise(object target, string method, EventArgs args)
        {
            target.GetType().GetMethod(method, Members, null, new[] { args.GetType() }, null).Invoke(target, new object[] { args });
            Pump();
        }

        /// <summary>Answers the next modal window, a message box or a prompt, from a timer while it is open.</summary>
        public static void WhenModal(Action<Form> answer)
        {
            // The timer runs on this thread, so its ticks fire inside the modal window's own
            // message loop. Set it up before the call that opens the window, because that call
            // blocks until the window closes. The timer is disposed before answering, so only one
            // window is answered.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal != null)
                {
                    timer.Dispose();
                    answer(modal);
                }
            };
            timer.Start();
        }

        public static void ClickButton(Form form, string text) => form.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();

        /// <summary>The item with this text on the control's own strips and their drop-downs.</summary>
        public static ToolStripItem Item(Control owner, string text) =>
            owner.Controls.OfType<ToolStrip>().SelectMany(s => All(s.Items)).First(i => i.Text == text);

        /// <summary>
        /// Flattens the items depth first, each item followed by its drop-down items. First in Item
        /// throws when no item has the text.
        /// </summary>
        private static IEnumerable<ToolStripItem> All(ToolStripItemCollection items) =>
            items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? All(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
    }
}
