/*
 * Coalesces repeated requests to run a procedure on the UI thread. Call records each procedure in
 * a shared dictionary under a lock and wakes a background loop thread, which is started on first
 * use. The loop repeatedly drains the dictionary and runs every pending procedure as one batch on
 * the owner form's thread through Control.Invoke. A procedure requested again before the loop
 * picks it up is dropped, so it runs once per batch. Polling delay adapts between 40 and 80 ms,
 * and after three empty passes the loop blocks until the next Call; application exit stops the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using Quest.Tuning.MessageBox;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// This class provide the infrastructure to invokes a faster procedure for even after a slower one is executed.
    /// It invokes the faster one in a dedicated thread independent with GUI Thread to smooth GUI Performance.
    /// </summary>
    public static class ConciseInvoke
    {
        readonly static string ClassNameInLog = typeof(ConciseInvoke).FullName;
        /// <summary>
        /// Counters of skipped and queued requests, only incremented here.
        /// </summary>
        static int COUNTSKIP = 0;
        static int COUNTQUEUE = 0;

        const int Z_MillisecondsSleepMax = 80;
        const int Z_MillisecondsSleepMin = 40;
        /// <summary>
        /// With a limit of 1, a procedure already waiting in the dictionary is not counted again.
        /// </summary>
        const int Z_QueueSkipLimit = 1;
        /// <summary>
        /// Set by Call and by application exit to wake the loop from its blocking wait once it has
        /// gone idle.
        /// </summary>
        static AutoResetEvent EventHibernate = new AutoResetEvent(false);
        static volatile int SleepTime = Z_MillisecondsSleepMin;
        static volatile bool IsBreak = false;
        static volatile bool IsEnd = false;


        public delegate void Procedure();

        static Control Main;
        /// <summary>
        /// Keys are delegates, which compare equal by target and method, so separate delegate
        /// instances for the same method on the same object share one entry; the value is the
        /// pending count, 0 or 1.
        /// </summary>
        static Dictionary<Procedure, int> DictQueuedCalls = new Dictionary<Procedure, int>();

        /// <summary>
        /// Call this procedure to invoke a Procedure execution in UI Thread.
        /// </summary>
        /// <param name="aSlowProc"></param>
        public static void Call(Procedure aSlowProc)
        {
            try
            {
                EnsureInitThread();
                bool tempSkip;
                lock (DictQueuedCalls)
                {
                    int count;
                    if (!DictQueuedCalls.TryGetValue(aSlowProc, out count))
                    {
                        DictQueuedCalls[aSlowProc] = 0;
                        count = 0;
                    }

                    // Example: the first Call finds count 0, is not skipped and raises it to 1; a
                    // second Call before the loop drains finds 1 >= 1 and is skipped.
                    tempSkip = count >= Z_QueueSkipLimit;
                    if (!tempSkip)
                        DictQueuedCalls[aSlowProc]++;

                }

                if (tempSkip)
                {
                    // A skipped request lengthens the polling delay toward 80 ms instead of waking
                    // the loop.
                    IncreaseSleepTime();
                    COUNTSKIP++;
                }
                else
                {
                    EventHibernate.Set();
                    COUNTQUEUE++;
                }
            }
            catch (Exception e)
            {
                TLogMessage.SendLog(LogCategory.CONLog, ClassNameInLog);
                TLogMessage.SendException(LogCategory.CONLog, e);
                ShowMessage.Error(e.Message, MessageBoxButtons.OK);
            }
        }

        static void Loop()
        {
            try
            {

                // Consecutive passes that found no work; reset to 0 whenever a batch runs.
                int Idle = 0;
                while (!IsBreak)
                {
                    bool Invoked = false;
                    List<Procedure> procs = new List<Procedure>();
                    lock (DictQueuedCalls)
                    {
                        foreach (KeyValuePair<Procedure, int> KVP in DictQueuedCalls)
                        {
                            if (KVP.Value > 0)
                                procs.Add(KVP.Key);
                        }
                        // Clearing under the same lock means requests arriving after this point
                        // start a new batch at count 0.
                        DictQueuedCalls.Clear();
                    }
                    if (procs.Count > 0)
                    {
                        // Checked on the loop thread before Invoke and again inside the delegate
                        // on the UI thread, because the form can be disposed in between.
                        if (!Main.Disposing && !Main.IsDisposed)
                        {
                            try
                            {
                                // Invoke blocks this thread until the batch finishes on the UI
                                // thread; if a procedure throws, the rest of that batch is skipped
                                // and the exception is logged below.
                                Main.Invoke(new MethodInvoker(() =>
                                {
                                    if (!Main.Disposing && !Main.IsDisposed)
                                    {
                                        foreach (Procedure p in procs)
                                            p();
                                    }
                                }));
                            }
                            catch (Exception e)
                            {
                                TLogMessage.SendLog(LogCategory.CONLog, ClassNameInLog);
                                TLogMessage.SendException(LogCategory.CONLog, e);
                            }
                        }
                        Invoked = true;
                    }

                    if (Invoked)
                    {
                        Idle = 0;
                        // Clears any signal raised during the batch; entries added meanwhile are
                        // still collected next pass, because Idle is 0 and the loop sleeps instead
                        // of waiting.
                        EventHibernate.Reset();
                    }
                    else
                    {
                        DecreaseSleepTime();
                        Idle++;
                    }

                    // Example: after three empty passes in a row Idle is 3, and the thread blocks
                    // on EventHibernate until Call or application exit sets it.
                    if (Idle < 3)
                        Thread.Sleep(SleepTime);
                    else
                    {
                        EventHibernate.WaitOne();
                        // After waking, polling restarts at the shortest 40 ms delay.
                        SleepTime = Z_MillisecondsSleepMin;
                    }
                }
            }
            catch (Exception e)
            {
                TLogMessage.SendLog(LogCategory.CONLog, ClassNameInLog);
                TLogMessage.SendException(LogCategory.CONLog, e);
                ShowMessage.Error(e.Message, MessageBoxButtons.OK);
            }
            // Set whether the loop ended through IsBreak or an exception, which lets the exit
            // handler stop waiting.
            IsEnd = true;
        }

        static Thread LoopThread;
        static void EnsureInitThread()
        {
            if (LoopThread == null)
            {
                // The owner form is captured once; every later batch is invoked on its thread.
                Main = ShowMessage.OwnerForm;
                Application.ApplicationExit += new EventHandler(Application_ApplicationExit);

                LoopThread = new Thread(new ThreadStart(Loop));
                LoopThread.Name = ClassNameInLog;
                LoopThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
                LoopThread.Start();
                // Spins until the new thread is running.
                do { } while (!LoopThread.IsAlive);
            }
        }

        static void IncreaseSleepTime()
        {
            // Moves halfway toward 80 ms with truncation: 40, 60, 70, 75, 77, 78, 79, then stays
            // at 79 because 79 + 0.5 truncates back to 79.
            SleepTime = (int)(SleepTime + (Z_MillisecondsSleepMax - SleepTime) / 2d);
            SleepTime = Math.Min(SleepTime, Z_MillisecondsSleepMax);
        }

        static void DecreaseSleepTime()
        {
            // Halving any value up to 80 gives at most 40, so one empty pass always resets the
            // delay to 40 ms, for example 70 becomes 35 and is clamped to 40.
            SleepTime = (int)(SleepTime / 2d);
            SleepTime = Math.Max(SleepTime, Z_MillisecondsSleepMin);
        }

        static void Application_ApplicationExit(object sender, EventArgs e)
        {
            IsBreak = true;
            EventHibernate.Set();
            while (!IsEnd)
            {
                // Pumps UI messages while waiting because the loop thread may be blocked in
                // Main.Invoke, which only completes when the UI thread processes it.
                Application.DoEvents();
                Thread.Sleep(Z_MillisecondsSleepMin);
            }
            // Closed once IsEnd shows the loop has finished.
            EventHibernate.Close();
        }

    }
}
